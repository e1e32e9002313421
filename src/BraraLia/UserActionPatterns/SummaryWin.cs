using System.Text.RegularExpressions;

namespace BraraLia.UserActionPatterns
{
	/// <summary>
	/// Matches a summary line for a seat that showed its cards and won.
	/// </summary>

	public class SummaryWin: Regex
	{
		/// <summary>
		/// Groups: seat, name, optional bracketed note, cards, amount (euro sign optional), winning
		/// hand.
		/// </summary>
		public SummaryWin()
			: base("Seat\\s(\\d+)\\:\\s(.*?)(\\s\\(.*\\))?\\sshowed\\s\\[(.*)\\]\\sand\\swon\\s\\(\\u20AC?([,.\\d]+)\\)\\swith\\s(.*)",
				RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}


}
