using System.Text.RegularExpressions;
namespace Calbelio.UserActionPatterns
{
	public class SummaryFold : Regex
	{
		public SummaryFold()
			: base("Seat\\s\\d+.*?\\)\\:\\s(.+?)\\s\\(.*?folded", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
