using System.Linq;
using IS.DaldeNia.BLL.Common.Parsers;
using IS.DaldeNia.Platform.Common.Parsers;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Text helpers of the printed forms: long values spread over the lines of a blank, addresses
    /// shortened on request.
    /// </summary>
    public static class ReportHelper
    {
        /// <summary>
        /// The head of the text for a line of about length characters: up to the last whitespace
        /// within the first length characters, else up to the first whitespace after them, else the
        /// whole text. A text of at most length characters is returned whole; with the default length
        /// 0 the head is the first word. Null gives null.
        /// </summary>
        public static string GetFirstTillWhitespace(this string text, int length = 0)
        {
            return text == null ? null : StringParser.SplitAtWhitespace(text, length)[0];
        }

        /// <summary>
        /// What follows the head that GetFirstTillWhitespace gives for the same text and length,
        /// without the whitespace between them; empty when the head is the whole text, null for null.
        /// A positive maxLength keeps at most that many characters of it; 0 keeps all.
        /// </summary>
        public static string GetRestFromWhitespace(string text, int length, int maxLength = 0)
        {
            if (text == null)
                return null;
            string rest = StringParser.SplitAtWhitespace(text, length)[1];
            return maxLength > 0 && rest.Length > maxLength ? rest.Substring(0, maxLength) : rest;
        }

        /// <summary>The text without commas when removeCommas is set (see StringParserAdapter.RemoveCommas), else as it is.</summary>
        public static string RemoveCommas(this string text, bool removeCommas = true)
        {
            return StringParserAdapter.RemoveCommas(text, removeCommas);
        }

        /// <summary>
        /// When cut is set, the address without its district: the comma-separated parts that hold
        /// the word "район" or "р-н" are left out. Otherwise, or for null, the address as it is.
        /// </summary>
        public static string RemoveDistrictFromAddress(string address, bool cut)
        {
            if (!cut || address == null)
                return address;
            return string.Join(",", address.Split(',').Where(part => !part.Split(' ')
                .Any(word => word.Trim('.').ToLower() == "район" || word.Trim('.').ToLower() == "р-н")));
        }

        /// <summary>The digits of the text in their order (e.g. "АА 123456" gives "123456"); null when it has none or is null.</summary>
        public static string GetRoundNumbers(string text)
        {
            string digits = new string((text ?? string.Empty).Where(char.IsDigit).ToArray());
            return digits.Length == 0 ? null : digits;
        }
    }
}
