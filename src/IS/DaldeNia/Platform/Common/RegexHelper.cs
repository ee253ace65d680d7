using System.Text.RegularExpressions;

namespace IS.DaldeNia.Platform.Common
{
    /// <summary>Patterns of registration texts.</summary>
    public static class RegexHelper
    {
        /// <summary>
        /// A standard plate number, "1234 АВ 31": groups Number (four digits), Serie (two letters)
        /// and Code (the region, two or three digits), each space optional.
        /// </summary>
        public static readonly Regex GrzRegex = new Regex(@"^(?<Number>\d{4})\s?(?<Serie>[А-ЯA-Z]{2})\s?(?<Code>\d{2,3})$");
    }
}
