/*
 * Regex for pot-collection lines, capturing the player name and the collected amount.
 */
namespace Enet.UserActionPatterns
{
    using System.Text.RegularExpressions;
    using System.Resources;

    /// <summary>
    ///  (.+?)\:\s+collected\s+\(.([,.\d]+)\)\s+from\s+pot
    /// </summary>
    public class ShowdownCollect : Regex
    {
	    /// <summary>
	    /// The lazy name group takes the shortest prefix that the rest of the pattern, such as ":
	    /// collected", can follow.
	    /// </summary>
	    public ShowdownCollect()
		    : base("(.+?)\\:\\s+collected\\s+\\(.([,.\\d]+)\\)\\s+from\\s+pot", RegexOptions.IgnoreCase | RegexOptions.Compiled)
	    {
	    }
    }
}
