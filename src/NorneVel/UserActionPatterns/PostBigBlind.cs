/*
 * Matches ": posts big blind" and an optional euro or dollar sign, capturing the preceding text
 * and an amount of digits, commas and dots, such as "1,000.50".
 */
using System.Text.RegularExpressions;
namespace NorneVel.UserActionPatterns
{
  public class PostBigBlind: Regex
  {		
    public PostBigBlind()
      : base("(.*)\\:\\sposts\\sbig\\sblind\\s(?:\\u20AC|\\$)?([,.\\d]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
    {
    }
  }
}
