/*
 * Matches table lines, capturing table name, maximum seat count and button seat number.
 */
using System.Text.RegularExpressions;

namespace ValleZo.OtherPatterns
{
	public class TableInfo : Regex
	{
		public TableInfo()
			: base("Table\\s+(.*?)\\s(\\d+)\\-max\\sSeat\\s\\#(\\d+)\\sis\\sthe\\sbutton", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}

}
