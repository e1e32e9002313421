/*
 * Case-insensitively matches "NAME: mucks hand" anywhere in a line; group 1 is the text before the
 * first ": mucks hand".
 */
#pragma warning disable
using System.Text.RegularExpressions;


namespace Calbelio.UserActionPatterns {
	public class ShowdownMuckHand : Regex {
		public ShowdownMuckHand()
			: base("(.+?)\\:\\smucks\\shand", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
