using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
	/// <summary>
	/// Group 3 is the optional " main". Side pots are left to ShowdownSideCollect.
	/// </summary>
	public class ShowdownCollect : Regex
	{
		/// <summary>
		/// Initializes and compiles the regular expression instance
		/// </summary>
		public ShowdownCollect()
		{
			pattern = "(.*)\\scollected\\s[\\u20AC\\$]?([,.\\d]+)\\sfrom(\\smain)?\\spot";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new ShowdownCollectFactory();
			capsize = 4;
			InitializeReferences();
		}
	}
}
