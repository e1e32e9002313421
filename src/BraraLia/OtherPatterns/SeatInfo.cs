/*
 * Matches seat lines like "Seat 3: Name (€1,500 in chips)", capturing seat number, player name and
 * chip amount.
 */
namespace BraraLia.OtherPatterns {
public class SeatInfo: System.Text.RegularExpressions.Regex {
	
	public SeatInfo()
		: base("Seat\\s(\\d+)\\:\\s(.*)\\s\\(\\u20AC?([,.\\d]+)\\sin\\schips\\)", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled) {
	}
}
}
