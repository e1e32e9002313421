using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
	public class Bet : System.Text.RegularExpressions.Regex
	{
		public Bet()
			: base("(.*)\\:\\sbets\\s\\u20AC?([,.\\d]+)(\\sand\\sis\\sall\\sin)?",
				System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}
}
