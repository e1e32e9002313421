/*
 * Matches lines ending in a colon and "mucks hand", and captures the text before it; the
 * whitespace runs may be any length.
 */
namespace VelvaTix.UserActionPatterns {
	
	using System.Text.RegularExpressions;

	public class ShowdownMuckHand : System.Text.RegularExpressions.Regex {
		public ShowdownMuckHand()
			: base(@"(.*)\:\s+mucks\s+hand$", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
