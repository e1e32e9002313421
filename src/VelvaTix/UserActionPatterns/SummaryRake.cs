/*
 * Captures the total pot and rake amounts as groups 1 and 2, each made of digits, commas or dots
 * after an optional euro sign.
 */
using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
    public class SummaryRake : Regex
    {
        public SummaryRake()
            : base("Total\\spot\\s\\u20AC?([,.\\d]+)\\s\\|\\sRake\\s\\u20AC?([,.\\d]+)",
                   RegexOptions.Compiled|RegexOptions.IgnoreCase)
        {
        }
    }
}
