using System.Text.RegularExpressions;

namespace PokerStars.UserActionPatterns
{
	internal class ShowdownCollectFactory90 : RegexRunnerFactory
	{
		protected override RegexRunner CreateInstance(){ return new ShowdownCollectRunner90();}
	}
}
