/*
 * Same shape as the all-in pattern but keyed on "raises": group 1 is the text before the colon,
 * group 2 the amount after one skipped character.
 */
namespace Enet.UserActionPatterns {
	public class Raise:System.Text.RegularExpressions.Regex {
		public Raise()
			: base("(.+?)\\s*\\:\\s+raises\\s+.([,.\\d]+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}
}
