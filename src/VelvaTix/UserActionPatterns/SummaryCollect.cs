/*
 * Matches "Seat N: name collected (amount)" anywhere in a line, capturing the name and the amount.
 */
namespace VelvaTix.UserActionPatterns
{
    using System.Text.RegularExpressions;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;



    public class SummaryCollect : Regex
    {
        /// <summary>
        /// The lazy name stops at the first " collected"; the amount allows an optional euro sign,
        /// then digits, commas and dots.
        /// </summary>
        public SummaryCollect()
            : base("Seat\\s\\d+\\:\\s(.*?)\\scollected\\s\\(\\u20AC?([,.\\d]+)\\)", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
        {
        }
    }
}
