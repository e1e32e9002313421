/*
 * Matches a table header line case-insensitively, capturing the quoted table name, the maximum
 * seat count and the button seat number.
 */
namespace PokerStars.OtherPatterns {
    using System.Text.RegularExpressions;

    /// <summary>
    /// Summary description for TableInfo.
    /// </summary>
    public class TableInfo : Regex {
        /// <summary>
        /// For "Table 'A' 6-max Seat #3 is the button", groups 1, 2 and 3 capture A, 6 and 3.
        /// </summary>
        public TableInfo()
            : base("Table\\s\\'(.*?)\\'\\s(\\d+)\\-max\\sSeat\\s\\#(\\d+)\\sis\\sthe\\sbutton", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
