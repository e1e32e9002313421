/*
 * Regex subclass matching a line that ends in "checks", ignoring case.
 */
using System.Security.Permissions;
using System.Text.RegularExpressions;

namespace QuaroNix.UserActionPatterns
{
	// Pattern to match:
	// "(.*)\\s+checks$"
	// IgnoreCase

	public class Check : Regex
	{
		/// <summary>
		/// Group 1 captures everything before the whitespace preceding "checks".
		/// </summary>
		public Check()
			: base("(.*)\\s+checks$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
