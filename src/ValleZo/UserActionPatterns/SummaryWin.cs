/*
 * Matches a case-insensitive summary line in which a seated player showed cards and won an amount.
 */
using System.Text.RegularExpressions;

namespace ValleZo.UserActionPatterns {

	public class SummaryWin : Regex {
		/// <summary>
		/// Groups: 1 seat number, 2 name, 3 optional parenthesized position, 4 shown cards, 5
		/// amount, 6 optional trailing text after "with".
		/// </summary>
		public SummaryWin()
			: base("Seat\\s([\\d]+)\\:\\s(.*?)\\s(?:(\\((?:button|small\\sblind|big\\sblind)\\))\\s)?showed\\s\\[(.*?)\\]\\sand\\swon\\s\\(([\\d\\s,.]+)\\)(?:\\swith\\s(.*))?",
				RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
