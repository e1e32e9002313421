/*
 * Three case-insensitive regexes read hand-history lines where a player collects from the main pot
 * or a side pot, or posts a small or dead blind; group 1 captures the name and group 2 the amount.
 */
using System.Text.RegularExpressions;

namespace NorneVel.UserActionPatterns
{
	public class ShowdownCollect : Regex
	{
		/// <summary>
		/// Group 3 is optional, so a plain "from pot" line also matches.
		/// </summary>
		public ShowdownCollect()
			: base("(.*)\\scollected\\s(?:\\u20AC|\\$)?([,.\\d]+)\\sfrom(\\smain)?\\spot", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}

	public class ShowdownSideCollect : Regex
	{
		public ShowdownSideCollect()
			: base("(.*)\\scollected\\s(?:\\u20AC|\\$)?([,.\\d]+)\\sfrom\\sside\\spot", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}

	public class PostSmallBlind : Regex
	{
		public PostSmallBlind()
			: base("(.*)(?:\\:\\sposts\\ssmall|\\sposts\\sdead)\\sblind\\s(?:\\u20AC|\\$)?([,.\\d]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
