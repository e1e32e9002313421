/*
 * Matches "Seat N: name showed [...] but did not win" lines, case-insensitively.
 */
using System.Text.RegularExpressions;
		
namespace VelvaTix.UserActionPatterns
{
	public class SummaryLose : Regex
	{
		/// <summary>
		/// Group 1 captures the name; group 2 captures the bracketed contents.
		/// </summary>
		public SummaryLose()
			: base("Seat\\s\\d+\\:\\s(.*?)\\sshowed\\s\\[(.*)\\]\\sbut\\sdid\\snot\\swin", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
