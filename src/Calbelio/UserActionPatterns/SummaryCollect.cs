/*
 * Compiled, case-insensitive pattern for seat summary lines ending "collected (...) from pot",
 * capturing the player name (group 1) and collected amount (group 2).
 */
using System.Text.RegularExpressions;
namespace Calbelio.UserActionPatterns
{
	public class SummaryCollect : Regex
	{
		public SummaryCollect()
			: base("Seat\\s\\d+.*?\\)\\:\\s(.+?)\\s\\(.*?collected\\s\\(.+?([\\d,.\\s]+).*?\\)\\sfrom\\spot", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
