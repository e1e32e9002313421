using System.Text.RegularExpressions;

namespace BraraLia.UserActionPatterns {
    #region Common Actions

    /// <summary>
    /// A player is posting a small blind.
    /// </summary>
    public class PostSmallBlind : Regex {
        /// <summary>
        /// Not anchored, so text after the amount still matches. The greedy name runs to the last
        /// ": posts".
        /// </summary>
        public PostSmallBlind()
            : base("(.*)\\:\\sposts\\ssmall\\sblind\\s\\u20AC?([,.\\d]+)",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }

    /// <summary>
    /// A player is posting a big blind.
    /// </summary>
    public class PostBigBlind : Regex {
        public PostBigBlind()
            : base("(.*)\\:\\sposts\\sbig\\sblind\\s\\u20AC?([,.\\d]+)",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }

    /// <summary>
    /// A player is posting a small blind + big blind.
    /// </summary>
    public class PostBigAndSmallBlind : Regex {
        /// <summary>
        /// Group 1 is the player and group 2 the amount with separators kept. The small-blind
        /// pattern can't match this line, since "+" follows "blind ".
        /// </summary>
        public PostBigAndSmallBlind()
            : base("(.*)\\:\\sposts\\ssmall\\sblind\\s\\+\\sbig\\sblind\\s\\u20AC?([,.\\d]+)",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }

    /// <summary>
    /// Player is folding.
    /// </summary>
    public class Fold : Regex {
        /// <summary>
        /// Matches only when "folds" ends the input.
        /// </summary>
        public Fold()
            : base("(.*)\\:\\sfolds$",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
    #endregion
}
