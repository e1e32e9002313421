/*
 * Matches a seat line where a shown hand won, ending with the amount.
 */
namespace NorneVel.UserActionPatterns
{
	using System.Text.RegularExpressions;

	public class SummaryWin : Regex
	{
		/// <summary>
		/// Group 3 captures digits, commas and periods, and the closing parenthesis must end the
		/// input.
		/// </summary>
		public SummaryWin()
			: base("Seat\\s\\d+\\:\\s(.*?)\\sshowed\\s\\[(.*)\\]\\sand\\swon\\s\\(([,.\\d]+)\\)$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
