/*
 * Regex capturing the name before "wins" and the euro-or-dollar amount; the trailing USD, EUR or
 * GBP code isn't captured.
 */
using System.Text.RegularExpressions;

namespace QuaroNix.UserActionPatterns {
	public class SummaryCollect : Regex {
		public SummaryCollect()
			: base("(.+)\\s+wins\\s+(?:\\u20AC|\\$)([,.\\d]+)\\s+(?:USD|EUR|GBP)$",
				RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
