/*
 * Regex subclass matching a call action line with a euro or dollar amount.
 */
using System.Security.Permissions;
using System.Text.RegularExpressions;

namespace QuaroNix.UserActionPatterns
{
	// Pattern to match:
	// "(.*)\\s+calls\\s+\\[(?:\\u20AC|\\$)([,.\\d]+)\\s+(?:USD|EUR)\\]$"
	// IgnoreCase

	public class Call : Regex
	{
		/// <summary>
		/// Group 1 is the text before "calls", group 2 the amount with separators.
		/// </summary>
		public Call()
			: base("(.*)\\s+calls\\s+\\[(?:\\u20AC|\\$)([,.\\d]+)\\s+(?:USD|EUR)\\]$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
