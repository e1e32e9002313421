using System.Text.RegularExpressions;

namespace Enet.UserActionPatterns
{
    /// <summary>
    /// Represents a posted big blind.
    /// </summary>
    public class PostBigBlind : Regex
    {
        /// <summary>
        /// Represents a posted big blind.
        /// </summary>
        public PostBigBlind()
            : base(@"(.+?)\s*\:\s+posts\s+big\s+blind\s+.([,.\d]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
