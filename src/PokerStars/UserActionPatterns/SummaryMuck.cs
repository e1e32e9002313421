/*
 * Matches a summary seat line ending "didn't show hand", capturing seat number, player name and
 * any parenthesized text after the name.
 */
using System.Text.RegularExpressions; 

namespace PokerStars.UserActionPatterns
{
	public class SummaryMuck: Regex
	{
		public SummaryMuck()
			: base("Seat\\s(\\d+)\\:\\s(.*?)(\\s\\(.*\\))?\\sdidn\\'t\\sshow\\shand",
				RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		} 
	} 
}
