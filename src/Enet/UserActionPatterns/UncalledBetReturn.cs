using System.Text.RegularExpressions;

namespace Enet.UserActionPatterns
{
    /// <summary>
    /// Represents an uncalled bet return.
    /// </summary>
    public class UncalledBetReturn : Regex
    {
        /// <summary>
        /// Represents an uncalled bet return.
        /// </summary>
        public UncalledBetReturn()
            : base(@"Uncalled\sbet\s\(.([,.\d]+)\)\s+returned\s+to\s+(.*)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
