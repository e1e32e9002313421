/*
 * Regex for seat lines, capturing the seat number, the player name and the chip amount.
 */
namespace Calbelio.OtherPatterns
{
using System.Text.RegularExpressions;
using System.Resources;

/// <summary>
/// Seat\s(\d+)\:\s(.*?)\s\(.([,.\d\s]+)\sin\schips
/// </summary>
public class SeatInfo : Regex
{

	/// <summary>
	/// The single character after the opening parenthesis is matched but not captured.
	/// </summary>
	public SeatInfo()
		: base("Seat\\s(\\d+)\\:\\s(.*?)\\s\\(.([,.\\d\\s]+)\\sin\\schips", RegexOptions.IgnoreCase | RegexOptions.Compiled)
	{
	}
}
}
