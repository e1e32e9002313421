/*
 * Captures the pot and rake amounts from a summary line like "Total pot €12.50 | Rake €0.60".
 */
namespace BraraLia.UserActionPatterns {
public class SummaryRake: System.Text.RegularExpressions.Regex {
	
	/// <summary>
	/// Amounts are returned as raw text with commas or dots kept, so callers must parse them.
	/// </summary>
	public SummaryRake()
		: base("Total\\spot\\s\\u20AC?([,.\\d]+)\\s\\|\\sRake\\s\\u20AC?([,.\\d]+)", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled) {
	}
}
}
