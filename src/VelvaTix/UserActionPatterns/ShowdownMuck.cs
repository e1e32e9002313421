/*
 * Matches lines ending in a colon, one whitespace and "doesn't show hand", and captures everything
 * before that colon.
 */
namespace VelvaTix.UserActionPatterns {
	
	using System.Text.RegularExpressions;

	public class ShowdownMuck : System.Text.RegularExpressions.Regex {
		public ShowdownMuck()
			: base(@"(.*)\:\sdoesn\'t\sshow\shand$", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
