/*
 * Captures the name after "Dealt to" and the bracketed text, which cannot itself contain brackets.
 */
namespace VelvaTix.UserActionPatterns {
	
	using System.Text.RegularExpressions;

	public class DealCards : System.Text.RegularExpressions.Regex {
		public DealCards()
			: base(@"Dealt\sto\s(.*)\s\[([^\[\]]+)\]", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
