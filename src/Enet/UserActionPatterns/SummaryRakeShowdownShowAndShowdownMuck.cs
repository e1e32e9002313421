/*
 * Three compiled, case-insensitive Regex subclasses, each matching one summary line: total pot
 * with rake, a name showing bracketed cards, or a name that mucked.
 */
using System.Text.RegularExpressions;

namespace Enet.UserActionPatterns
{
	#region Summary Rake
	#region RakeRegex

	public class SummaryRake : Regex
	{

		/// <summary>
		/// Group 1 lazily takes the pot text up to " | Rake"; one arbitrary character is skipped
		/// before group 2 takes digits, commas and dots.
		/// </summary>
		public SummaryRake()
			: base("Total\\s+pot\\s(.*?)\\s\\|\\s+Rake\\s+?.([,.\\d]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
	#endregion
	#endregion
	#region Showdown Show
	#region ShowRegex

	public class ShowdownShow : Regex
	{

		/// <summary>
		/// Group 3 is greedy, so it runs to the last closing parenthesis.
		/// </summary>
		public ShowdownShow()
			: base("(.+?)\\s*\\:\\s+shows\\s+\\[(.*?)\\]\\s\\((.*)\\)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
	#endregion

	#endregion
	#region Showdown Muck
	#region MuckRegex

	public class ShowdownMuck : Regex
	{

		public ShowdownMuck()
			: base("(.+?)\\s*\\:\\s+mucked", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
	#endregion
	#endregion
}
