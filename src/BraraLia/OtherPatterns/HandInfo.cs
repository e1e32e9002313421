/*
 * Matches a euro hand-history header, capturing site, game number, game type, limit letter, both
 * blinds and trailing text.
 */
using System.Text.RegularExpressions;

namespace BraraLia.OtherPatterns
{
#pragma warning disable 1591

    public class HandInfo : Regex
    {
        /// <summary>
        /// Group 4 holds only the limit's first letter, such as P for Pot Limit, and is empty for
        /// plain Limit.
        /// </summary>
        public HandInfo()
            : base("((?:Planet[wW]in(?:\\sPro)?|KK\\sPoker|Hive\\sPoker|Planetwin\\sPoker\\sIT))\\sGame\\s\\#(\\d+)\\:\\s(Hold\\'em|Omaha)(?:\\s(.)(?:ixed|ot|o))?\\sLimit\\s\\(\\u20AC([,.\\d]+)\\/\\u20AC([,.\\d]+)\\sEUR\\)\\s\\-\\s(.*)",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    } 

}
