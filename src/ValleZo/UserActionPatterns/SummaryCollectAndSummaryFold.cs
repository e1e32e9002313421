/*
 * Two compiled, case-insensitive regexes match summary lines in which a numbered seat either
 * collected an amount from the pot or folded.
 */
namespace ValleZo.UserActionPatterns
{
    using System.Resources;
    using System.Security.Permissions;
    using System.Text.RegularExpressions;
    public class SummaryCollect : System.Text.RegularExpressions.Regex
    {
        /// <summary>
        /// Groups are 1 seat number, 2 lazily matched player name, 3 optional position in
        /// parentheses (button, small blind, big blind), and 4 an amount of digits, spaces, commas
        /// or dots.
        /// </summary>
        public SummaryCollect()
            : base(@"Seat\s([\d]+)\:\s(.*?)\s(?:(\((?:button|small\sblind|big\sblind)\))\s)?collected\s\(([\d\s,.]+)\)\sfrom\spot",
                   System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
        {
        }
    }
    public class SummaryFold : System.Text.RegularExpressions.Regex
    {
        /// <summary>
        /// The first three groups match those of SummaryCollect, and there is no amount group.
        /// </summary>
        public SummaryFold()
            : base(@"Seat\s([\d]+)\:\s(.*?)\s(?:(\((?:button|small\sblind|big\sblind)\))\s)?folded",
                   System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
        {
        }
    }
}
