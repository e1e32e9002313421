using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
    /// <summary>
    /// Captures player, raise amount, total, then an all-in group set only when present; euro
    /// optional.
    /// </summary>
    public class Raise : Regex
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:VelvaTix.UserActionPatterns.Raise"/> class.
        /// </summary>
        public Raise()
            : base("(.*)\\:\\sraises\\s\\u20AC?([,.\\d]+)\\sto\\s\\u20AC?([,.\\d]+)(\\sand\\sis\\sall\\sin)?", RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
