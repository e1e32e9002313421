/*
 * Recognizes a summary line for a seated player who showed cards and lost.
 */
namespace Enet.UserActionPatterns
{
using System.Text.RegularExpressions;

	public class SummaryLose : Regex
	{
		/// <summary>
		/// Captures the name, the bracketed cards and the hand text, skipping any optional dealer
		/// or blind tags.
		/// </summary>
		public SummaryLose()
			: base("Seat\\s+\\d+\\:\\s*(.*?)(?:\\s*\\([dD]ealer\\)\\s*?)?(?:(?:\\s*\\([sS]mall|\\s*\\([bB]ig)\\s+blind\\))?\\s+showed\\s+\\[(.*?)\\]\\s+and\\s+lost\\s+with\\s+(.*)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
