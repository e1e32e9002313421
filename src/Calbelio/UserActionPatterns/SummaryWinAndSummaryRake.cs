/*
 * Two compiled, case-insensitive regular expressions that read summary lines: one for a hand that
 * was shown and won, one for total pot and rake.
 */
namespace Calbelio.UserActionPatterns {

using System.Text.RegularExpressions;

/// <summary>
/// Groups: text before " (", bracketed cards after showed, amount inside the won parentheses, then
/// trailing text holding a comma or dot.
/// </summary>
public class SummaryWin: Regex {
	public SummaryWin()
		: base("Seat\\s\\d+.*?\\)\\:\\s(.+?)\\s\\(.*?\\sshowed\\s\\[(.*?)\\].*?won\\s\\(.*?([\\d,.\\s]+).*?\\)\\s(.*?[,.]\\s+.+)",
			RegexOptions.IgnoreCase|RegexOptions.Compiled) {
	}
}

/// <summary>
/// Groups: pot text before " | ", then the amount after one character that follows Rake.
/// </summary>
public class SummaryRake: Regex {
	public SummaryRake()
		: base("Total\\spot\\s(.*?)\\s\\|\\sRake\\s?.([\\d,.\\s]+)",
			RegexOptions.IgnoreCase|RegexOptions.Compiled) {
	}
}
}
