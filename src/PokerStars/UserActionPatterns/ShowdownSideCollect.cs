using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
	public class ShowdownSideCollect : Regex
	{
		/// <summary>
		/// Initializes and compiles the regular expression instance
		/// </summary>
		public ShowdownSideCollect()
		{
			// Group 3 is absent, unlike ShowdownCollect, so capsize is 3.
			pattern = "(.*)\\scollected\\s[\\u20AC\\$]?([,.\\d]+)\\sfrom\\sside\\spot";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new ShowdownSideCollectFactory();
			capsize = 3;
			InitializeReferences();
		}
	}
}
