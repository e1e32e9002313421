using System.Text.RegularExpressions;

namespace Calbelio.UserActionPatterns
{
	/// <summary>
	/// Class SummaryFold.
	/// Regular expression built for C#<br/>
	/// <br/>
	/// pattern:<br/>
	/// <code>Seat\s\d+.*?\)\:\s(.+?)\s\(.*?folded</code><br/>
	/// options:<br/>
	/// <code>IgnoreCase Compiled</code><br/>
	/// </summary>
	public class SummaryFold : Regex
	{

		/// <summary>
		/// Group 1 ends at the first " (" after "): ", so a name containing " (" is cut short.
		/// </summary>
		public SummaryFold()
			: base("Seat\\s\\d+.*?\\)\\:\\s(.+?)\\s\\(.*?folded", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
	/// <summary>
	/// Class SummaryMuck.
	/// Regular expression built for C#<br/>
	/// <br/>
	/// pattern:<br/>
	/// <code>Seat\s\d+.*?\)\:\s(.+?)\s\(.*?lost</code><br/>
	/// options:<br/>
	/// <code>IgnoreCase Compiled</code><br/>
	/// </summary>
	public class SummaryMuck : Regex
	{

		/// <summary>
		/// Any line SummaryLose matches also matches here, since its text contains "lost"; this
		/// pattern captures only the name.
		/// </summary>
		public SummaryMuck()
			: base("Seat\\s\\d+.*?\\)\\:\\s(.+?)\\s\\(.*?lost", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
	/// <summary>
	/// Class SummaryLose.
	/// Regular expression built for C#<br/>
	/// <br/>
	/// pattern:<br/>
	/// <code>Seat\s\d+.*?\)\:\s(.+?)\s\(.*?showed\s\[(.*?)\]\sand\slost\swith\s(.*)</code><br/>
	/// options:<br/>
	/// <code>IgnoreCase Compiled</code><br/>
	/// </summary>
	public class SummaryLose : Regex
	{

		/// <summary>
		/// Group 1 is the name, group 2 the cards inside the brackets, group 3 the rest of the line
		/// after "lost with".
		/// </summary>
		public SummaryLose()
			: base("Seat\\s\\d+.*?\\)\\:\\s(.+?)\\s\\(.*?showed\\s\\[(.*?)\\]\\sand\\slost\\swith\\s(.*)", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
