/*
 * Compiled case-insensitive pattern that captures the text before the colon on lines reporting an
 * ante processed with a numeric amount.
 */
namespace VelvaTix.OtherPatterns {
	
	using System.Text.RegularExpressions;

	public class AnteProcessed : System.Text.RegularExpressions.Regex {
		public AnteProcessed()
			: base(@"(.*)\:\s+ante\s+processed\s+[\d,.]+", RegexOptions.IgnoreCase | RegexOptions.Compiled) {
		}
	}
}
