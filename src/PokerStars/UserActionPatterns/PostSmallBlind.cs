using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
	public class PostSmallBlind : Regex
	{
		/// <summary>
		/// Initializes and compiles the regular expression instance
		/// </summary>
		public PostSmallBlind()
		{
			// Must stay in step with PostSmallBlindRunner. Only the word "small" differs from
			// PostBigBlind.
			pattern = "(.*)\\:\\sposts\\ssmall\\sblind\\s[\\u20AC\\$]?([,.\\d]+)";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new PostSmallBlindFactory();
			capsize = 3;
			InitializeReferences();
		}
	}
}
