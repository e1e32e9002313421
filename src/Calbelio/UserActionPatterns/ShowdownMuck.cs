/*
 * Case-insensitively matches "NAME: mucked" anywhere in a line; group 1 is the text before the
 * first ": mucked".
 */
#pragma warning disable
using System.Text.RegularExpressions;


namespace Calbelio.UserActionPatterns {
	public class ShowdownMuck : Regex {
		public ShowdownMuck()
			: base("(.+?)\\:\\smucked", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
