using System.Text.RegularExpressions;

namespace QuaroNix.OtherPatterns
{
	/// <summary>
	/// Parse general table information from a table information line in a hand history.
	/// </summary>
	public class TableInfo : System.Text.RegularExpressions.Regex
	{
		/// <summary>
		/// Groups: 1 symbol, 2 amount, 3 currency code, 4 a character plus L, 5 game, 6 rest of
		/// line.
		/// </summary>
		public TableInfo()
			: base("(\\$|\\u20AC)([,.\\d]+)\\s+(USD|GBP|EUR)\\s+(.L)\\s+(?:Texas\\s+)?(Hold\\'em|Omaha)\\s+\\-\\s+(.+)$",
				System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}
}
