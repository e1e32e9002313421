using System.Text.RegularExpressions;

namespace QuaroNix.OtherPatterns
{
	/// <summary>
	/// Parse the hand number from a hand information line in a hand history.
	/// </summary>
	public class HandInfo : System.Text.RegularExpressions.Regex
	{
		public HandInfo()
			: base("^\\*{5}\\s+Hand\\s+#(\\d+)\\s+\\*{5}",
				System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}
}
