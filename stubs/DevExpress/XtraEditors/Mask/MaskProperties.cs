// Stand-in for DevExpress.XtraEditors.Mask (DevExpress WinForms, not served here): an editor's input
// mask. No mask engine: the text is checked or parsed as a whole (a regular expression, a simple
// 0/9/L/A mask, a number, a date), and a TextEdit takes the text as its value only when it passes.
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Simple, Regular, RegEx, Numeric, DateTimeAdvancingCaret }

    public class MaskProperties
    {
        private readonly Action changed;
        private MaskType maskType;
        private string editMask = "";
        private bool useMaskAsDisplayFormat;

        internal MaskProperties(Action changed)
        {
            this.changed = changed;
        }

        public MaskType MaskType
        {
            get { return maskType; }
            set { maskType = value; changed(); }
        }

        public string EditMask
        {
            get { return editMask; }
            set { editMask = value ?? ""; changed(); }
        }

        /// <summary>A Numeric mask's EditMask is also the format the number is shown with.</summary>
        public bool UseMaskAsDisplayFormat
        {
            get { return useMaskAsDisplayFormat; }
            set { useMaskAsDisplayFormat = value; changed(); }
        }

        /// <summary>Whether a (non-empty) text passes a Simple, Regular or RegEx mask.</summary>
        internal bool IsTextValid(string text)
        {
            if (editMask.Length == 0)
            {
                return true;
            }
            switch (maskType)
            {
                case MaskType.RegEx:
                case MaskType.Regular:
                    return IsMatch(text, "^(?:" + editMask + ")$");
                case MaskType.Simple:
                    return IsMatch(text, SimpleMaskToRegex(editMask));
                default:
                    return true;
            }
        }

        /// <summary>The text of a number: EditMask as its format when UseMaskAsDisplayFormat is set.</summary>
        internal string FormatNumber(IFormattable value)
        {
            if (maskType != MaskType.Numeric || !useMaskAsDisplayFormat || editMask.Length == 0)
            {
                return value.ToString(null, CultureInfo.CurrentCulture);
            }
            string text = value.ToString(editMask, CultureInfo.CurrentCulture);
            // Masks of optional digits ("####.##") write nothing for zero.
            return text.Length == 0 ? "0" : text;
        }

        // A mask taken from data may not be a valid expression: then it cannot refuse anything.
        private static bool IsMatch(string text, string pattern)
        {
            try
            {
                return Regex.IsMatch(text, pattern);
            }
            catch (ArgumentException)
            {
                return true;
            }
        }

        internal static bool TryParseNumber(string text, out decimal value)
        {
            string trimmed = text.Trim().Replace(" ", "").Replace("\u00a0", "");
            return decimal.TryParse(trimmed, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
                || decimal.TryParse(trimmed, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>The date format of the text: EditMask if it is one, else the short date pattern.</summary>
        internal string DateFormat
        {
            get { return maskType == MaskType.DateTimeAdvancingCaret && editMask.Length > 0 ? editMask : "d"; }
        }

        /// <summary>Parses a date; while typing (strict) only a text in the full format counts.</summary>
        internal bool TryParseDate(string text, bool strict, out DateTime value)
        {
            string trimmed = text.Trim();
            string pattern = DateFormat.Length == 1
                ? CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(DateFormat[0])[0]
                : DateFormat;
            if (DateTime.TryParseExact(trimmed, pattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out value))
            {
                return true;
            }
            return !strict && DateTime.TryParse(trimmed, CultureInfo.CurrentCulture, DateTimeStyles.None, out value);
        }

        // 0 digit, 9 optional digit, L letter, l optional letter, A letter or digit, a optional one,
        // \x the character x; any other character stands for itself.
        private static string SimpleMaskToRegex(string mask)
        {
            var pattern = new StringBuilder("^");
            for (int i = 0; i < mask.Length; i++)
            {
                char c = mask[i];
                switch (c)
                {
                    case '0': pattern.Append(@"\d"); break;
                    case '9': pattern.Append(@"\d?"); break;
                    case 'L': pattern.Append(@"\p{L}"); break;
                    case 'l': pattern.Append(@"\p{L}?"); break;
                    case 'A': pattern.Append(@"[\p{L}\d]"); break;
                    case 'a': pattern.Append(@"[\p{L}\d]?"); break;
                    case '\\':
                        if (i + 1 < mask.Length)
                        {
                            pattern.Append(Regex.Escape(mask[++i].ToString()));
                        }
                        break;
                    default: pattern.Append(Regex.Escape(c.ToString())); break;
                }
            }
            return pattern.Append('$').ToString();
        }
    }
}
