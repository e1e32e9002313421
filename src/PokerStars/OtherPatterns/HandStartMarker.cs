using System.Text.RegularExpressions;

namespace PokerStars.OtherPatterns
{
	/// <summary>
	/// Custom RegexRunnerFactory that uses the C# generated RegexRunner.
	/// </summary>
	internal class HandStartMarkerFactory113 : RegexRunnerFactory
	{
		protected override RegexRunner CreateInstance() { return new HandStartMarkerRunner113(); }
	}

	/// <summary>
	/// Regular expression class.
	/// </summary>
	public class HandStartMarker : Regex
	{
		public HandStartMarker()
		{
			pattern = @"(?:PokerStars)\s(?:Game|Hand)\s\#(\d+)\:";
			roptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
			factory = new HandStartMarkerFactory113();
			capsize = 2;
			InitializeReferences();
		}
	}
}
