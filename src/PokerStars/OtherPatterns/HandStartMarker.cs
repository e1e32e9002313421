using System.Text.RegularExpressions;

namespace PokerStars.OtherPatterns
{
	/// <summary>
	/// Custom RegexRunnerFactory that uses the C# generated RegexRunner.
	/// </summary>
	internal class HandStartMarkerFactory : RegexRunnerFactory
	{
		protected override RegexRunner CreateInstance() { return new HandStartMarkerRunner(); }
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
			factory = new HandStartMarkerFactory();
			// Group 0 plus the hand number in group 1.
			capsize = 2;
			InitializeReferences();
		}
	}
}
