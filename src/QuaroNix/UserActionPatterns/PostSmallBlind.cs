/*
 * Same pattern for the small blind: group 1 captures the name, group 2 the amount with its commas
 * or dots kept.
 */
using System.Text.RegularExpressions;

namespace QuaroNix.UserActionPatterns
{
	public class PostSmallBlind : Regex
	{
		public PostSmallBlind()
			: base("(.*)\\s+posts\\s+small\\s+blind\\s+\\[(?:\\u20AC|\\$)([,.\\d]+)\\s+(?:USD|EUR)\\]\\.$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
