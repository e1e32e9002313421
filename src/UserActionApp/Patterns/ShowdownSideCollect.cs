using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
    internal class ShowdownSideCollectFactory138 : RegexRunnerFactory
    {
        protected override RegexRunner CreateInstance() { return new ShowdownSideCollectRunner138(); }
    }
    public class ShowdownSideCollect : Regex
    {
        public ShowdownSideCollect()
        {
            pattern = @"(.*)\scollected\s\u20AC?([,.\d]+)\sfrom\sside\spot";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new ShowdownSideCollectFactory138();
            capsize = 3;
            InitializeReferences();
        }
    }
}
