/*
 * Writes a two-dimensional array of error values to the first sheet of an Excel workbook as a
 * report. A dated title goes at the top, the values follow as a table, and the inspector's post
 * and name are written below it. Excel's reference style is read before the workbook is obtained
 * and set back before ExcelHelper releases the objects.
 */
using System;

namespace IS.DaldeNia.UI.Registration
{
    public static class ReportCarImnsReportManager
    {
        public static void PrintCheckedErrors(object[,] cellValues, string currentInspectorPost, string currentInspectorFullName)
        {
            object xl = null;
            object workbook = null;
            object missing = null;
            object savedReferenceStyle = null;

            // Offset used to place the table and the signature row.
            int error_start = 3;

            xl = IS.DaldeNia.UI.Common.ViewModels.ExcelHelper.OpenWorkbook();
            if (xl != null)
            {
                // Stored so the user's reference style can be set back after the report is built.
                savedReferenceStyle = ((Microsoft.Office.Interop.Excel.Application)xl).ReferenceStyle;
            }

            workbook = IS.DaldeNia.UI.Common.ViewModels.ExcelHelper.GetXlc(IS.DaldeNia.UI.Common.ViewModels.ExcelHelper.GetExcelDocument(), ref xl,true);

            // With template type "2" and no workbook, the method returns without writing anything.
            if (IS.DaldeNia.UI.Common.ClientOptionManager.TemplatesType == "2" && workbook == null)
            {
                return;
            }

            missing = IS.DaldeNia.UI.Common.ViewModels.ExcelHelper.GetSheet(workbook, 1);

            //Вывод ошибок
            int rows = cellValues.GetUpperBound(0) + 1;
            // Derives the column count from the element count, e.g. 15 elements over 5 rows gives
            // 3 columns.
            int columns = cellValues.Length/rows;

            IS.DaldeNia.UI.Common.ViewModels.ExcelHelper.MergeCells(missing, 1, 1, columns, 1, true);
            IS.DaldeNia.UI.Common.ViewModels.ExcelHelper.SetCell(missing, 1, 1, string.Format("Выгрузка на {0:dd.MM.yyyy}", DateTime.Now));
            // Data rows start at row 4, so 5 rows fill rows 4 to 8.
            IS.DaldeNia.UI.Common.ViewModels.ExcelHelper.SetCellValues(missing, error_start + 1, 1, rows + 3, columns, cellValues);
            IS.DaldeNia.UI.Common.ViewModels.ExcelHelper.MakeTableAtRange(missing, error_start + 1, 1, rows + 3, columns, true, true);

            // The signature row is rows + 6, e.g. row 11 for 5 rows, which leaves two empty rows
            // below the table.
            IS.DaldeNia.UI.Common.ViewModels.ExcelHelper.MergeCells(missing, 1, rows + error_start + 3, columns, rows + error_start + 3, true);

            IS.DaldeNia.UI.Common.ViewModels.ExcelHelper.SetCell(missing, rows + error_start + 3, 1,
                                                                  currentInspectorPost + " " +
                                                                  currentInspectorFullName);

            // Columns are auto-fitted only for template types other than "2".
            if (IS.DaldeNia.UI.Common.ClientOptionManager.TemplatesType != "2")
            {
                ((Microsoft.Office.Interop.Excel.Worksheet)missing).Columns.AutoFit();
            }

            if (savedReferenceStyle != null)
            {
                ((Microsoft.Office.Interop.Excel.Application)xl).ReferenceStyle = (Microsoft.Office.Interop.Excel.XlReferenceStyle)savedReferenceStyle;
            }
            // Runs on every path that gets past the early return.
            IS.DaldeNia.UI.Common.ViewModels.ExcelHelper.ReleaseExcel(xl, workbook, null, null);
        }
    }
}
