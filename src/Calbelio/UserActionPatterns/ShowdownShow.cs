/*
 * Matches "NAME: shows [CARDS] (TEXT)"; the three groups lazily capture the name, the bracketed
 * text and the parenthesised text.
 */
#pragma warning disable
using System.Text.RegularExpressions;


namespace Calbelio.UserActionPatterns {
	public class ShowdownShow : Regex {
		public ShowdownShow()
			: base("(.+?)\\:\\sshows\\s\\[(.*?)\\]\\s*?\\((.*?)\\)", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
