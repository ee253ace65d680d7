/*
 * Builds a three-sheet Excel report from a template for a date range. Three parallel lists come
 * from CarReportDAO.ReportKCH1Consolidated with different flag combinations, and one loop turns
 * them into per-row object arrays. The arrays are written as blocks starting at row 10, leftover
 * template rows are deleted, and a totals row is written right after the data. Finally the
 * workbook's reference style is restored and, in unattended mode, the file is saved under
 * ScheduledReports. The Excel application and workbook objects are shared across try and finally,
 * and list.Count fixes every row position, so the calls must keep the order template, fill,
 * delete, totals.
 */
using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using Excel = Microsoft.Office.Interop.Excel;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.IO;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.Common;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public static partial class CarReportManager
    {
        #region Вариант 2
        /// <summary>
        /// Fills the KCH1 consolidated variant 2 template for beginDate..endDate and reports back
        /// through two out parameters: errorText gets the exception message on failure, and
        /// resultFileName gets the saved path when showResult is false. A template load failure
        /// with templatesType "2" either throws (service mode, which ends up in errorText) or
        /// returns quietly with both outputs empty.
        /// </summary>
        public static void PrintReportKCH1ConsolidatedVar2(DateTime? beginDate, DateTime? endDate, string templatesType
            , out string resultFileName, out string errorText, bool showResult = true)
        {
            // Declared outside the try so the finally block can still pass them to ReleaseExcel
            // after an exception or an early return.
            object excel = null;
            object wb = null;
            // Both out parameters are set before anything can throw or return, so callers always
            // get a non-null string even on the early-return path.
            resultFileName = "";
            errorText = "";
            try
            {
                // Worksheet handles for sheets 1 to 3 of the template; all three are filled in
                // parallel from the same loop.
                object ws = null;
                object ws2 = null;
                object ws3 = null;
                // Nullable so the restore near the end only runs when an Excel application was
                // actually obtained and its style was read.
                Excel.XlReferenceStyle? currentReferenceStyle = null;

                // The application is opened first so its current reference style can be captured
                // before the template is loaded.
                excel = ExcelHelper.OpenWorkbook();

                // Saved here and written back after all cells are filled, so the user's setting is
                // the same after the report as before it.
                if (excel != null)
                    currentReferenceStyle = ((Excel.Application)excel).ReferenceStyle;

                // excel is passed by ref, so this call may replace the application object; later
                // code uses whatever instance it leaves there.
                wb = ExcelHelper.GetXlc(ReportTemplateConsts.ReportKCH1ConsolidatedVar2, ref excel, true);

                // Only templatesType "2" is checked for a missing template. In service mode the
                // exception is caught below and becomes errorText; otherwise the method returns
                // with errorText empty, and the finally block still runs.
                if (templatesType == "2" && wb == null)
                {
                    if (ExcelHelper.IsService)
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    else
                        return;
                }

                // Sheet positions are fixed by the template: sheet 1 gets the wide per-measure
                // blocks, sheets 2 and 3 the narrower ones.
                ws = ExcelHelper.GetSheet(wb, 1);
                ws2 = ExcelHelper.GetSheet(wb, 2);
                ws3 = ExcelHelper.GetSheet(wb, 3);

                // Three queries differ only in which of the first two boolean flags is set, and
                // each uses its own UnitOfWork. The loop below reads all three with the same index
                // i, so they must have the same length and row order; a shorter second or third
                // list throws ArgumentOutOfRangeException, which ends up in errorText.
                var list = new CarReportDAO(new UnitOfWork(false)).ReportKCH1Consolidated(beginDate, endDate, false, false, false);
                var listVarRC = new CarReportDAO(new UnitOfWork(false)).ReportKCH1Consolidated(beginDate, endDate, true, false, false);
                var listVarRised = new CarReportDAO(new UnitOfWork(false)).ReportKCH1Consolidated(beginDate, endDate, false, true, false);

                // Rows 2 and 3 of column 1 carry the subtitle and the period on each sheet. A null
                // date formats as an empty string, so the line still prints with a gap.
                ExcelHelper.SetCell(ws, 2, 1, "о результатах технического осмотра");
                ExcelHelper.SetCell(ws, 3, 1, string.Format("за период с {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", beginDate, endDate));

                ExcelHelper.SetCell(ws2, 2, 1, "о результатах технического осмотра");
                ExcelHelper.SetCell(ws2, 3, 1, string.Format("за период с {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", beginDate, endDate));

                ExcelHelper.SetCell(ws3, 2, 1, "о результатах технического осмотра");
                ExcelHelper.SetCell(ws3, 3, 1, string.Format("за период с {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", beginDate, endDate));

                // Every array has list.Count rows, and its column count must match the column span
                // given to the matching SetCellValues call. data holds the label pair for sheet 1:
                // a code or running number, then a name.
                object[,] data = new object[list.Count, 2];

                // data3 to data20 are eighteen four-column blocks for sheet 1: value from the
                // first list, from the second, from the third, and the first minus the other two.
                object[,] data3 = new object[list.Count, 4];
                object[,] data4 = new object[list.Count, 4];
                object[,] data5 = new object[list.Count, 4];
                object[,] data6 = new object[list.Count, 4];
                object[,] data7 = new object[list.Count, 4];
                object[,] data8 = new object[list.Count, 4];
                object[,] data9 = new object[list.Count, 4];
                object[,] data10 = new object[list.Count, 4];
                object[,] data11 = new object[list.Count, 4];
                object[,] data12 = new object[list.Count, 4];
                object[,] data13 = new object[list.Count, 4];
                object[,] data14 = new object[list.Count, 4];
                object[,] data15 = new object[list.Count, 4];
                object[,] data16 = new object[list.Count, 4];
                object[,] data17 = new object[list.Count, 4];
                object[,] data18 = new object[list.Count, 4];
                object[,] data19 = new object[list.Count, 4];
                object[,] data20 = new object[list.Count, 4];
                // data22 and data27 repeat the label pair for sheets 2 and 3.
                object[,] data22 = new object[list.Count, 2];

                // Two-column blocks for sheet 2: second-list value, then third-list value.
                object[,] data23 = new object[list.Count, 2];
                object[,] data24 = new object[list.Count, 2];
                object[,] data25 = new object[list.Count, 2];
                object[,] data26 = new object[list.Count, 2];
                object[,] data27 = new object[list.Count, 2];

                // Three-column blocks for sheet 3: the sum of the second and third list values,
                // then each of the two.
                object[,] data28 = new object[list.Count, 3];
                object[,] data29 = new object[list.Count, 3];
                object[,] data30 = new object[list.Count, 3];
                object[,] data31 = new object[list.Count, 3];


                // Running number for rows under a TempNumber 0 row. It restarts at each such row,
                // so TempNumber values 0, 5, 5, 0, 5 label as code, 1, 2, code, 1.
                int counter = 0;
                for (var i = 0; i < list.Count; i++)
                {
                    var item = list[i];
                    var itemVarRC = listVarRC[i];
                    var itemVarRised = listVarRised[i];

                    // Any nonzero TempNumber counts as a numbered row; only the zero test matters
                    // here.
                    if (item.TempNumber == 0)
                        counter = 0;

                    // The cell gets either the inspectorate code or an int, which works because
                    // the array is object-typed. A TempNumber 0 row shows the inspectorate; other
                    // rows show the person.
                    data[i, 0] = item.TempNumber == 0 ? item.InspectorateCode : ++counter;
                    data[i, 1] = item.TempNumber == 0 ? item.InspectorateName : item.PersonName;

                    // Copies data[i, 0] instead of incrementing the counter again, which would
                    // make sheets 2 and 3 skip numbers.
                    data22[i, 0] = data[i, 0];
                    data22[i, 1] = item.TempNumber == 0 ? item.InspectorateName : item.PersonName;

                    data27[i, 0] = data[i, 0];
                    data27[i, 1] = item.TempNumber == 0 ? item.InspectorateName : item.PersonName;

                    // The fourth column is what is left of the first list's value after taking out
                    // the other two, for example 10 - 3 - 2 = 5. It goes negative if the second
                    // and third values add up to more than the first.
                    data3[i, 0] = item.Row11;
                    data3[i, 1] = itemVarRC.Row11;
                    data3[i, 2] = itemVarRised.Row11;
                    data3[i, 3] = item.Row11 - itemVarRC.Row11 - itemVarRised.Row11;

                    data4[i, 0] = item.RowSam1;
                    data4[i, 1] = itemVarRC.RowSam1;
                    data4[i, 2] = itemVarRised.RowSam1;
                    data4[i, 3] = item.RowSam1 - itemVarRC.RowSam1 - itemVarRised.RowSam1;

                    data5[i, 0] = item.Row21;
                    data5[i, 1] = itemVarRC.Row21;
                    data5[i, 2] = itemVarRised.Row21;
                    data5[i, 3] = item.Row21 - itemVarRC.Row21 - itemVarRised.Row21;

                    data6[i, 0] = item.Row31;
                    data6[i, 1] = itemVarRC.Row31;
                    data6[i, 2] = itemVarRised.Row31;
                    data6[i, 3] = item.Row31 - itemVarRC.Row31 - itemVarRised.Row31;

                    data7[i, 0] = item.Row41;
                    data7[i, 1] = itemVarRC.Row41;
                    data7[i, 2] = itemVarRised.Row41;
                    data7[i, 3] = item.Row41 - itemVarRC.Row41 - itemVarRised.Row41;

                    // Row81 sits between Row41 and Row51 because the blocks follow the template's
                    // column order, not the numeric suffixes. data8 lands in columns 23 to 26.
                    data8[i, 0] = item.Row81;
                    data8[i, 1] = itemVarRC.Row81;
                    data8[i, 2] = itemVarRised.Row81;
                    data8[i, 3] = item.Row81 - itemVarRC.Row81 - itemVarRised.Row81;

                    data9[i, 0] = item.Row51;
                    data9[i, 1] = itemVarRC.Row51;
                    data9[i, 2] = itemVarRised.Row51;
                    data9[i, 3] = item.Row51 - itemVarRC.Row51 - itemVarRised.Row51;

                    data10[i, 0] = item.Row61;
                    data10[i, 1] = itemVarRC.Row61;
                    data10[i, 2] = itemVarRised.Row61;
                    data10[i, 3] = item.Row61 - itemVarRC.Row61 - itemVarRised.Row61;

                    data11[i, 0] = item.Row71;
                    data11[i, 1] = itemVarRC.Row71;
                    data11[i, 2] = itemVarRised.Row71;
                    data11[i, 3] = item.Row71 - itemVarRC.Row71 - itemVarRised.Row71;

                    // From here the blocks use the fields ending in 2. They follow the same order
                    // as the first group, so data12 to data20 fill columns 39 to 74.
                    data12[i, 0] = item.Row12;
                    data12[i, 1] = itemVarRC.Row12;
                    data12[i, 2] = itemVarRised.Row12;
                    data12[i, 3] = item.Row12 - itemVarRC.Row12 - itemVarRised.Row12;

                    data13[i, 0] = item.RowSam2;
                    data13[i, 1] = itemVarRC.RowSam2;
                    data13[i, 2] = itemVarRised.RowSam2;
                    data13[i, 3] = item.RowSam2 - itemVarRC.RowSam2 - itemVarRised.RowSam2;

                    data14[i, 0] = item.Row22;
                    data14[i, 1] = itemVarRC.Row22;
                    data14[i, 2] = itemVarRised.Row22;
                    data14[i, 3] = item.Row22 - itemVarRC.Row22 - itemVarRised.Row22;

                    data15[i, 0] = item.Row32;
                    data15[i, 1] = itemVarRC.Row32;
                    data15[i, 2] = itemVarRised.Row32;
                    data15[i, 3] = item.Row32 - itemVarRC.Row32 - itemVarRised.Row32;

                    data16[i, 0] = item.Row42;
                    data16[i, 1] = itemVarRC.Row42;
                    data16[i, 2] = itemVarRised.Row42;
                    data16[i, 3] = item.Row42 - itemVarRC.Row42 - itemVarRised.Row42;

                    data17[i, 0] = item.Row82;
                    data17[i, 1] = itemVarRC.Row82;
                    data17[i, 2] = itemVarRised.Row82;
                    data17[i, 3] = item.Row82 - itemVarRC.Row82 - itemVarRised.Row82;

                    data18[i, 0] = item.Row52;
                    data18[i, 1] = itemVarRC.Row52;
                    data18[i, 2] = itemVarRised.Row52;
                    data18[i, 3] = item.Row52 - itemVarRC.Row52 - itemVarRised.Row52;

                    data19[i, 0] = item.Row62;
                    data19[i, 1] = itemVarRC.Row62;
                    data19[i, 2] = itemVarRised.Row62;
                    data19[i, 3] = item.Row62 - itemVarRC.Row62 - itemVarRised.Row62;

                    data20[i, 0] = item.Row72;
                    data20[i, 1] = itemVarRC.Row72;
                    data20[i, 2] = itemVarRised.Row72;
                    data20[i, 3] = item.Row72 - itemVarRC.Row72 - itemVarRised.Row72;

                    // Sheet 2 uses only the second and third lists, for Row21, Row51, Row22 and
                    // Row52. The first list and the remainder never appear there.
                    data23[i, 0] = itemVarRC.Row21;
                    data23[i, 1] = itemVarRised.Row21;

                    data24[i, 0] = itemVarRC.Row51;
                    data24[i, 1] = itemVarRised.Row51;

                    data25[i, 0] = itemVarRC.Row22;
                    data25[i, 1] = itemVarRised.Row22;

                    data26[i, 0] = itemVarRC.Row52;
                    data26[i, 1] = itemVarRised.Row52;

                    // Sheet 3 leads each block with the sum of the two parts, for example 4 + 1 =
                    // 5, followed by 4 and 1.
                    data28[i, 0] = itemVarRC.Row21 + itemVarRised.Row21;
                    data28[i, 1] = itemVarRC.Row21;
                    data28[i, 2] = itemVarRised.Row21;

                    data29[i, 0] = itemVarRC.Row51 + itemVarRised.Row51;
                    data29[i, 1] = itemVarRC.Row51;
                    data29[i, 2] = itemVarRised.Row51;

                    // Row23 and Row53 are read only for sheet 3; sheet 1 has no blocks for them.
                    data30[i, 0] = itemVarRC.Row23 + itemVarRised.Row23;
                    data30[i, 1] = itemVarRC.Row23;
                    data30[i, 2] = itemVarRised.Row23;

                    data31[i, 0] = itemVarRC.Row53 + itemVarRised.Row53;
                    data31[i, 1] = itemVarRC.Row53;
                    data31[i, 2] = itemVarRised.Row53;
                }

                // Every block starts at row 10 and ends at list.Count + 9; with 25 rows that is
                // rows 10 to 34. Sheet-1 blocks start at column 3 + 4k, so data20 (k = 17) covers
                // columns 71 to 74.
                ExcelHelper.SetCellValues(ws, 10, 1, list.Count + 10 - 1, 2, data);
                ExcelHelper.SetCellValues(ws, 10, 3, list.Count + 10 - 1, 6, data3);
                ExcelHelper.SetCellValues(ws, 10, 7, list.Count + 10 - 1, 10, data4);
                ExcelHelper.SetCellValues(ws, 10, 11, list.Count + 10 - 1, 14, data5);
                ExcelHelper.SetCellValues(ws, 10, 15, list.Count + 10 - 1, 18, data6);
                ExcelHelper.SetCellValues(ws, 10, 19, list.Count + 10 - 1, 22, data7);
                ExcelHelper.SetCellValues(ws, 10, 23, list.Count + 10 - 1, 26, data8);
                ExcelHelper.SetCellValues(ws, 10, 27, list.Count + 10 - 1, 30, data9);
                ExcelHelper.SetCellValues(ws, 10, 31, list.Count + 10 - 1, 34, data10);
                ExcelHelper.SetCellValues(ws, 10, 35, list.Count + 10 - 1, 38, data11);
                ExcelHelper.SetCellValues(ws, 10, 39, list.Count + 10 - 1, 42, data12);
                ExcelHelper.SetCellValues(ws, 10, 43, list.Count + 10 - 1, 46, data13);
                ExcelHelper.SetCellValues(ws, 10, 47, list.Count + 10 - 1, 50, data14);
                ExcelHelper.SetCellValues(ws, 10, 51, list.Count + 10 - 1, 54, data15);
                ExcelHelper.SetCellValues(ws, 10, 55, list.Count + 10 - 1, 58, data16);
                ExcelHelper.SetCellValues(ws, 10, 59, list.Count + 10 - 1, 62, data17);
                ExcelHelper.SetCellValues(ws, 10, 63, list.Count + 10 - 1, 66, data18);
                ExcelHelper.SetCellValues(ws, 10, 67, list.Count + 10 - 1, 70, data19);
                ExcelHelper.SetCellValues(ws, 10, 71, list.Count + 10 - 1, 74, data20);

                // Sheet 2: labels in columns 1 and 2, then four two-column pairs in columns 3 to
                // 10.
                ExcelHelper.SetCellValues(ws2, 10, 1, list.Count + 10 - 1, 2, data22);
                ExcelHelper.SetCellValues(ws2, 10, 3, list.Count + 10 - 1, 4, data23);
                ExcelHelper.SetCellValues(ws2, 10, 5, list.Count + 10 - 1, 6, data24);
                ExcelHelper.SetCellValues(ws2, 10, 7, list.Count + 10 - 1, 8, data25);
                ExcelHelper.SetCellValues(ws2, 10, 9, list.Count + 10 - 1, 10, data26);

                // Sheet 3: labels in columns 1 and 2, then four three-column triples in columns 3
                // to 14.
                ExcelHelper.SetCellValues(ws3, 10, 1, list.Count + 10 - 1, 2, data27);
                ExcelHelper.SetCellValues(ws3, 10, 3, list.Count + 10 - 1, 5, data28);
                ExcelHelper.SetCellValues(ws3, 10, 6, list.Count + 10 - 1, 8, data29);
                ExcelHelper.SetCellValues(ws3, 10, 9, list.Count + 10 - 1, 11, data30);
                ExcelHelper.SetCellValues(ws3, 10, 12, list.Count + 10 - 1, 14, data31);

                // Unused template rows are removed starting right after the last data row. This
                // must run before the totals are written, because the totals go into row
                // list.Count + 10, where the deletion starts.
                ExcelHelper.DeleteRows(ws, list.Count + 10, 1, 10002);
                ExcelHelper.DeleteRows(ws2, list.Count + 10, 1, 10002);
                ExcelHelper.DeleteRows(ws3, list.Count + 10, 1, 10002);

                // Only TempNumber 0 rows enter the totals, and the numbered rows under them are
                // left out. Group rows with 10 and 7 and person rows with 6 and 4 give a total of
                // 17.
                var sumRow11w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row11);
                var sumRow11w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row11);
                var sumRow11w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row11);
                // The remainder total comes from three separate sums. Each sum filters its own
                // list by that list's TempNumber.
                var sumRow11w33 = sumRow11w3 - sumRow11w31 - sumRow11w32;

                // Totals are written as strings produced by ToString, which uses the current
                // culture. Sheet-1 totals use the same column layout as the data blocks.
                ExcelHelper.SetCell(ws, list.Count + 10, 3, sumRow11w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 4, sumRow11w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 5, sumRow11w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 6, sumRow11w33.ToString());

                var sumRowSam1w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.RowSam1);
                var sumRowSam1w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.RowSam1);
                var sumRowSam1w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.RowSam1);
                var sumRowSam1w33 = sumRowSam1w3 - sumRowSam1w31 - sumRowSam1w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 7, sumRowSam1w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 8, sumRowSam1w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 9, sumRowSam1w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 10, sumRowSam1w33.ToString());

                var sumRow21w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row21);
                var sumRow21w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row21);
                var sumRow21w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row21);
                var sumRow21w33 = sumRow21w3 - sumRow21w31 - sumRow21w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 11, sumRow21w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 12, sumRow21w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 13, sumRow21w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 14, sumRow21w33.ToString());

                var sumRow31w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row31);
                var sumRow31w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row31);
                var sumRow31w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row31);
                var sumRow31w33 = sumRow31w3 - sumRow31w31 - sumRow31w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 15, sumRow31w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 16, sumRow31w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 17, sumRow31w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 18, sumRow31w33.ToString());

                var sumRow41w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row41);
                var sumRow41w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row41);
                var sumRow41w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row41);
                var sumRow41w33 = sumRow41w3 - sumRow41w31 - sumRow41w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 19, sumRow41w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 20, sumRow41w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 21, sumRow41w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 22, sumRow41w33.ToString());

                var sumRow81w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row81);
                var sumRow81w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row81);
                var sumRow81w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row81);
                var sumRow81w33 = sumRow81w3 - sumRow81w31 - sumRow81w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 23, sumRow81w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 24, sumRow81w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 25, sumRow81w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 26, sumRow81w33.ToString());

                var sumRow51w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row51);
                var sumRow51w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row51);
                var sumRow51w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row51);
                var sumRow51w33 = sumRow51w3 - sumRow51w31 - sumRow51w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 27, sumRow51w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 28, sumRow51w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 29, sumRow51w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 30, sumRow51w33.ToString());

                var sumRow61w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row61);
                var sumRow61w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row61);
                var sumRow61w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row61);
                var sumRow61w33 = sumRow61w3 - sumRow61w31 - sumRow61w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 31, sumRow61w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 32, sumRow61w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 33, sumRow61w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 34, sumRow61w33.ToString());

                var sumRow71w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row71);
                var sumRow71w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row71);
                var sumRow71w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row71);
                var sumRow71w33 = sumRow71w3 - sumRow71w31 - sumRow71w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 35, sumRow71w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 36, sumRow71w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 37, sumRow71w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 38, sumRow71w33.ToString());

                var sumRow12w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row12);
                var sumRow12w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row12);
                var sumRow12w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row12);
                var sumRow12w33 = sumRow12w3 - sumRow12w31 - sumRow12w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 39, sumRow12w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 40, sumRow12w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 41, sumRow12w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 42, sumRow12w33.ToString());

                var sumRowSam2w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.RowSam2);
                var sumRowSam2w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.RowSam2);
                var sumRowSam2w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.RowSam2);
                var sumRowSam2w33 = sumRowSam2w3 - sumRowSam2w31 - sumRowSam2w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 43, sumRowSam2w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 44, sumRowSam2w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 45, sumRowSam2w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 46, sumRowSam2w33.ToString());

                var sumRow22w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row22);
                var sumRow22w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row22);
                var sumRow22w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row22);
                // The Row23 sums are taken here only so sheet 3's totals row can use them; sheet 1
                // writes no Row23 columns.
                var sumRow23w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row23);
                var sumRow23w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row23);
                var sumRow22w33 = sumRow22w3 - sumRow22w31 - sumRow22w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 47, sumRow22w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 48, sumRow22w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 49, sumRow22w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 50, sumRow22w33.ToString());

                var sumRow32w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row32);
                var sumRow32w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row32);
                var sumRow32w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row32);
                var sumRow32w33 = sumRow32w3 - sumRow32w31 - sumRow32w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 51, sumRow32w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 52, sumRow32w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 53, sumRow32w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 54, sumRow32w33.ToString());

                var sumRow42w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row42);
                var sumRow42w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row42);
                var sumRow42w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row42);
                var sumRow42w33 = sumRow42w3 - sumRow42w31 - sumRow42w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 55, sumRow42w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 56, sumRow42w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 57, sumRow42w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 58, sumRow42w33.ToString());

                var sumRow82w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row82);
                var sumRow82w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row82);
                var sumRow82w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row82);
                var sumRow82w33 = sumRow82w3 - sumRow82w31 - sumRow82w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 59, sumRow82w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 60, sumRow82w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 61, sumRow82w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 62, sumRow82w33.ToString());

                var sumRow52w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row52);
                var sumRow52w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row52);
                var sumRow52w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row52);
                // As with Row23, the Row53 sums feed only sheet 3's totals row.
                var sumRow53w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row53);
                var sumRow53w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row53);
                var sumRow52w33 = sumRow52w3 - sumRow52w31 - sumRow52w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 63, sumRow52w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 64, sumRow52w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 65, sumRow52w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 66, sumRow52w33.ToString());

                var sumRow62w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row62);
                var sumRow62w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row62);
                var sumRow62w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row62);
                var sumRow62w33 = sumRow62w3 - sumRow62w31 - sumRow62w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 67, sumRow62w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 68, sumRow62w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 69, sumRow62w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 70, sumRow62w33.ToString());

                var sumRow72w3 = list.Where(x => x.TempNumber == 0).Sum(x => x.Row72);
                var sumRow72w31 = listVarRC.Where(x => x.TempNumber == 0).Sum(x => x.Row72);
                var sumRow72w32 = listVarRised.Where(x => x.TempNumber == 0).Sum(x => x.Row72);
                var sumRow72w33 = sumRow72w3 - sumRow72w31 - sumRow72w32;

                ExcelHelper.SetCell(ws, list.Count + 10, 71, sumRow72w3.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 72, sumRow72w31.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 73, sumRow72w32.ToString());
                ExcelHelper.SetCell(ws, list.Count + 10, 74, sumRow72w33.ToString());

                // Sheet 2's totals reuse the second- and third-list sums already computed for
                // sheet 1, in the same pair order as data23 to data26.
                ExcelHelper.SetCell(ws2, list.Count + 10, 3, sumRow21w31.ToString());
                ExcelHelper.SetCell(ws2, list.Count + 10, 4, sumRow21w32.ToString());
                ExcelHelper.SetCell(ws2, list.Count + 10, 5, sumRow51w31.ToString());
                ExcelHelper.SetCell(ws2, list.Count + 10, 6, sumRow51w32.ToString());
                ExcelHelper.SetCell(ws2, list.Count + 10, 7, sumRow22w31.ToString());
                ExcelHelper.SetCell(ws2, list.Count + 10, 8, sumRow22w32.ToString());
                ExcelHelper.SetCell(ws2, list.Count + 10, 9, sumRow52w31.ToString());
                ExcelHelper.SetCell(ws2, list.Count + 10, 10, sumRow52w32.ToString());

                // Each sheet-3 triple total is the sum of the two part totals followed by the
                // parts themselves, mirroring data28 to data31.
                ExcelHelper.SetCell(ws3, list.Count + 10, 3, (sumRow21w31 + sumRow21w32).ToString());
                ExcelHelper.SetCell(ws3, list.Count + 10, 4, sumRow21w31.ToString());
                ExcelHelper.SetCell(ws3, list.Count + 10, 5, sumRow21w32.ToString());
                ExcelHelper.SetCell(ws3, list.Count + 10, 6, (sumRow51w31 + sumRow51w32).ToString());
                ExcelHelper.SetCell(ws3, list.Count + 10, 7, sumRow51w31.ToString());
                ExcelHelper.SetCell(ws3, list.Count + 10, 8, sumRow51w32.ToString());
                ExcelHelper.SetCell(ws3, list.Count + 10, 9, (sumRow23w31 + sumRow23w32).ToString());
                ExcelHelper.SetCell(ws3, list.Count + 10, 10, sumRow23w31.ToString());
                ExcelHelper.SetCell(ws3, list.Count + 10, 11, sumRow23w32.ToString());
                ExcelHelper.SetCell(ws3, list.Count + 10, 12, (sumRow53w31 + sumRow53w32).ToString());
                ExcelHelper.SetCell(ws3, list.Count + 10, 13, sumRow53w31.ToString());
                ExcelHelper.SetCell(ws3, list.Count + 10, 14, sumRow53w32.ToString());

                // Puts back the reference style captured at the start. It runs only if the method
                // got this far without an exception.
                if (currentReferenceStyle != null)
                    ((Excel.Application)excel).ReferenceStyle = (Excel.XlReferenceStyle)currentReferenceStyle;

                // With showResult false the workbook is saved to a file instead of being handed
                // back for display.
                if (!showResult)
                {
                    // Makes sure the ScheduledReports folder under the program's startup directory
                    // exists before the save.
                    if (!Directory.Exists(Path.Combine(Application.StartupPath, "ScheduledReports")))
                        Directory.CreateDirectory(Path.Combine(Application.StartupPath, "ScheduledReports"));

                    // The name combines the short date and short time strings, with ':' replaced
                    // by '.' because Windows file names can't contain colons. resultFileName is
                    // assigned before SaveExcelWithFileName runs, so it holds the path even if the
                    // save throws.
                    ExcelHelper.SaveExcelWithFileName(ref excel, wb, (resultFileName = Path.Combine(Application.StartupPath, "ScheduledReports", "ConsolidatedCheckupReport_variant2_" + DateTime.Now.ToShortDateString() + "_" + DateTime.Now.ToShortTimeString().Replace(":", ".") + ".xls")), true);
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept. resultFileName keeps whatever it held, so it can be
                // set even when errorText is not empty.
                errorText = ex.Message;
            }
            finally
            {
                // ReleaseExcel runs only when showResult is true. This block also runs after the
                // early return for a missing template.
                if (showResult)
                    ExcelHelper.ReleaseExcel(excel, wb);
            }
        }
        #endregion
    }
}
