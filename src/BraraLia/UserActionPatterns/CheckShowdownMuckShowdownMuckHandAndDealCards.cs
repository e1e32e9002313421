/*
 * Four Regex subclasses compile case-insensitive patterns for action lines. Three match a name, a
 * colon and a closing phrase at the end of the line. The fourth matches a "Dealt to" line with a
 * bracketed card list. Group 1 captures the name in each.
 */
using System.Text.RegularExpressions;

namespace BraraLia.UserActionPatterns
{
	public class Check : System.Text.RegularExpressions.Regex
	{
		public Check()
			: base("(.*)\\:\\schecks$", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}

	public class ShowdownMuck : System.Text.RegularExpressions.Regex
	{
		public ShowdownMuck()
			: base("(.*)\\:\\sdoesn\\'t\\sshow\\shand$", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}

	public class ShowdownMuckHand : System.Text.RegularExpressions.Regex
	{
		/// <summary>
		/// Unlike the other patterns, \s+ here accepts several spaces around "mucks".
		/// </summary>
		public ShowdownMuckHand()
			: base("(.*)\\:\\s+mucks\\s+hand$", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}

	public class DealCards : System.Text.RegularExpressions.Regex
	{
		/// <summary>
		/// Group 2 takes the text inside one pair of brackets, so "Dealt to P1 [Ah Kd]" gives "P1"
		/// and "Ah Kd". With no $ anchor, text after the closing bracket is still matched.
		/// </summary>
		public DealCards()
			: base("Dealt\\sto\\s(.*)\\s\\[([^\\[\\]]+)\\]", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}
}
