using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
    /// <summary>
    /// Group 1 captures the returned amount with separators kept; group 2 the player name.
    /// </summary>
    public class UncalledBetReturn : Regex
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:VelvaTix.UserActionPatterns.UncalledBetReturn"/> class.
        /// </summary>
        public UncalledBetReturn()
            : base("Uncalled\\sbet\\s\\(\\u20AC?([,.\\d]+)\\)\\sreturned\\sto\\s(.*)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
