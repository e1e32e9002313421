/*
 * Case-insensitive compiled regex matching "doesn't show [ cards ]" lines, capturing player name,
 * cards, and required trailing text.
 */
namespace QuaroNix.UserActionPatterns
{
using System.Text.RegularExpressions;

public class ShowdownMuck:Regex
	{
	public ShowdownMuck()
		: base("(.+)\\s+doesn\\'t\\s+show\\s+\\[\\s+(.+)\\s+\\](.+)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}

}

}
