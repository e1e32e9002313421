/*
 * Recognises the start of a hand-history header from several poker rooms and captures its game
 * number.
 */
using System.Text.RegularExpressions;

namespace BraraLia.OtherPatterns{
	public class HandStartMarker : Regex {
		/// <summary>
		/// Matching ignores case, and group 1 holds the digits between "#" and the colon.
		/// </summary>
		public HandStartMarker()
			: base("(?:PlanetWin365(?:\\sPro)?|KK\\sPoker|Hive\\sPoker|Planetwin\\sPoker\\sIT)\\sGame\\s\\#(\\d+)\\:", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
