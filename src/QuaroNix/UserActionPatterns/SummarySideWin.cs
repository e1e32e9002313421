/*
 * Matches side-pot win lines, capturing the player name, the amount and the hand text.
 */
namespace QuaroNix.UserActionPatterns
{
    using System.Text.RegularExpressions;

    public class SummarySideWin : Regex
    {
        /// <summary>
        /// The amount keeps separators such as 1,250.50, and an optional number before "with" is
        /// skipped.
        /// </summary>
        public SummarySideWin()
            : base("(.+)\\s+wins\\s+(?:\\u20AC|\\$)([,.\\d]+)\\s+(?:USD|EUR|GBP)\\s+from\\s+the\\s+side\\s+pot\\s+(?:\\d+\\s+)?with\\s+(.+)\\.",
                   RegexOptions.Compiled | RegexOptions.IgnoreCase)
        {
        }
    }
}
