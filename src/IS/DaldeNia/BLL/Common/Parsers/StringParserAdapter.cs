using System.Text.RegularExpressions;

namespace IS.DaldeNia.BLL.Common.Parsers
{
    /// <summary>Text clean-up of the printed forms.</summary>
    public static class StringParserAdapter
    {
        /// <summary>
        /// When removeCommas is set, the text with every run of commas (and the whitespace around
        /// it) made a single space and the ends trimmed: "101000, R,,," gives "101000 R". Otherwise,
        /// or for null, the text as it is.
        /// </summary>
        public static string RemoveCommas(string text, bool removeCommas)
        {
            if (!removeCommas || text == null)
                return text;
            return Regex.Replace(text, @"\s*,[\s,]*", " ").Trim();
        }
    }
}
