/*
 * Checks the text rules the report helpers apply to blanks: where long values split, how a Word
 * template field is cut or wrapped, how dates are written in words, and when an address loses its
 * commas or district.
 */
using System;
using IS.DaldeNia.BLL.Common.Parsers;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The helpers' rules that the blanks rely on.</summary>
    public class PrintRuleTests
    {
        [Fact]
        public void LongTexts_SplitAtTheLastWhitespaceWithinTheLength()
        {
            // With length 10, the text splits at the last space within the first ten characters;
            // the first two words take eleven, so only the first word stays, and the rest starts
            // after that space.
            Assert.Equal("Иванов", ReportHelper.GetFirstTillWhitespace("Иванов Иван Иванович", 10));
            Assert.Equal("Иван Иванович", ReportHelper.GetRestFromWhitespace("Иванов Иван Иванович", 10));
            Assert.Equal("Иванов Иван Иванович", ReportHelper.GetFirstTillWhitespace("Иванов Иван Иванович", 60));
            // When the whole text fits, the rest is empty.
            Assert.Equal("", ReportHelper.GetRestFromWhitespace("Иванов Иван Иванович", 60));
            Assert.Equal("Иванов", ReportHelper.GetFirstTillWhitespace("Иванов Иван Иванович"));
            // A single word longer than the length is returned whole rather than cut.
            Assert.Equal("ОченьДлинноеСлово", ReportHelper.GetFirstTillWhitespace("ОченьДлинноеСлово", 5));
        }

        [Fact]
        public void FieldLengths_CutTheValueUnlessItWraps()
        {
            var word = WordHelper.OpenWorkbook();
            var doc = WordHelper.GetDoc(IS.DaldeNia.Core.Data.Consts.PrintTypeConsts.PrintSRV, ref word);
            // With length 5 the colour is cut to its first five letters, while the mark, asked to
            // wrap, stays whole.
            doc.SetTemplate(word, "COLOR", "СВЕТЛО-ЗЕЛЕНЫЙ", 5);
            doc.SetTemplate(word, "MARK", "БЕЛАРУС-82.1", 5, -1f, true);
            var text = ((Microsoft.Office.Interop.Word.Document)doc).Content.Text;
            // Word ends paragraphs with carriage returns; removing them leaves the cut colour
            // followed by a line break.
            Assert.Contains("Цвет: СВЕТЛ\n", text.Replace("\r", ""));
            Assert.Contains("Марка: БЕЛАРУС-82.1", text);
        }

        [Fact]
        public void DatesAndMonths_AreWrittenInWords()
        {
            Assert.Equal("января", StringMonth.GetStringMonth(1));
            Assert.Equal("декабря", DateHelper.GetStringMonth(new DateTime(2026, 12, 1)));
            // The day goes between guillemets and the month is written as a word, as in the two
            // asserts above.
            Assert.Equal("« 5 » марта 2026 г.", DateHelper.GetFormatStringDate(new DateTime(2026, 3, 5)));
            Assert.Equal("05.03.2026", DateHelper.GetDate(new DateTime(2026, 3, 5)));
            // A null date gives an empty string.
            Assert.Equal("", DateHelper.GetDate(null));
        }

        [Fact]
        public void Addresses_LoseCommasAndDistrictsOnlyWhenAsked()
        {
            // With true, every comma goes, doubled and trailing ones included, and single spaces
            // remain; with false, the text is unchanged.
            Assert.Equal("101000 г. Тестов ул. Ленина", StringParserAdapter.RemoveCommas("101000,, г. Тестов, ул. Ленина,", true));
            Assert.Equal("a, b", StringParserAdapter.RemoveCommas("a, b", false));
            // With true, only the part holding the district abbreviation is dropped, together with
            // its comma.
            Assert.Equal("123, Обл, г. X", ReportHelper.RemoveDistrictFromAddress("123, Обл, Октябрьский р-н, г. X", true));
            Assert.Equal("123, Октябрьский район", ReportHelper.RemoveDistrictFromAddress("123, Октябрьский район", false));
        }
    }
}
