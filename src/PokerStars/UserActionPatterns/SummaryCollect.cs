using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
	/// <summary>
	/// Matches user actions in the summary section for a collection from the pot.
	/// </summary>
	public class SummaryCollect : Regex
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SummaryCollect()
			: base("Seat\\s(\\d+)\\:\\s(.*?)(\\s\\(.*\\))?\\scollected\\s\\([\\u20AC\\$]?([,.\\d]+)\\)",
				RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	} // End of class SummaryCollect
} // End of namespace PokerStars.UserActionPatterns
