/*
 * Matches a header such as "***** Hand History for Game 123 *****" case-insensitively, capturing
 * the game number in group 1.
 */
using System.Text.RegularExpressions;

namespace QuaroNix.OtherPatterns
{
	public class HandInfo : System.Text.RegularExpressions.Regex
	{
		public HandInfo()
			: base("\\*{5}\\s+Hand\\s+History\\s+for\\s+Game\\s+(\\d+)\\s+\\*{5}",
				System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}
}
