using System.Collections.Generic;

namespace IS.DaldeNia.Platform.Common
{
    /// <summary>Cutting strings into pieces of a given length.</summary>
    public static class StringExtensions
    {
        /// <summary>The first length characters of the text (all of a shorter text; null stays null).</summary>
        public static string Left(this string text, int length)
        {
            return text == null || text.Length <= length ? text : text.Substring(0, length);
        }

        /// <summary>The text cut into consecutive pieces of partLength characters, the last one shorter: "ABC1234567" by 4 gives "ABC1", "2345", "67". Null or empty text gives none.</summary>
        public static IEnumerable<string> SplitInParts(this string text, int partLength)
        {
            var parts = new List<string>();
            for (int i = 0; i < (text ?? string.Empty).Length; i += partLength)
                parts.Add(text.Substring(i, System.Math.Min(partLength, text.Length - i)));
            return parts;
        }
    }
}
