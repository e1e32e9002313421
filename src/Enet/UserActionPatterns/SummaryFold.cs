/*
 * Matches summary lines reporting that a seated player folded, and captures the player's name.
 */
using System.Text.RegularExpressions;

namespace Enet.UserActionPatterns {
public class SummaryFold: System.Text.RegularExpressions.Regex
{
	/// <summary>
	/// The lazy name capture leaves any dealer or blind tag outside group 1.
	/// </summary>
	public SummaryFold()
		: base(@"Seat\s+\d+\:\s*(.*?)(?:\s*\([dD]ealer\)\s*?)?(?:(?:\s*\([sS]mall|\s*\([bB]ig)\s+blind\))?\s+folded",
			System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
	{
	}
}}
