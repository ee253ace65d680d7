using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace IS.DaldeNia.Platform.Common.Parsers
{
    /// <summary>
    /// Splits texts into the lines of a printed form and checks unit numbers.
    /// </summary>
    public static class StringParser
    {
        /// <summary>
        /// Splits a text in two at a whitespace: the head ends at the last whitespace within the
        /// first length characters (so it is at most length long); where there is none, at the first
        /// whitespace after them; with no whitespace, the head is the whole text. A text of at most
        /// length characters is all head. The whitespace between head and rest is dropped.
        /// </summary>
        internal static string[] SplitAtWhitespace(string text, int length)
        {
            if (text.Length <= length)
                return new[] { text, string.Empty };
            int i = Math.Max(length, 0);
            while (i > 0 && !char.IsWhiteSpace(text[i]))
                i--;
            if (i == 0)
            {
                i = Math.Max(length, 0) + 1;
                while (i < text.Length && !char.IsWhiteSpace(text[i]))
                    i++;
            }
            if (i >= text.Length)
                return new[] { text, string.Empty };
            return new[] { text.Substring(0, i).TrimEnd(), text.Substring(i + 1).TrimStart() };
        }

        /// <summary>
        /// Splits the text into count lines, line i of about lengths[i] characters, each cut at a
        /// whitespace as SplitAtWhitespace does. Always returns count entries; lines left without text
        /// are empty, and text beyond the last line is dropped.
        /// </summary>
        public static List<string> GetSplit(int count, string text, params int[] lengths)
        {
            var parts = new List<string>();
            string rest = text ?? string.Empty;
            for (int i = 0; i < count; i++)
            {
                var split = SplitAtWhitespace(rest, lengths[i]);
                parts.Add(split[0]);
                rest = split[1];
            }
            return parts;
        }

        /// <summary>
        /// Lays the text out over lines of the given widths (in pixels, measured with the font), one
        /// StringBuilder per width, breaking at whitespace (or anywhere when breakAtWhitespace is
        /// false), with at most maxLineLength characters a line when it is not negative. When the
        /// text does not fit and shrinkFont is set, font is replaced by one a point smaller, down to
        /// minFontSize, and the layout is made again. Text that still does not fit is appended to the
        /// last line when lastLineTakesRest, else dropped. A unit wider than a whole line still takes
        /// a line of its own. upperCase lays out the text in capitals.
        /// </summary>
        public static void GetSplit(string text, int[] widths, ref List<StringBuilder> lines, ref Font font, bool shrinkFont, float minFontSize,
            int maxLineLength = -1, bool breakAtWhitespace = true, bool upperCase = false, bool lastLineTakesRest = true)
        {
            text = text ?? string.Empty;
            if (upperCase)
                text = text.ToUpper();
            string[] units = breakAtWhitespace
                ? text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                : text.Select(x => x.ToString()).ToArray();
            string separator = breakAtWhitespace ? " " : string.Empty;
            using (var bitmap = new Bitmap(1, 1))
            using (var graphics = Graphics.FromImage(bitmap))
            {
                while (true)
                {
                    lines = new List<StringBuilder>();
                    int next = 0;
                    foreach (int width in widths)
                    {
                        var line = new StringBuilder();
                        for (; next < units.Length; next++)
                        {
                            string candidate = line.Length == 0 ? units[next] : line + separator + units[next];
                            if (line.Length > 0 && (graphics.MeasureString(candidate, font).Width > width
                                || (maxLineLength >= 0 && candidate.Length > maxLineLength)))
                                break;
                            line.Clear().Append(candidate);
                        }
                        lines.Add(line);
                    }
                    if (next < units.Length && shrinkFont && font.Size - 1 >= minFontSize)
                    {
                        font = new Font(font.FontFamily, font.Size - 1, font.Style);
                        continue;
                    }
                    if (next < units.Length && lastLineTakesRest)
                    {
                        var last = lines[lines.Count - 1];
                        foreach (string unit in units.Skip(next))
                            last.Append(last.Length == 0 ? unit : separator + unit);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Splits the text into count lines in proportion to the lengths: a text that fits into their
        /// sum fills the lines in turn, each up to about its length (cut at a whitespace); a longer
        /// text stretches every length by the same factor. The last line takes all that is left, so
        /// nothing is lost. Always returns count entries (empty where there is no text).
        /// </summary>
        public static List<string> GetProportionalSplit(int count, string text, params int[] lengths)
        {
            var parts = new List<string>();
            string rest = text ?? string.Empty;
            double scale = Math.Max(1.0, (double)rest.Length / lengths.Take(count).Sum());
            for (int i = 0; i < count - 1; i++)
            {
                var split = SplitAtWhitespace(rest, (int)(lengths[i] * scale));
                parts.Add(split[0]);
                rest = split[1];
            }
            parts.Add(rest);
            return parts;
        }

        /// <summary>
        /// Whether the text is a unit number: it holds at least one digit (so blank text and words
        /// like "ОТСУТСТВУЕТ" or "НЕ УЧИТЫВАЕТСЯ" are not).
        /// </summary>
        public static bool IsAggregateNumber(string number)
        {
            return number != null && number.Any(char.IsDigit);
        }

        /// <summary>The last count characters of the text (all of a shorter text; null stays null).</summary>
        public static string TakeLast(this string text, int count)
        {
            if (text == null || text.Length <= count)
                return text;
            return text.Substring(text.Length - count);
        }

        /// <summary>
        /// The first count whitespace-separated words of the text, in an array of exactly count
        /// entries (null where the text has fewer words); further words are dropped.
        /// </summary>
        public static string[] SplitByWhitespaceAndDiscardRest(string text, int count)
        {
            var result = new string[count];
            var words = (text ?? string.Empty).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            Array.Copy(words, result, Math.Min(count, words.Length));
            return result;
        }
    }
}
