/*
 * Regex subclass matching a "Dealt to" line with a bracketed tail.
 */
using System.Security.Permissions;
using System.Text.RegularExpressions;

namespace QuaroNix.UserActionPatterns
{
	// Pattern to match:
	// "Dealt\\s+to\\s+(.+)\\s+\\[\\s+(.+)\\s+\\]$"
	// IgnoreCase

	public class DealCards : Regex
	{
		/// <summary>
		/// Brackets need inner spaces, as in "[ X Y ]"; greedy group 1 runs to the last such
		/// bracket.
		/// </summary>
		public DealCards()
			: base("Dealt\\s+to\\s+(.+)\\s+\\[\\s+(.+)\\s+\\]$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
