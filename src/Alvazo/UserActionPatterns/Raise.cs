/*
 * Matches a dealer raise line despite letter variants, capturing the player, the from-amount and
 * the to-amount as groups 1, 2 and 3.
 */
#pragma warning disable 1591

namespace Alvazo.UserActionPatterns
{
	using System.Text.RegularExpressions;

	public class Raise : Regex
	{
		public Raise()
			: base("[dD]ea[lI\\|]er[:;]\\s*(.*?)\\s?[rR]ai(?:ses|ns|ms|n|m)\\s?fr[oc]m\\s*(.*?)\\s*t[oc]\\s*(.*?)[.,\\r\\n]*$",
				RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
#pragma warning restore 1591
