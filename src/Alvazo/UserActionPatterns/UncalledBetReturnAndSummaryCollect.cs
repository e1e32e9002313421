/*
 * Two compiled, case-insensitive regexes read dealer chat lines: one captures a name and a
 * returned amount, the other a name and the bracketed main-pot text.
 */
using System.Text.RegularExpressions;

namespace Alvazo.UserActionPatterns
{
    public class UncalledBetReturn : Regex
    {
        public UncalledBetReturn()
            : base("[dD]ea[lI\\|]er[:;]\\s*(.*?)\\s*gets\\s*back\\s*(.*?)[\\s,.\\r]*$",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }

    public class SummaryCollect : Regex
    {
        public SummaryCollect()
            : base("[dD]ea[lI\\|]er[:;]\\s*(.*?)\\s*[wv]i\\s?ns\\s*(?:the\\s*)?main\\s*p[oc]t\\s*\\[(.*?)\\][^()]*$",
                   RegexOptions.IgnoreCase | RegexOptions.Compiled)
        {
        }
    }
}
