/*
 * Matches a "** Dealing Flop/Turn/River/down cards **" line, capturing the round name and any
 * bracketed cards.
 */
#pragma warning disable 1591

using System.Text.RegularExpressions;

namespace QuaroNix.OtherPatterns {
	public class RoundMarker: Regex {
		/// <summary>
		/// Group 2 is captured only when a bracket follows with whitespace just inside each
		/// bracket.
		/// </summary>
		public RoundMarker()
			: base("\\*{2}\\s+Dealing\\s+(Flop|Turn|River|down\\s+cards)\\s+\\*{2}(?:\\s+\\[\\s+(.+)\\s+\\])?", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
