/*
 * Matches seat lines, capturing seat number, player name and chip amount as groups 1–3.
 */
using System.Text.RegularExpressions;

namespace ValleZo.OtherPatterns
{
	public class SeatInfo : Regex
	{
		public SeatInfo()
			: base("Seat\\s(\\d+)\\:\\s(.*?)\\s\\(([\\d\\s,.]+)\\sin\\schips\\)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}

}
