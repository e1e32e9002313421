/*
 * Matches text like "Table 'name' 6-max Seat #3 is the button", ignoring case, as a compiled
 * regular expression.
 */
namespace BraraLia.OtherPatterns
{
    public class TableInfo:System.Text.RegularExpressions.Regex
    {
        /// <summary>
        /// Group 1 captures the quoted table name, group 2 the number before "-max", and group 3
        /// the button's seat number.
        /// </summary>
        public TableInfo()
            :base("Table\\s\\'(.*?)\\'\\s(\\d+)\\-max\\sSeat\\s\\#(\\d+)\\sis\\sthe\\sbutton",System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
        {
        }

    }

}
