/*
 * Matches "NAME collected (xAMOUNT) from pot" lines, excluding any starting "Seat N "; group 1 is
 * the name, group 2 the amount.
 */
#pragma warning disable
using System.Text.RegularExpressions;


namespace Calbelio.UserActionPatterns {
	public class ShowdownCollect : Regex {
		public ShowdownCollect()
			: base("^(?!Seat\\s\\d+\\s)([^:]+?)(?:[:]?)\\scollected\\s\\(.([,.\\d\\s]+)\\)\\sfrom\\spot", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
