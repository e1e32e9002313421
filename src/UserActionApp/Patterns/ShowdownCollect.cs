using System.Text.RegularExpressions;

namespace VelvaTix.UserActionPatterns
{
internal class ShowdownCollectFactory137 : RegexRunnerFactory {
protected override RegexRunner CreateInstance() {return new ShowdownCollectRunner137();}
}
    public class ShowdownCollect : Regex {
        public ShowdownCollect ()            {
            pattern = @"(.*)\scollected\s\u20AC?([,.\d]+)\sfrom(\smain)?\spot";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new ShowdownCollectFactory137 ();
            capsize = 4;
            InitializeReferences ();}
    }
}
