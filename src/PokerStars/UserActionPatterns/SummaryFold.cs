using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
	/// <summary>
	/// Matches user actions in the summary section for a fold.
	/// </summary>
	public class SummaryFold : Regex
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SummaryFold()
			: base("Seat\\s(\\d+)\\:\\s(.*?)(\\s\\(.*\\))?\\sfolded(.*)?",
				RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	} // End of class SummaryFold
} // End of namespace PokerStars.UserActionPatterns
