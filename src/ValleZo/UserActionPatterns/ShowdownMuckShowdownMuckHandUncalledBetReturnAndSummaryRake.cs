namespace ValleZo.UserActionPatterns
{
	using System.Text.RegularExpressions;

	/// <summary>
	/// A service class to a particular user action pattern.  The pattern this class
	/// provides a service for represents the following expression:
	/// <code>
	///		(.*?)\:\smucked
	/// </code>
	/// </summary>
	/// <since>1.0.0.1042</since>
	public class ShowdownMuck : Regex
	{
		/// <summary>
		/// Compiled makes construction costly, so reuse instances.
		/// </summary>
		public ShowdownMuck()
			: base("(.*?)\\:\\smucked", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}

	/// <summary>
	/// A service class to a particular user action pattern.  The pattern this class
	/// provides a service for represents the following expression:
	/// <code>
	///		(.*?)\:\smucks\shand
	/// </code>
	/// </summary>
	/// <since>1.0.0.1042</since>
	public class ShowdownMuckHand : Regex
	{
		public ShowdownMuckHand()
			: base("(.*?)\\:\\smucks\\shand", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}

	/// <summary>
	/// A service class to a particular user action pattern.  The pattern this class
	/// provides a service for represents the following expression:
	/// <code>
	///		Uncalled\sbet\s\(([\d\s,.]+)\)\sreturned\sto\s(.*)
	/// </code>
	/// </summary>
	/// <since>1.0.0.1042</since>
	public class UncalledBetReturn : Regex
	{
		/// <summary>
		/// Group 1 holds the amount as written; group 2 takes the rest of the line as the name.
		/// </summary>
		public UncalledBetReturn()
			: base("Uncalled\\sbet\\s\\(([\\d\\s,.]+)\\)\\sreturned\\sto\\s(.*)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}

	/// <summary>
	/// A service class to a particular user action pattern.  The pattern this class
	/// provides a service for represents the following expression:
	/// <code>
	///		Total\spot\s([\d\s,.]+)\s\|\sRake\s([\d\s,.]+)
	/// </code>
	/// </summary>
	/// <since>1.0.0.1042</since>
	public class SummaryRake : Regex
	{
		/// <summary>
		/// Group 1 is the pot and group 2 the rake, both as raw text of digits, spaces, commas and
		/// dots, so "1 234,50" matches and the rake may carry trailing whitespace.
		/// </summary>
		public SummaryRake()
			: base("Total\\spot\\s([\\d\\s,.]+)\\s\\|\\sRake\\s([\\d\\s,.]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled)
		{
		}
	}
}
