/*
 * Regex for a line in which a player posts the big blind; group 1 captures the name, group 2 the
 * amount with its separators.
 */
using System.Text.RegularExpressions;

namespace QuaroNix.UserActionPatterns
{
	public class PostBigBlind : Regex
	{
		public PostBigBlind()
			: base("(.*)\\s+posts\\s+big\\s+blind\\s+\\[(?:\\u20AC|\\$)([,.\\d]+)\\s+(?:USD|EUR)\\]\\.$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
