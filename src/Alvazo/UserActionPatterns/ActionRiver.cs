using System.Text.RegularExpressions;

namespace Alvazo.UserActionPatterns {
    public class ActionRiver: Regex {
        public ActionRiver()
            : base("[dD]ea[lI\\|]er[:;]\\s*Dea[lI\\|][iIl\\|]ng\\s+?[rR][ij]ve[r_FfR]\\s?[;:]?", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
        }
    }
}
