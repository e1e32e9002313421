using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
    internal class PostSmallBlindFactory139 : RegexRunnerFactory
    {
        protected override RegexRunner CreateInstance() { return new PostSmallBlindRunner139(); }
    }
    /// <summary>
    /// Represents a player that posted the small blind*
    /// </summary>
    public class PostSmallBlind : Regex
    {
        public PostSmallBlind()
        {
            pattern = @"(.*)\:\sposts\ssmall\sblind\s\u20AC?([,.\d]+)";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new PostSmallBlindFactory139();
            capsize = 3;
            InitializeReferences();
        }
    }
}
