using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
	// Groups: 1 = round name, 2 = first card group, 3 = second card group.
	public class RoundCards : Regex
	{
		/// <summary>
		/// Round name keeps its trailing space; either card group may be absent.
		/// </summary>
		public RoundCards()
			: base("\\*{3}\\s(.*)\\*{3}(?:\\s\\[([^\\[\\]]*)\\])?(?:\\s\\[([^\\[\\]]*)\\])?",
				RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
