/*
 * Matches a summary seat line where a player showed and won, capturing seat, name, any
 * parenthesized text, shown cards, won amount without its € or $ sign, and hand description.
 */
using System.Text.RegularExpressions; 

namespace PokerStars.UserActionPatterns
{
	public class SummaryWin: Regex
	{
		public SummaryWin()
			: base("Seat\\s(\\d+)\\:\\s(.*?)(\\s\\(.*\\))?\\sshowed\\s\\[(.*)\\]\\sand\\swon\\s\\([\\u20AC\\$]?([,.\\d]+)\\)\\swith\\s(.*)",
				RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		} 
	} 
}
