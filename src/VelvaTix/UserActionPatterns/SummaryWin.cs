/*
 * Matches "Seat N: name showed [...] and won (amount)" lines ending the input.
 */
using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
	public class SummaryWin : Regex
	{
		/// <summary>
		/// Groups capture the name, the bracketed contents, then the digits, commas and dots.
		/// </summary>
		public SummaryWin()
			: base("Seat\\s\\d+\\:\\s(.*?)\\sshowed\\s\\[(.*)\\]\\sand\\swon\\s\\(([,.\\d]+)\\)$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
