using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
	// Groups: 1 = player name, 2 = raise amount, 3 = total amount, 4 = all-in marker.
	public class Raise : Regex
	{
		/// <summary>
		/// Euro or dollar sign is optional; amounts are captured with their commas and dots.
		/// </summary>
		public Raise()
			: base("(.*)\\:\\sraises\\s[\\u20AC\\$]?([,.\\d]+)\\sto\\s[\\u20AC\\$]?([,.\\d]+)(\\sand\\sis\\sall\\-in)?",
				RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
