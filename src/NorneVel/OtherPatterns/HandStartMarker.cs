/*
 * Regex that finds a hand-start header and captures the hand number as group 1.
 */
using System.Text.RegularExpressions;

namespace NorneVel.OtherPatterns
{
    public class HandStartMarker : Regex
    {
        /// <summary>
        /// Each \s matches exactly one whitespace character, so doubled spaces between words fail.
        /// </summary>
        public HandStartMarker()
            : base("(?:GG[nN]etwork)\\sHand\\s\\#(\\d+)\\:", RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
