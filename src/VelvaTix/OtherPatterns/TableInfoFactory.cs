namespace VelvaTix.OtherPatterns
{
    using System.Text.RegularExpressions;

    /// <summary>
    /// Creates matchers for the regular expression pattern
    /// <c> Table\s\'(.*?)\'\s(\d+)\-[mM]ax\,\sSeat\s\#(\d+)\sis\sthe\sbutton </c>.
    /// </summary>
    internal class TableInfoFactory : RegexRunnerFactory
    {
        protected override RegexRunner CreateInstance()
        {
            // Each call returns a new runner; no state is shared through the factory.
            return new TableInfoRunner();
        }
    }
}
