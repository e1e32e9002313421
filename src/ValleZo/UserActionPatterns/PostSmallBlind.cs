/*
 * Matches small-blind posts, capturing the player before the colon and the posted amount.
 */
using System.Text.RegularExpressions;

namespace ValleZo.UserActionPatterns
{
	public class PostSmallBlind : Regex
	{
		public PostSmallBlind()
			: base("(.*?)\\:\\sposts\\ssmall\\sblind\\s([\\d\\s,.]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}

}
