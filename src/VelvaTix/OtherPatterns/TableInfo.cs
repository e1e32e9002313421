/*
 * Builds a Regex for the table line whose matching is done by TableInfoRunner via
 * TableInfoFactory; capsize 4 reserves group 0 plus the name, max-count and button groups.
 */
namespace VelvaTix.OtherPatterns
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Compiled regular expression for the pattern
    /// <c> Table\s\'(.*?)\'\s(\d+)\-[mM]ax\,\sSeat\s\#(\d+)\sis\sthe\sbutton </c>.
    /// </summary>
    public class TableInfo : Regex
    {
        public TableInfo()
        {
            pattern = "Table\\s\\'(.*?)\\'\\s(\\d+)\\-[mM]ax\\,\\sSeat\\s\\#(\\d+)\\sis\\sthe\\sbutton";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new TableInfoFactory();
            capsize = 4;
            InitializeReferences();
        }
    }
}
