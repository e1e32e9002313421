/*
 * Regex capturing seat number, name, euro-or-dollar amount and a three-character code from a
 * parenthesised seat line.
 */
using System.Text.RegularExpressions;

namespace QuaroNix.OtherPatterns {
	public class SeatInfo : Regex {
		public SeatInfo()
			: base("Seat\\s+(\\d+)\\:\\s+(.*)\\s+\\(\\s+(?:\\u20AC|\\$)([,.\\d]+)\\s+(...)\\s+\\)$",
				RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
