/*
 * Compiled, case-insensitive regex for "shows [ cards ]" lines, capturing name, cards, and at
 * least one trailing character.
 */
namespace QuaroNix.UserActionPatterns
{
using System.Text.RegularExpressions;

public class ShowdownShow:Regex
	{
	public ShowdownShow()
		: base("(.+)\\s+shows\\s+\\[\\s+(.+)\\s+\\](.+)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}

}

}
