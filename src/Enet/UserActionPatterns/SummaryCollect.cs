using System.Text.RegularExpressions;

namespace Enet.UserActionPatterns
{
	/// <summary>
	/// Summary_Collect, which corresponds to the regular expression
	/// Seat\s+\d+\:\s*(.+?)(?:\s*\([dD]ealer\)\s*?)?(?:(?:\s*\([sS]mall|\s*\([bB]ig)\s+blind\))?\s+collected\s+\(.([,.\d]+)\)\s+from\s+pot
	/// </summary>
	public class SummaryCollect : Regex
	{
		/// <summary>
		/// Construct an instance of the SummaryCollect class, case-insensitive and compiled.
		/// </summary>
		public SummaryCollect()
			: base("Seat\\s+\\d+\\:\\s*(.+?)(?:\\s*\\([dD]ealer\\)\\s*?)?(?:(?:\\s*\\([sS]mall|\\s*\\([bB]ig)\\s+blind\\))?\\s+collected\\s+\\(.([,.\\d]+)\\)\\s+from\\s+pot",
				RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	} // end of SummaryCollect class
} // end of namespace Enet.UserActionPatterns
