/*
 * Three Regex subclasses match lines of a hand history: a GGNetwork tournament hand header, the
 * table line naming the button seat, and a seat line with a player's chip stack. Each constructor
 * sets the protected Regex fields itself (pattern, options, runner factory and capture count),
 * then calls InitializeReferences.
 */
using System.Text.RegularExpressions;

namespace NorneVel.OtherPatterns
{
#region GG Tourney

    /// <summary>
    ///     Pattern matcher for tourney hand headers
    /// </summary>
    public class TourneyHandInfo : Regex
    {
        public TourneyHandInfo()
        {
            pattern =
                @"((?:GG[nN]etwork))\s+Hand\s+\#(\d+)\:\s+Tournament\s+\#(\d+)\,\s+(.*)\s+(Holdem\s+|Omaha\s+)(?:No|Pot|Fixed)?Limit\s+\-\s+Level(\d+)\s+\(([,.\s\d]+)\/([,.\s\d]+)\)\s+\-\s+([\d\\\/\-.]+)\s+([\d\:]+)";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new TourneyHandInfoFactory();
            // Eleven slots are the ten capture groups plus group 0, the whole match.
            capsize = 11;
            InitializeReferences();
        }
    }

#endregion

    public class TableInfo : Regex
    {
        public TableInfo()
        {
            pattern =
                @"Table\s\'(.*?)\'\s(\d+)\-[mM]ax\sSeat\s\#(\d+)\sis\sthe\sbutton";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new TableInfoFactory();
            // Three groups (table name, max seats and button seat) plus group 0.
            capsize = 4;
            InitializeReferences();
        }
    }


    public class SeatInfo : Regex
    {
        public SeatInfo()
        {
            pattern =
                @"Seat\s(\d+)\:\s(.*)\s\((?:\u20AC|\$)?([,.\d\s]+)\sin\schips\)";
            roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
            factory = new SeatInfoFactory();
            // Three groups (seat, name and chip amount) plus group 0; the optional euro or dollar
            // sign is not captured.
            capsize = 4;
            InitializeReferences();
        }
    }
}
