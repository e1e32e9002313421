using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
	/// <summary>
	/// Regex whose matching is done by PostBigBlindRunner; the pattern string documents what that
	/// runner accepts.
	/// </summary>
	public class PostBigBlind : Regex
	{
		/// <summary>
		/// Initializes and compiles the regular expression instance
		/// </summary>
		public PostBigBlind()
		{
			pattern = "(.*)\\:\\sposts\\sbig\\sblind\\s[\\u20AC\\$]?([,.\\d]+)";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new PostBigBlindFactory();
			// Three groups: 0 is the whole match, 1 the player name, 2 the amount without its
			// currency sign.
			capsize = 3;
			InitializeReferences();
		}
	}
}
