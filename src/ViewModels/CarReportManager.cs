/*
 * Builds Excel reports on vehicle technical inspections: it fetches rows through CarReportDAO,
 * opens a workbook from a template through ExcelHelper, writes header cells and a data block in
 * one call, and then releases Excel. Each print method follows the same order. It opens the
 * workbook, saves the application's ReferenceStyle, loads the template, fills the cells, restores
 * ReferenceStyle and releases Excel. The public consolidated method picks a data source and a
 * column count from the template path. It then hands off to a private overload that lays out
 * eleven column blocks side by side, can highlight inspector rows, writes a totals row and, when
 * the result is not shown, saves it to a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using Application = Microsoft.Office.Interop.Excel.Application;
using Font = Microsoft.Office.Interop.Excel.Font;

namespace IS.DaldeNia.UI.Registration.ViewModels {
    public static partial class CarReportManager {
        /// <summary>
        /// Отображение отчета о проведенных ТО
        /// </summary>
        /// <param name="startReportDate">Параметры отображения отчета - начальная дата </param>
        /// <param name="endReportDate">Параметры отображения отчета - конечная дата </param>
        public static void PrintCheckup(long? inspectorate_Id, DateTime? startReportDate, DateTime? endReportDate, string templatesType, string inspectorateName = null)
        {
            // Data is fetched before Excel is opened, so an oversized result returns without
            // starting Excel at all.
            List<CheckupReportView> reportView =
                new CarReportDAO(new UnitOfWork(false)).ReportCheckup(inspectorate_Id, startReportDate, endReportDate);

            // Data starts at row 6, so 64000 rows end at row 64005, below the 65536-row limit of
            // the .xls format.
            if (reportView.Count > 64000)
            {
                MdiManager.ShowMessage(string.Format("Найдено {0} позиций, что превышает максимальное количество строк в Excel.", reportView.Count), "Ошибка", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }

            object excelAppxx = null;
            object xlc = null;
            object rangeTable = null;
            // If OpenWorkbook returns null, this stays null and the ReferenceStyle restore near
            // the end is skipped.
            object saveReferenceStyle = null;

            excelAppxx = ExcelHelper.OpenWorkbook();
            if (excelAppxx != null)
                saveReferenceStyle = ((Application)excelAppxx).ReferenceStyle;
            // GetXlc receives the application by ref and can reassign it; the saved style was read
            // from the instance that existed before this call.
            xlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCheckup, ref excelAppxx);
            // The template check applies only when templatesType is "2": in service mode the
            // missing template throws, otherwise the method just returns; other values go on to
            // GetSheet.
            if (templatesType == "2" && xlc == null)
            {
                if (ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }

            rangeTable = ExcelHelper.GetSheet(xlc);

            // Row 1 gets the title; a null date is replaced by today, so with both dates null both
            // halves of the range show today's date.
            ExcelHelper.SetCell(rangeTable, 1, 1, string.Format("{0} от {1:dd.MM.yyyy} до {2:dd.MM.yyyy}", "Отчет о проведенных ТО", startReportDate ?? DateTime.Today, endReportDate ?? DateTime.Today));

            // Row 2 gets the inspectorate name, falling back to the current inspectorate when none
            // is passed.
            ExcelHelper.SetCell(rangeTable, 2, 1, inspectorateName == null ? Current.Inspectorate.Name : inspectorateName);

            // One array row per report item and ten columns, written to Excel columns 1 to 10 in
            // this order.
            object[,] arrayValues = new object[reportView.Count, 10];
            for (int i = 0; i < reportView.Count; i++)
            {
                CheckupReportView val = reportView[i];
                arrayValues[i, 0] = val.InspectorateCode;
                arrayValues[i, 1] = val.Name;
                arrayValues[i, 2] = val.CarName;
                arrayValues[i, 3] = val.Mark;
                arrayValues[i, 4] = val.Grz;
                // The date is written as preformatted text rather than as an Excel date value.
                arrayValues[i, 5] = string.Format("{0:dd.MM.yyyy}", val.OperationDate);
                arrayValues[i, 6] = val.ResultName;
                // Series and number are joined by a space, so an item with neither still produces
                // a single space.
                arrayValues[i, 7] = val.SpecialDocumentSerie + " " + val.SpecialDocumentNumber;
                // Only true marks the cell with "x"; false and null both leave it empty.
                arrayValues[i, 8] = val.IsTempRegistration == true ? "x" : "";
                arrayValues[i, 9] = val.InspectorName;
            }

            // Data starts at row 6, and the last row is Count + 5: for example, 3 items fill rows
            // 6 to 8.
            ExcelHelper.SetCellValues(rangeTable, 6, 1, reportView.Count + 6 - 1, 10, arrayValues);
            ExcelHelper.MakeTableAtRange(rangeTable, 6, 1, reportView.Count + 6 - 1, 10, false);


            if (saveReferenceStyle != null)
                ((Application)excelAppxx).ReferenceStyle = (XlReferenceStyle)saveReferenceStyle;

            ExcelHelper.ReleaseExcel(excelAppxx, xlc);
        }
        /// <summary>
        /// Печать отчета сейчас
        /// </summary>
        /// <param name="inspectorate_Id"> ГТН </param>
        /// <param name="reportDate"> Дата отчета </param>
        public static void PrintReportCarByOwner(long? inspectorate_Id, DateTime? reportDate, string templatesType, string inspectorateName = null)
        {
            List<CarReportView> reportView =
                new CarReportDAO(new UnitOfWork(false)).ReportCarByOwner(inspectorate_Id, reportDate, false);

            if (reportView.Count > 64000)
            {
                MdiManager.ShowMessage(string.Format("Найдено {0} позиций, что превышает максимальное количество строк в Excel.", reportView.Count), "Ошибка", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return;
            }

            object excelAppxx = null;
            object xlc = null;
            object rangeTable = null;
            object saveReferenceStyle = null;
            
            excelAppxx = ExcelHelper.OpenWorkbook();
            if (excelAppxx != null)
                saveReferenceStyle = ((Application)excelAppxx).ReferenceStyle;
            xlc = ExcelHelper.GetXlc(ReportTemplateConsts.ReportCarByOwner, ref excelAppxx);
            if (templatesType == "2" && xlc == null)
            {
                if(ExcelHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }

            rangeTable = ExcelHelper.GetSheet(xlc);


            // This report has a single date in its title, again with today's date used when none
            // is given.
            ExcelHelper.SetCell(rangeTable, 1, 1, string.Format("{0} от {1:dd.MM.yyyy}", "Отчет о машинах по владельцам", reportDate ?? DateTime.Today));
            ExcelHelper.SetCell(rangeTable, 2, 1, inspectorateName == null ? Current.Inspectorate.Name : inspectorateName);
            
            // Thirteen columns. Array indices 4 to 10 hold the vehicle counts, which land in Excel
            // columns 5 to 11 because writing starts at column 1.
            object[,] arrayValues = new object[reportView.Count, 13];
            for (int i = 0; i < reportView.Count; i++)
            {
                CarReportView val = reportView[i];
                arrayValues[i, 0] = val.InspectorateCode;
                arrayValues[i, 1] = val.PersonGroupName;
                arrayValues[i, 2] = val.Name;
                arrayValues[i, 3] = val.Address;
                arrayValues[i, 4] = val.TotalCount;
                arrayValues[i, 5] = val.TrailerCount;
                arrayValues[i, 6] = val.CarCount;
                arrayValues[i, 7] = val.TractorCount;
                arrayValues[i, 8] = val.RoadBuildingCount;
                arrayValues[i, 9] = val.OtherCount;
                arrayValues[i, 10] = val.AgriculturalCount;
                // A null NextCheckupDate formats to an empty string.
                arrayValues[i, 11] = string.Format("{0:dd.MM.yyyy}", val.NextCheckupDate);
                arrayValues[i, 12] = val.PhoneNumber;
            }
            ExcelHelper.SetCellValues(rangeTable, 6, 1, reportView.Count + 6 - 1, 13, arrayValues);

            // The table range ends at Count + 6, one row past the data, so the row just below the
            // data is also inside the table formatting.
            ExcelHelper.MakeTableAtRange(rangeTable, 6, 1, reportView.Count + 6, 13, false);

            // The values 5 and 11 match the Excel columns that hold TotalCount through
            // AgriculturalCount.
            ExcelHelper.SetSummRow(rangeTable, 6, reportView.Count, 11, 5, 11);

            if(saveReferenceStyle != null)
                ((Application)excelAppxx).ReferenceStyle = (XlReferenceStyle)saveReferenceStyle;

            ExcelHelper.ReleaseExcel(excelAppxx, xlc);
        }

        public static void PrintReportKCH1Consolidated(string filePath, DateTime? beginDate, DateTime? endDate, bool isApk, bool isFL, bool withDetails, string templatesType, out string resultFileName, out string errorText, bool showResult = true)
        {
            resultFileName = string.Empty;
            errorText = string.Empty;

            // Dispatch is on the exact template path. The base template takes DAO data with 3
            // values per block, and variant 3 takes ReportKCH1ConsolidatedVar3 data with 4. Any
            // other path returns with both out strings empty.
            switch (filePath)
            {
                case @"Машины\Сводный отчет о ТО.xlt":
                    {
                        PrintReportKCH1Consolidated(
                            new CarReportDAO(new UnitOfWork(false)).ReportKCH1Consolidated(beginDate, endDate, isApk, isFL, withDetails), 3,
                            filePath, beginDate, endDate, isApk, isFL, withDetails, templatesType, out resultFileName, out errorText, showResult);
                        break;
                    }
                case @"Машины\Сводный отчет о ТО вариант 3.xlt":
                    {
                        PrintReportKCH1Consolidated(
                            ReportKCH1ConsolidatedVar3(beginDate, endDate, isApk, isFL, withDetails), 4,
                            filePath, beginDate, endDate, isApk, isFL, withDetails, templatesType, out resultFileName, out errorText, showResult);
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// columns is the number of values per block. Exceptions are caught into errorText instead
        /// of propagating, so callers must check errorText.
        /// </summary>
        private static void PrintReportKCH1Consolidated(List<ReportKCH1ConsolidatedView> dataCollection, int columns, string filePath, DateTime? beginDate, DateTime? endDate, bool isApk, bool isFL, bool withDetails, string templatesType, out string resultFileName, out string errorText, bool showResult = true)
        {
            object excelAppxx = null;
            object xlc = null;
            object rangeTable = null;
            int i;
            resultFileName = string.Empty;
            errorText = string.Empty;
            try
            {
                #region Инициализация Excel
                object saveReferenceStyle = null;

                excelAppxx = ExcelHelper.OpenWorkbook();
                if (excelAppxx != null)
                    saveReferenceStyle = ((Application)excelAppxx).ReferenceStyle;
                xlc = ExcelHelper.GetXlc(filePath, ref excelAppxx);
                // Inside the try, the service-mode throw is caught and turned into errorText, and
                // the early return still runs the finally block.
                if (templatesType == "2" && xlc == null)
                {
                    if (ExcelHelper.IsService)
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    else
                        return;
                }

                rangeTable = ExcelHelper.GetSheet(xlc);
 
                // isApk takes precedence over isFL when both are set.
                if (isApk)
                    ExcelHelper.SetCell(rangeTable, 2, 1, "о результатах технического осмотра по АПК");
                else
                    if (isFL)
                        ExcelHelper.SetCell(rangeTable, 2, 1, "о результатах технического осмотра по Частному сектору");
                    else
                        ExcelHelper.SetCell(rangeTable, 2, 1, "о результатах технического осмотра");
    
                // A null date formats to empty text here, unlike the other reports, which
                // substitute today.
                ExcelHelper.SetCell(rangeTable, 3, 1, string.Format("за период с {0:dd.MM.yyyy} по {1:dd.MM.yyyy}", beginDate, endDate));
                #endregion

                // Eleven arrays, one per column block. Each is columns + 2 wide, but only block 0
                // uses the two extra cells, for the number and name.
                object[][,] values = new object[11][,];
                for (int j = 0; j < 11; j++) 
                    values[j] = new object[dataCollection.Count, columns + 2];

                // Each prefix plus a 1-based index names a property, for example "Row2" with j = 3
                // reads Row23. The order of this array sets the left-to-right order of the blocks
                // in the sheet.
                var types = new string[] {"RowTotal", "Row1", "RowSam", "Row2", "Row3", "Row5", "Row6", "Row7", "Row9", "Row4", "Row8"};

                // Running number for inspector rows; it restarts at every inspectorate row.
                int inspectorInspectorateCode = 0;
                for (int row = 0; row < dataCollection.Count; row++)
                {
                    var reportKCH1ConsolidatedView = dataCollection[row];
                    // TempNumber 0 marks an inspectorate row, and the counter resets so that the
                    // inspector rows after it are numbered 1, 2 and so on.
                    if (reportKCH1ConsolidatedView.TempNumber == 0)
                        inspectorInspectorateCode = 0;

                    int cur = 0;
                    // The compound assignment returns the incremented value, so the first
                    // inspector after an inspectorate row gets 1, not 0.
                    values[cur][row, cur] = (reportKCH1ConsolidatedView.TempNumber == 0) ? reportKCH1ConsolidatedView.InspectorateCode : inspectorInspectorateCode += 1;
                    values[cur][row, cur + 1] = (reportKCH1ConsolidatedView.TempNumber == 0) ? reportKCH1ConsolidatedView.InspectorateName : reportKCH1ConsolidatedView.PersonName;
                    // In block 0 the values follow the number and name, at indices 2 to columns +
                    // 1.
                    for (int j = 1; j <= columns; j++)
                        values[cur][row, j + 1] = reportKCH1ConsolidatedView.GetType().GetProperty(string.Format("{0}{1}", types[cur], j)).GetValue(reportKCH1ConsolidatedView, new object[0]);

                    // Blocks 1 to 10 have no number or name, so their values start at index 0.
                    for (cur = 1; cur < 11; cur++)
                        for (int j = 1; j <= columns; j++)
                            values[cur][row, j - 1] = reportKCH1ConsolidatedView.GetType().GetProperty(string.Format("{0}{1}", types[cur], j)).GetValue(reportKCH1ConsolidatedView, new object[0]);
                }

                #region Перенос данных
                {
                    int columnPos = 0;
                    int cur = 0;
                    // Data occupies rows 7 to Count + 6.
                    int finalRow = dataCollection.Count + 7 - 1;
                    // The += operations in the arguments run left to right. With columns = 3,
                    // block 0 spans columns 1 to 5, block 1 spans 7 to 9 and block 2 spans 11 to
                    // 13, leaving one empty column between blocks.
                    ExcelHelper.SetCellValues(rangeTable, 7, columnPos += 1, finalRow, columnPos += (columns + 1), values[cur]);

                    for (cur = 1; cur < 11; cur++)
                        ExcelHelper.SetCellValues(rangeTable, 7, columnPos += 2, finalRow, columnPos += (columns - 1), values[cur]);
                }

                // Only rows with a nonzero TempNumber, the inspector rows, are shaded and made
                // bold.
                if (withDetails) {
                    // Подсветка
                    // строки с данными
                    var inspectorRows = dataCollection
                        .Where(reportKCH1ConsolidatedView =>
                                   reportKCH1ConsolidatedView.TempNumber != 0).Select(reportKCH1ConsolidatedView =>
                                                                                      reportKCH1ConsolidatedView.TempNumber.Value);
                    foreach (var inspectorRow in inspectorRows) {
                        // The sheet row is TempNumber + 7, so an inspector with TempNumber 2 is
                        // styled on row 9.
                        var currentRow = inspectorRow + 7;
                        int columnPos = 0;
                        // Shading and bolding step through the same column spans as the data
                        // transfer above.
                        ExcelHelper.SetCellBackgroundColor(rangeTable, currentRow, columnPos += 1, currentRow, columnPos += (columns + 1), 13882323);
                        for (int i1 = 1; i1 < 11; i1++)
                            ExcelHelper.SetCellBackgroundColor(rangeTable, currentRow, columnPos += 2, currentRow, columnPos += (columns - 1), 13882323);

                        // выделение строки с данными
                        columnPos = 0;
                        ExcelHelper.SetCellBoldRange(rangeTable, currentRow, columnPos += 1, currentRow, columnPos += (columns + 1));

                        for (int i1 = 1; i1 < 11; i1++) {
                            ExcelHelper.SetCellBoldRange(rangeTable, currentRow, columnPos += 2, currentRow, columnPos += (columns - 1));
                        }
                    }
                }

                // The call receives the first row after the data, Count + 7, and 9999 as
                // arguments. Count + 7 is also the row the totals are written to next.
                ExcelHelper.DeleteRows(rangeTable, dataCollection.Count + 7, 1, 9999, 1);

                // Totals begin at column 3, past the number and name of block 0. The extra col++
                // after each block skips the separator column. With details only inspector rows
                // (TempNumber != 0) are summed, so inspectorate rows are not counted twice; without
                // details the inspectorate rows are. Values that are not int become null, and Sum
                // ignores them.
                int total = dataCollection.Count + 7;
                int col = 3;
                for (i = 0; i < 11; i++)
                {
                    // Sum over nullable ints returns 0 rather than null when nothing is summed, so
                    // an empty collection writes "0". With columns = 3, block 0 totals land in
                    // columns 3 to 5 and block 1 totals in 7 to 9, matching the data layout.
                    for (int j = 1; j <= columns; j++)
                        ExcelHelper.SetCell(rangeTable, total, col++,
                                            dataCollection.Where(report => !withDetails || report.TempNumber != 0).Sum(report => report.GetType().GetProperty(string.Format("{0}{1}", types[i], j)).GetValue(report, new object[0]) as int?).ToString());
                    col++;
                }

                #endregion
                
                if (saveReferenceStyle != null)
                    ((Application)excelAppxx).ReferenceStyle = (XlReferenceStyle)saveReferenceStyle;

                // In scheduled mode the workbook is saved under the ScheduledReports folder next
                // to the executable, and the folder is created first if it is missing.
                if (!showResult)
                {
                    if (!Directory.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, "ScheduledReports")))
                        Directory.CreateDirectory(Path.Combine(System.Windows.Forms.Application.StartupPath, "ScheduledReports"));

                    // Colons in the time are replaced with dots because Windows file names cannot
                    // contain them; resultFileName is assigned inside the argument, so it holds
                    // the full path.
                    ExcelHelper.SaveExcelWithFileName(ref excelAppxx, xlc, resultFileName = Path.Combine(System.Windows.Forms.Application.StartupPath, "ScheduledReports", "ConsolidatedCheckupReport_" + DateTime.Now.ToShortDateString() + "_" + DateTime.Now.ToShortTimeString().Replace(":", ".") + ".xls"));
                }
            }
            catch (Exception ex)
            {
                // Any failure before the save leaves resultFileName empty and puts only the
                // exception message in errorText.
                errorText = ex.Message;
            }
            finally
            {
                // Excel is released here only in display mode; in save mode this block does
                // nothing.
                if (showResult)
                    ExcelHelper.ReleaseExcel(excelAppxx, xlc);
            }
        }
    }
}
