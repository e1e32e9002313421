/*
 * Compiled, case-insensitive pattern capturing a name (group 1) and ante amount (group 2) from
 * "posts ante" lines.
 */
using System.Text.RegularExpressions;
namespace Calbelio.UserActionPatterns
{
	public class PostAnte : Regex
	{
		public PostAnte()
			: base("(.+?)\\s*\\:\\sposts\\sante\\s.([,.\\d\\s]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
