/*
 * Matches a call line: group 1 is the player, group 2 the amount after an optional euro sign,
 * group 3 an all-in suffix.
 */
using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
	public class Call : System.Text.RegularExpressions.Regex
	{
		public Call()
			: base("(.*)\\:\\scalls\\s\\u20AC?([,.\\d]+)(\\sand\\sis\\sall\\sin)?",
				System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}
}
