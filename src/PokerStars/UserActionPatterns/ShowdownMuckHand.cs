/*
 * Matches input that ends in "NAME: mucks hand", ignoring case, and captures everything before the
 * colon as group 1.
 */
using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
    public class ShowdownMuckHand : System.Text.RegularExpressions.Regex
    {
        
        public ShowdownMuckHand()
            : base(@"(.*)\:\s+mucks\s+hand\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
