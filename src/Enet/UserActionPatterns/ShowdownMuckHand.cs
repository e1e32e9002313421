/*
 * Regex for muck lines, capturing only the player name.
 */
namespace Enet.UserActionPatterns
{
    using System.Resources;
    using System.Text.RegularExpressions;


    /// <summary>
    /// (.+?)\s*\:\s+mucks\s+hand
    /// </summary>
    public class ShowdownMuckHand : Regex
    {	    
	    /// <summary>
	    /// Spaces before the colon are matched by the trailing \s* and not by the name group.
	    /// </summary>
	    public ShowdownMuckHand()
		    : base("(.+?)\\s*\\:\\s+mucks\\s+hand", RegexOptions.IgnoreCase | RegexOptions.Compiled)
	    {
	    }
    }
}
