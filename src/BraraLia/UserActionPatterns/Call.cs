/*
 * Matches "name: calls amount" lines, skipping an optional euro sign; group 1 is the name, group 2
 * the amount, and group 3 matches only for all-in.
 */
#pragma warning disable 1591

namespace BraraLia.UserActionPatterns
{
	using System.Text.RegularExpressions;

	public class Call : Regex
	{
		public Call()
			: base("(.*)\\:\\scalls\\s\\u20AC?([,.\\d]+)(\\sand\\sis\\sall\\-in)?",
				RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
#pragma warning restore 1591
