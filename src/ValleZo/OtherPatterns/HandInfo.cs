/*
 * A compiled, case-insensitive regex that reads a header line and captures its hand number, game
 * type, two slash-separated amounts and a letter code.
 */
using System.Text.RegularExpressions;

namespace ValleZo.OtherPatterns
{
	public class HandInfo : Regex
	{
		/// <summary>
		/// Because of IgnoreCase, the game-type alternatives and the [A-Z]+ group also match
		/// lowercase letters.
		/// </summary>
		public HandInfo()
			: base("ValleZo\\sHand\\s\\#(\\d+)\\:\\s(texasHoldem|omaha)\\s(.*?)\\s\\(([\\d\\s,.]+)\\/([\\d\\s,.]+)\\s(.*?)\\)\\s\\-\\s([\\d\\/\\s\\:\\.]+)\\s([A-Z]+)\\s\\[(?:.*?)\\]",
				global::System.Text.RegularExpressions.RegexOptions.IgnoreCase | global::System.Text.RegularExpressions.RegexOptions.Compiled)
		{
		}
	}
}
