/*
 * Fills a Word template for a region 24 declaration that covers several cars. The person's fields
 * go into named placeholders, and each car gets one row in table 1. The signing date goes into
 * four sets of placeholders, and a count is taken from the page total. All WordHelper calls share
 * the same oBook and oDoc pairing. The order is fixed: open the workbook and get the template
 * first, and ReleaseWord last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    public partial class CarDataControlPrinter
    {
        /// <summary>
        /// Печать 024 на несколько авто
        /// </summary>
        public static void PrintDeclarationOnMoreCar24Region(List<CarView> listCarView, PersonView person, List<CheckupOperationView> listOperationView, string templatesType)
        {
            Object oBook;
            Object oDoc;
            //открываем пустой excel шаблон
            oBook = WordHelper.OpenWorkbook();
            //получим шаблон
            oDoc = WordHelper.GetDoc(PrintTypeConsts.PrintCheckupForMoreCar24Region, ref oBook, null, true);
            // If templatesType is "2" and no template was loaded, the method throws when
            // WordHelper.IsService is set and otherwise returns without printing.
            if (templatesType == "2" && oDoc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }
            //шаблоны
            WordHelper.SetTemplate(oDoc, oBook, "PERSONNAME1", person.Name);
            // Empty values in this method are written as a single space rather than an empty
            // string.
            WordHelper.SetTemplate(oDoc, oBook, "PHONENUMBER", (!string.IsNullOrWhiteSpace(person.PhoneNumber) ? person.PhoneNumber : " "));
            // Gives the empowered full name, followed by ", " and the identity document text when
            // that text is present, for example "Name, passport text".
            WordHelper.SetTemplate(oDoc, oBook, "EMPOWEREDDOCUMENT", (!string.IsNullOrWhiteSpace(person.EmpoweredFullName)
                ? person.EmpoweredFullName + (!string.IsNullOrWhiteSpace(person.EmpoweredIdentityDocumentText) ? ", " + person.EmpoweredIdentityDocumentText : " ")
                : " "));
            // The place is taken from the person's address through
            // ReportHelper.GetFirstTillWhitespace with a limit of 20.
            WordHelper.SetTemplate(oDoc, oBook, "PLACE", ReportHelper.GetFirstTillWhitespace(person.Address, 20));
            //таблица
            int rowIndex = 3;
            // Rows start at 3. For i = 0 and 1, rows 3 and 4 are filled without adding anything.
            // From i = 2 (row 5) on, one row is added to table 1 before each car is written.
            for (int i = 0; i < listCarView.Count; i++)
            {
                //добавление строки
                if (rowIndex + i > 4)
                    WordHelper.AddRowTable(oDoc, 1, null);
                CarView carView = listCarView[i];
                //Перечень транспортных средств
                WordHelper.SetCell(oDoc, 1, rowIndex + i, 1, (i + 1).ToString(), -1f);
                WordHelper.SetCell(oDoc, 1, rowIndex + i, 2, (!string.IsNullOrWhiteSpace(carView.CarNameAndMark) ? carView.CarNameAndMark : " "), -1f);
                WordHelper.SetCell(oDoc, 1, rowIndex + i, 3, (carView.IssueYear == null ? " " : carView.IssueYear.ToString()), -1f);
                WordHelper.SetCell(oDoc, 1, rowIndex + i, 4, (!string.IsNullOrEmpty(carView.GrzSerieNumber) ? carView.GrzSerieNumber : " "), -1f);
                WordHelper.SetCell(oDoc, 1, rowIndex + i, 5, (!string.IsNullOrWhiteSpace(carView.Color) ? carView.Color : " "), -1f);
                WordHelper.SetCell(oDoc, 1, rowIndex + i, 6, (!string.IsNullOrWhiteSpace(carView.WorkNumberText) ? carView.WorkNumberText : " "), -1f);
                WordHelper.SetCell(oDoc, 1, rowIndex + i, 7, (!string.IsNullOrWhiteSpace(carView.EngineNumberText) ? carView.EngineNumberText : " "), -1f);
                // The SVR column uses IssuedSvr first, then DiscardSvr, then a space.
                WordHelper.SetCell(oDoc, 1, rowIndex + i, 8, (!string.IsNullOrWhiteSpace(carView.IssuedSvr) ? carView.IssuedSvr : !string.IsNullOrWhiteSpace(carView.DiscardSvr) ? carView.DiscardSvr : " "), -1f);
                // Column 9 repeats the same person certificate on every car row.
                WordHelper.SetCell(oDoc, 1, rowIndex + i, 9, (!string.IsNullOrWhiteSpace(person.CertificateSerieNumber) ? person.CertificateSerieNumber : " "), -1f);
                string checkupSerieNumber = null;
                if (carView.CheckupId.HasValue)
                {
                    // listOperationView must contain an operation whose Id equals the car's
                    // CheckupId, because co is used without a null check.
                    CheckupOperationView co = listOperationView.FirstOrDefault(x => x.Id == carView.CheckupId);
                    // Precedence runs from the operation's SerieNumber, to its ActSerieNumber, to
                    // the car's CheckupNumberOfAct, to a space.
                    checkupSerieNumber = !string.IsNullOrWhiteSpace(co.SerieNumber)
                        ? co.SerieNumber
                        : !string.IsNullOrWhiteSpace(co.ActSerieNumber)
                            ? co.ActSerieNumber
                            : !string.IsNullOrWhiteSpace(carView.CheckupNumberOfAct) ? carView.CheckupNumberOfAct : " ";
                }
                else
                {
                    // A car without a CheckupId falls back to CheckupNumberOfAct or a space.
                    checkupSerieNumber = !string.IsNullOrWhiteSpace(carView.CheckupNumberOfAct) ? carView.CheckupNumberOfAct : " ";
                }
                WordHelper.SetCell(oDoc, 1, rowIndex + i, 10, checkupSerieNumber, -1f);
            }
            // число, месяц год Дата подписи заявления
            DateTime dt1 = DateTime.Now;
            string day = string.Format("{0:dd}", dt1);
            string year = string.Format("{0:yyyy}", dt1);
            // A null month string is replaced with "", so the placeholder is still set.
            string month = StringMonth.GetStringMonth(dt1) ?? "";
            // The same date is written to four placeholder sets. Keys are passed with their exact
            // casing, such as MONTH2 and DAY3.
            WordHelper.SetTemplate(oDoc, oBook, "Day1", day);
            WordHelper.SetTemplate(oDoc, oBook, "Month1", month);
            WordHelper.SetTemplate(oDoc, oBook, "Year1", year);
            WordHelper.SetTemplate(oDoc, oBook, "Day2", day);
            WordHelper.SetTemplate(oDoc, oBook, "MONTH2", month);
            WordHelper.SetTemplate(oDoc, oBook, "Year2", year);
            WordHelper.SetTemplate(oDoc, oBook, "DAY3", day);
            WordHelper.SetTemplate(oDoc, oBook, "Month3", month);
            WordHelper.SetTemplate(oDoc, oBook, "Year3", year);
            WordHelper.SetTemplate(oDoc, oBook, "Day4", day);
            WordHelper.SetTemplate(oDoc, oBook, "Month4", month);
            WordHelper.SetTemplate(oDoc, oBook, "Year4", year);
            // This is read after the table is filled, so any added rows are counted: 3 pages give
            // "2".
            WordHelper.SetTemplate(oDoc, oBook, "CARCOUNT", (WordHelper.GetPageCount(oDoc) - 1).ToString());
            WordHelper.ReleaseWord(oBook, oDoc);
        }

        /// <summary>
        /// Declares a parameterless void delegate type nested in the class.
        /// </summary>
        public delegate void ShowErrorMessage();
    }
}
