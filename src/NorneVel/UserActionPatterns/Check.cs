/*
 * Matches text ending in ": checks", ignoring case, and captures everything before the colon.
 */
using System.Text.RegularExpressions;
namespace NorneVel.UserActionPatterns
{
  public class Check: Regex
  {		
    public Check()
      : base("(.*)\\:\\schecks$", RegexOptions.IgnoreCase | RegexOptions.Compiled)
    {
    }
  }
}
