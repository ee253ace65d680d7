/*
 * Fills a two-sheet Excel template with one block per entry of listOnPrint and then hands Excel
 * back through ExcelHelper.ReleaseExcel. For each entry, Print finds the matching temporary
 * registration in TempRegistrationListBox. It writes vehicle data, the inspectorate name, the
 * operation date and the inspector's initials into a 40-row block on sheet 1. It writes the
 * registration number, split into parts, into a 38-row block on sheet 2. The Excel reference style
 * is saved before the workbook is built and put back before release, so those two steps must keep
 * their order.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Forms
{
    /// <summary>
    /// Представление модели для сведения по Группе Контрольного (временного) осмотра ТС
    /// </summary>
    public partial class CheckupTempRegistrationCarOperationOnGroupEditViewModel : AbstractOperationEditViewModel
        <CheckupTempRegistrationCarOperation, CheckupTempRegistrationCarOperationDAO, IEditView>
    {
        /// <summary>
        /// Reads listOnPrint, TempRegistrationListBox and Current from the rest of the partial
        /// class. An empty listOnPrint leaves the template unfilled but still restores the
        /// reference style and releases Excel.
        /// </summary>
        private void Print()
        {
            // Row stride between blocks on sheet 1. Block i starts its offsets at i*40, so for i =
            // 1 its rows run from 53 (40+13) to 65 (40+25).
            const int pageSize = 40;
            // Row stride between blocks on sheet 2. For i = 1 the registration number row is
            // 1*38+15 = 53.
            const int endIndex = 38;
            object app = null;
            object workBook = null;
            object workSheet2 = null;
            object workSheet = null;
            // Holds the application's reference style as read before the template is opened, so
            // the same value can be written back at the end.
            object oldReferenceStyle = null;

            app = ExcelHelper.OpenWorkbook();
            if (app != null)
                oldReferenceStyle = ((Application)app).ReferenceStyle;

            // When TemplatesType is "2" and no workbook comes back, the method returns here. In
            // that case it skips the style restore and ReleaseExcel below.
            workBook = ExcelHelper.GetXlc(PrintTypeConsts.PrintCertificateOnGroup, ref app, true);
            if (ClientOptionManager.TemplatesType == "2" && workBook == null)
                return;
            workSheet = ExcelHelper.GetSheet(workBook, 1);
            workSheet2 = ExcelHelper.GetSheet(workBook, 2);
            var i = 0;
            // i is both the index into listOnPrint and the block number used in every row offset.
            while (i < listOnPrint.Count)
            {
                // Single throws if no registration, or more than one, has this Id. Each printed
                // entry therefore needs exactly one match in the list box.
                var tempRegistrationView = TempRegistrationListBox.Single(x => x.TempRegistration.Id == listOnPrint[i].TempRegistrationOperation_Id).TempRegistration;
                // Shrinks rows 14 and 16 of each sheet 1 block to font size 1. It also bolds the
                // three sheet 2 cells that later receive the registration number parts. This
                // formatting is applied only when TemplatesType is not "2".
                if (ClientOptionManager.TemplatesType != "2")
                {
                    ((Worksheet)workSheet).Rows[i * pageSize + 14].Font.Size = 1;
                    ((Worksheet)workSheet).Rows[i * pageSize + 16].Font.Size = 1;
                    ((Worksheet)workSheet2).Cells[i * endIndex + 15, 9].Font.Bold = true;
                    ((Worksheet)workSheet2).Cells[i * endIndex + 15, 11].Font.Bold = true;
                    ((Worksheet)workSheet2).Cells[i * endIndex + 15, 13].Font.Bold = true;
                }
                // Merges adjacent column pairs across the 11–19 range on block row 13, where the
                // car name is written at column 11. Each call covers two neighbouring columns, and
                // consecutive pairs overlap by one column.
                ExcelHelper.MergeCells(workSheet, 11, i * pageSize + 13, 12, i*pageSize + 13, true);
                ExcelHelper.MergeCells(workSheet, 12, i * pageSize + 13, 13, i*pageSize + 13, true);
                ExcelHelper.MergeCells(workSheet, 13, i * pageSize + 13, 14, i*pageSize + 13, true);
                ExcelHelper.MergeCells(workSheet, 14, i * pageSize + 13, 15, i*pageSize + 13, true);
                ExcelHelper.MergeCells(workSheet, 15, i * pageSize + 13, 16, i*pageSize + 13, true);
                ExcelHelper.MergeCells(workSheet, 16, i * pageSize + 13, 17, i*pageSize + 13, true);
                ExcelHelper.MergeCells(workSheet, 17, i * pageSize + 13, 18, i*pageSize + 13, true);
                ExcelHelper.MergeCells(workSheet, 18, i * pageSize + 13, 19, i*pageSize + 13, true);
                // Pairs on row 15 cover columns 17–19, where the issue year is written.
                ExcelHelper.MergeCells(workSheet, 17, i * pageSize + 15, 18, i*pageSize + 15, true);
                ExcelHelper.MergeCells(workSheet, 18, i * pageSize + 15, 19, i*pageSize + 15, true);

                // Rows 17 and 19 get the same pairwise merges over columns 10–19 for the two
                // numbers written at column 10.
                ExcelHelper.MergeCells(workSheet, 10, i * pageSize + 17, 11, i*pageSize + 17, true);
                ExcelHelper.MergeCells(workSheet, 11, i * pageSize + 17, 12, i*pageSize + 17, true);
                ExcelHelper.MergeCells(workSheet, 12, i * pageSize + 17, 13, i*pageSize + 17, true);
                ExcelHelper.MergeCells(workSheet, 13, i * pageSize + 17, 14, i*pageSize + 17, true);
                ExcelHelper.MergeCells(workSheet, 14, i * pageSize + 17, 15, i*pageSize + 17, true);
                ExcelHelper.MergeCells(workSheet, 15, i * pageSize + 17, 16, i*pageSize + 17, true);
                ExcelHelper.MergeCells(workSheet, 16, i * pageSize + 17, 17, i*pageSize + 17, true);
                ExcelHelper.MergeCells(workSheet, 17, i * pageSize + 17, 18, i*pageSize + 17, true);
                ExcelHelper.MergeCells(workSheet, 18, i * pageSize + 17, 19, i*pageSize + 17, true);

                ExcelHelper.MergeCells(workSheet, 10, i * pageSize + 19, 11, i*pageSize + 19, true);
                ExcelHelper.MergeCells(workSheet, 11, i * pageSize + 19, 12, i*pageSize + 19, true);
                ExcelHelper.MergeCells(workSheet, 12, i * pageSize + 19, 13, i*pageSize + 19, true);
                ExcelHelper.MergeCells(workSheet, 13, i * pageSize + 19, 14, i*pageSize + 19, true);
                ExcelHelper.MergeCells(workSheet, 14, i * pageSize + 19, 15, i*pageSize + 19, true);
                ExcelHelper.MergeCells(workSheet, 15, i * pageSize + 19, 16, i*pageSize + 19, true);
                ExcelHelper.MergeCells(workSheet, 16, i * pageSize + 19, 17, i*pageSize + 19, true);
                ExcelHelper.MergeCells(workSheet, 17, i * pageSize + 19, 18, i*pageSize + 19, true);
                ExcelHelper.MergeCells(workSheet, 18, i * pageSize + 19, 19, i*pageSize + 19, true);

                // Row 20 is merged from column 15 and row 21 from column 10. These match where the
                // two parts of the inspectorate name are written.
                ExcelHelper.MergeCells(workSheet, 15, i * pageSize + 20, 16, i*pageSize + 20, true);
                ExcelHelper.MergeCells(workSheet, 16, i * pageSize + 20, 17, i*pageSize + 20, true);
                ExcelHelper.MergeCells(workSheet, 17, i * pageSize + 20, 18, i*pageSize + 20, true);
                ExcelHelper.MergeCells(workSheet, 18, i * pageSize + 20, 19, i*pageSize + 20, true);
                ExcelHelper.MergeCells(workSheet, 10, i * pageSize + 21, 11, i*pageSize + 21, true);
                ExcelHelper.MergeCells(workSheet, 11, i * pageSize + 21, 12, i*pageSize + 21, true);
                ExcelHelper.MergeCells(workSheet, 12, i * pageSize + 21, 13, i*pageSize + 21, true);
                ExcelHelper.MergeCells(workSheet, 13, i * pageSize + 21, 14, i*pageSize + 21, true);
                ExcelHelper.MergeCells(workSheet, 14, i * pageSize + 21, 15, i*pageSize + 21, true);
                ExcelHelper.MergeCells(workSheet, 15, i * pageSize + 21, 16, i*pageSize + 21, true);
                ExcelHelper.MergeCells(workSheet, 16, i * pageSize + 21, 17, i*pageSize + 21, true);
                ExcelHelper.MergeCells(workSheet, 17, i * pageSize + 21, 18, i*pageSize + 21, true);
                ExcelHelper.MergeCells(workSheet, 18, i * pageSize + 21, 19, i*pageSize + 21, true);

                // Only the day and month cells on row 23 are merged; the year cell at column 19 is
                // not.
                ExcelHelper.MergeCells(workSheet, 13, i * pageSize + 23, 14, i*pageSize + 23, true);
                ExcelHelper.MergeCells(workSheet, 16, i * pageSize + 23, 17, i*pageSize + 23, true);

                // Row 25 holds the inspector's initials starting at column 12.
                ExcelHelper.MergeCells(workSheet, 12, i * pageSize + 25, 13, i*pageSize + 25, true);
                ExcelHelper.MergeCells(workSheet, 13, i * pageSize + 25, 14, i*pageSize + 25, true);
                ExcelHelper.MergeCells(workSheet, 14, i * pageSize + 25, 15, i*pageSize + 25, true);
                ExcelHelper.MergeCells(workSheet, 15, i * pageSize + 25, 16, i*pageSize + 25, true);
                ExcelHelper.MergeCells(workSheet, 16, i * pageSize + 25, 17, i*pageSize + 25, true);
                ExcelHelper.MergeCells(workSheet, 17, i * pageSize + 25, 18, i*pageSize + 25, true);
                ExcelHelper.MergeCells(workSheet, 18, i * pageSize + 25, 19, i*pageSize + 25, true);

                ExcelHelper.SetCell(workSheet, i*pageSize + 13, 11, tempRegistrationView.CarName);
                ExcelHelper.SetCell(workSheet, i*pageSize + 15, 9, tempRegistrationView.Mark);
                // ToString on IssueYear writes the year as text rather than as a value Excel may
                // reformat.
                ExcelHelper.SetCell(workSheet, i*pageSize + 15, 17, tempRegistrationView.IssueYear.ToString());
                // When the number text equals the literal shown, a single space is written
                // instead, so the cell is overwritten with a blank. The engine number below
                // follows the same rule.
                if (tempRegistrationView.WorkNumberText != "Номер отсутствует")
                    ExcelHelper.SetCell(workSheet, i*pageSize + 17, 10, tempRegistrationView.WorkNumberText);
                else
                    ExcelHelper.SetCell(workSheet, i*pageSize + 17, 10, " ");
                if (tempRegistrationView.EngineNumberText != "Номер отсутствует") 
                    ExcelHelper.SetCell(workSheet, i*pageSize + 19, 10, tempRegistrationView.EngineNumberText);
                else
                    ExcelHelper.SetCell(workSheet, i*pageSize + 19, 10, " ");
                // The inspectorate's long print name is split by the two ReportHelper calls, both
                // given the limit 15. The first part goes to row 20, column 15, and the rest to
                // row 21, column 10. Each helper is called twice, once for the test and once for
                // the value. An empty part becomes a single space.
                ExcelHelper.SetCell(workSheet, i*pageSize + 20, 15,
                                    !string.IsNullOrEmpty(
                                        ReportHelper.GetFirstTillWhitespace(Current.Inspectorate.LongPrintName, 15))
                                        ? ReportHelper.GetFirstTillWhitespace(Current.Inspectorate.LongPrintName, 15)
                                        : " ");
                ExcelHelper.SetCell(workSheet, i*pageSize + 21, 10,
                                    !string.IsNullOrEmpty(
                                        ReportHelper.GetRestFromWhitespace(Current.Inspectorate.LongPrintName, 15, 0))
                                        ? ReportHelper.GetRestFromWhitespace(Current.Inspectorate.LongPrintName, 15, 0)
                                        : " ");
                // Day as two digits, so the 5th is written as "05". OperationDate.Value below
                // throws if the date is null.
                ExcelHelper.SetCell(workSheet, i*pageSize + 23, 13, string.Format("{0:dd}", listOnPrint[i].OperationDate));
                ExcelHelper.SetCell(workSheet, i*pageSize + 23, 16,
                                    StringMonth.GetStringMonth(listOnPrint[i].OperationDate.Value.Month));
                // Year is written as its last two digits only.
                ExcelHelper.SetCell(workSheet, i*pageSize + 23, 19, string.Format("{0:yy}", listOnPrint[i].OperationDate));
                ExcelHelper.SetCell(workSheet, i*pageSize + 25, 12, Current.Inspector.InitialsName);

                // Numbers of 10 or more characters are split by position. Characters 0–3 go to
                // column 9, 5–6 to column 11, and 8–9 (plus 10 when the length is exactly 11) to
                // column 13. For "0123x45x67" that gives "0123", "45" and "67", and the characters
                // at 4 and 7 are dropped.
                if (!string.IsNullOrEmpty(tempRegistrationView.GRZNumber) &&
                    tempRegistrationView.GRZNumber.Length >= 10)
                {
                    // The "{0:0000}" format has no effect on a string argument; the four
                    // characters are written as they are.
                    ExcelHelper.SetCell(workSheet2, i * endIndex + 15, 9,
                                        string.Format("{0:0000}",
                                                      tempRegistrationView.GRZNumber.Substring(0, 4).ToString()));
                    ExcelHelper.SetCell(workSheet2, i * endIndex + 15, 11,
                                        string.Format("{0}{1}", tempRegistrationView.GRZNumber[5],
                                                      tempRegistrationView.GRZNumber[6]));
                    // Count() from System.Linq counts characters. A number longer than 11
                    // characters loses everything from index 10 onward.
                    ExcelHelper.SetCell(workSheet2, i * endIndex + 15, 13,
                                        string.Format("{0}{1}{2}", tempRegistrationView.GRZNumber[8],
                                                      tempRegistrationView.GRZNumber[9]
                                                      ,
                                                      tempRegistrationView.GRZNumber.Count() == 11 ? tempRegistrationView.GRZNumber[10].ToString() : ""));
                }
                else
                {
                    // Shorter numbers are written whole into column 9, and null or empty numbers
                    // are written as an empty string.
                    ExcelHelper.SetCell(workSheet2, i * endIndex + 15, 9,
                                        !string.IsNullOrEmpty(tempRegistrationView.GRZNumber)
                                            ? tempRegistrationView.GRZNumber
                                            : "");
                }
                i++;
            }
            // The reference style is restored only if the application was obtained at the start,
            // and it must happen while app is still live, before ReleaseExcel.
            if (oldReferenceStyle != null)
                ((Application)app).ReferenceStyle = (XlReferenceStyle)oldReferenceStyle;
            ExcelHelper.ReleaseExcel(app, workBook);
        }
    }
}
