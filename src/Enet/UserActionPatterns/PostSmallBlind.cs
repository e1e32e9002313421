/*
 * Builds a case-insensitive pattern for "name: posts small blind" lines, capturing two groups, and
 * installs PostSmallBlindFactory to run its matching.
 */
using System.Text.RegularExpressions;

namespace Enet.UserActionPatterns
{
    public class PostSmallBlind : Regex
    {
        public PostSmallBlind()
        {
            pattern = @"(.+?)\s*\:\s+posts\s+small\s+blind\s+.([,.\d]+)";
            roptions = RegexOptions.IgnoreCase|RegexOptions.Compiled;
            factory = new PostSmallBlindFactory();
            capsize = 3;
            InitializeReferences();
        }
    }
}
