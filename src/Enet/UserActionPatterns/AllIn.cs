/*
 * Case-insensitive regex: group 1 lazily takes the text before the colon, group 2 the digits,
 * commas and periods after "goes all-in" and one skipped character.
 */
namespace Enet.UserActionPatterns {
	public class AllIn:System.Text.RegularExpressions.Regex {
		public AllIn()
			: base("(.+?)\\s*\\:\\s+goes\\s+all\\-in\\s+.([,.\\d]+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}
}
