/*
 * Matches a single word framed by runs of asterisks, then brackets; group 1 holds the bracket
 * contents, which may be empty.
 */
namespace Enet.UserActionPatterns {
	public class RoundCards:System.Text.RegularExpressions.Regex {
		public RoundCards()
			: base("\\*+\\s+\\w+\\s+\\*+\\s*\\[(.*?)\\]", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}
}
