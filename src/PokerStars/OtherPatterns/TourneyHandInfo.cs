/*
 * Regex subclass that reads a tournament hand header line, capturing the hand and tournament
 * numbers, optional table, buy-in, game, limit type, level and blinds.
 */
using System.Security.Permissions;
using System.Text.RegularExpressions;

namespace PokerStars.OtherPatterns
{
	// Pattern to match:
	// "(?:PokerStars)\\sHand\\s\\#(\\d+)\\:\\s+Tournament\\s+\\#(\\d+)[,.]\\s+(?:Table\\s+\\#(\\d+)\\,\\s+)?(?:([\\u20AC\\$])([,.\\d]+)\\+[\\u20AC\\$]([,.\\d]+)\\s(?:EUR|USD|GBP)|Freeroll)\\s+(Hold\\'em|Omaha)\\s([nN]o\\s|[fF]ixed\\s|[pP]ot\\s)?Limit\\s+\\-\\s+Level\\s+(.+?)\\s+\\((?:ante\\s(\\d+),\\s)?(\\d+)\\/(\\d+)\\)\\s\\-\\s+(.*?)\\[(.*?)\\]"
	// IgnoreCase

	public class TourneyHandInfo : Regex
	{
		/// <summary>
		/// Groups 4–6 (currency sign and the two amounts) stay empty on a Freeroll line, groups 3,
		/// 8 and 10 (table, limit prefix, ante) when absent; 11 and 12 are the two blind numbers,
		/// 13 and 14 the text before and inside the final brackets.
		/// </summary>
		public TourneyHandInfo()
			: base("(?:PokerStars)\\sHand\\s\\#(\\d+)\\:\\s+Tournament\\s+\\#(\\d+)[,.]\\s+(?:Table\\s+\\#(\\d+)\\,\\s+)?(?:([\\u20AC\\$])([,.\\d]+)\\+[\\u20AC\\$]([,.\\d]+)\\s(?:EUR|USD|GBP)|Freeroll)\\s+(Hold\\'em|Omaha)\\s([nN]o\\s|[fF]ixed\\s|[pP]ot\\s)?Limit\\s+\\-\\s+Level\\s+(.+?)\\s+\\((?:ante\\s(\\d+),\\s)?(\\d+)\\/(\\d+)\\)\\s\\-\\s+(.*?)\\[(.*?)\\]",
				RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
