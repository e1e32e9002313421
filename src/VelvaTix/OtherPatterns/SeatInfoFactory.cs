namespace VelvaTix.OtherPatterns
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Creates matchers for the regular expression pattern
    /// <c> Seat\s(\d+)\:\s(.*)\s\((?:\u20AC|\$)?([,.\d]+)\sin\schips\) </c>.
    /// </summary>
    internal class SeatInfoFactory : RegexRunnerFactory
    {
        protected override RegexRunner CreateInstance()
        {
            // Each call returns a new runner, so runners share no state through this factory.
            return new SeatInfoRunner();
        }
    }
}
