/*
 * Group 1 captures the table text between "Table" and a "(Real Money)" or "(Play Money)" marker,
 * ignoring case.
 */
using System.Text.RegularExpressions;

namespace QuaroNix.OtherPatterns
{
	public class TableName : System.Text.RegularExpressions.Regex
	{
		public TableName()
			: base("Table\\s+(.*)\\s+\\((?:Real|Play)\\s+Money\\)",
				System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}
}
