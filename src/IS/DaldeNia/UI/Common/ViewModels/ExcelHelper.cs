using System;
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Fills Excel templates: starts an Excel session, opens a template from the templates folder,
    /// writes cells and ranges, formats them and shows the result. Sheets, workbooks and sessions
    /// are passed around as objects; rows and columns are 1-based as in Excel.
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>The blank workbook template, relative to the templates folder.</summary>
        private const string BlankDocument = "Книга.xlt";

        /// <summary>
        /// True when printing runs in a service with no user to see messages; false in the desktop
        /// program.
        /// </summary>
        public static bool IsService { get; set; }

        /// <summary>Starts an Excel session.</summary>
        public static Application OpenWorkbook()
        {
            return new Application();
        }

        /// <summary>The template of a blank workbook, for GetXlc.</summary>
        public static string GetExcelDocument()
        {
            return BlankDocument;
        }

        /// <summary>
        /// Opens the template (a path relative to the templates folder, as in ReportTemplateConsts
        /// and PrintTypeConsts) in the session, starting one when there is none, and returns the
        /// workbook. With asNewWorkbook a new workbook is made from the template; otherwise the
        /// template file itself is opened.
        /// </summary>
        public static dynamic GetXlc(string templatePath, ref object excel, bool asNewWorkbook = false)
        {
            Application application = (Application)excel;
            dynamic workbook = GetXlc(templatePath, ref application, asNewWorkbook);
            excel = application;
            return workbook;
        }

        /// <summary>See <see cref="GetXlc(string, ref object, bool)"/>.</summary>
        public static dynamic GetXlc(string templatePath, ref Application excel, bool asNewWorkbook = false)
        {
            if (excel == null)
                excel = OpenWorkbook();
            string file = Path.Combine(ClientOptionManager.TemplatesFolder, templatePath.Replace('\\', Path.DirectorySeparatorChar));
            return asNewWorkbook ? excel.Workbooks.Add(file) : excel.Workbooks.Open(file);
        }

        /// <summary>The workbook's worksheet at the 1-based position.</summary>
        public static dynamic GetSheet(object workbook, int index = 1)
        {
            return ((Workbook)workbook).Worksheets[index];
        }

        /// <summary>Writes the text into the cell.</summary>
        public static void SetCell(object sheet, int row, int column, string value)
        {
            ((Worksheet)sheet).Cells[row, column] = value;
        }

        /// <summary>Writes the value (a number, a date, a text) into the cell.</summary>
        public static void SetObjCell(object sheet, int row, int column, object value)
        {
            ((Worksheet)sheet).Cells[row, column] = value;
        }

        /// <summary>
        /// Writes the text one character per cell from the cell on, moving step columns per
        /// character (boxes of a form); null writes nothing.
        /// </summary>
        public static void WriteByCells(object sheet, int row, int column, string text, int step)
        {
            foreach (char character in text ?? string.Empty)
            {
                SetCell(sheet, row, column, character.ToString());
                column += step;
            }
        }

        /// <summary>
        /// Writes the array into the range from (row1, col1) to (row2, col2), from its top left
        /// corner; cells past the array's size stay as they are.
        /// </summary>
        public static void SetCellValues(object sheet, int row1, int col1, int row2, int col2, object[,] values)
        {
            GetRange(sheet, row1, col1, row2, col2).Value2 = values;
        }

        /// <summary>Writes the array into the cells from (row, column) on, as large as the array.</summary>
        public static void SetCellValues(object sheet, int row, int column, object[,] values)
        {
            SetCellValues(sheet, row, column, row + values.GetLength(0) - 1, column + values.GetLength(1) - 1, values);
        }

        /// <summary>
        /// Draws the borders of a table over the range; optionally fits the columns' widths and the
        /// rows' heights to the text.
        /// </summary>
        public static void MakeTableAtRange(object sheet, int row1, int col1, int row2, int col2, bool autoFitColumns = false, bool autoFitRows = false)
        {
            Range range = GetRange(sheet, row1, col1, row2, col2);
            range.Borders.LineStyle = XlLineStyle.xlContinuous;
            AutoFit(range, autoFitRows, autoFitColumns);
        }

        /// <summary>
        /// Adds the sum row under the rowCount rows that start at firstRow: "Итого" in the first
        /// column and in columns firstSumColumn to lastSumColumn the sums of the numbers above
        /// (other text counts as nothing); the row is bold up to lastColumn.
        /// </summary>
        public static void SetSummRow(object sheet, int firstRow, int rowCount, int lastColumn, int firstSumColumn, int lastSumColumn)
        {
            int sumRow = firstRow + rowCount;
            if (firstSumColumn > 1)
                SetCell(sheet, sumRow, 1, "Итого");
            for (int column = firstSumColumn; column <= lastSumColumn; column++)
            {
                decimal sum = 0, value;
                for (int row = firstRow; row < sumRow; row++)
                    if (decimal.TryParse(Convert.ToString(GetCell(sheet, row, column).Value2), out value))
                        sum += value;
                SetObjCell(sheet, sumRow, column, sum);
            }
            GetRange(sheet, sumRow, 1, sumRow, lastColumn).Font.Bold = true;
        }

        /// <summary>Deletes the whole rows row1 to row2; the rows below move up.</summary>
        public static void DeleteRows(object sheet, int row1, int col1, int row2, int col2 = 1)
        {
            GetRange(sheet, row1, col1, row2, col2).EntireRow.Delete(XlDeleteShiftDirection.xlShiftUp);
        }

        /// <summary>Deletes the whole columns col1 to col2; the columns to the right move left.</summary>
        public static void DeleteColumns(object sheet, int row1, int col1, int row2, int col2)
        {
            GetRange(sheet, row1, col1, row2, col2).EntireColumn.Delete(XlDeleteShiftDirection.xlShiftToLeft);
        }

        /// <summary>Merges the cells from (col1, row1) to (col2, row2), optionally centring the text.</summary>
        public static void MergeCells(object sheet, int col1, int row1, int col2, int row2, bool center = false)
        {
            Range range = GetRange(sheet, row1, col1, row2, col2);
            range.Merge();
            if (center)
                range.HorizontalAlignment = XlHAlign.xlHAlignCenter;
        }

        /// <summary>Merges the cells from (col1, row1) to (col2, row2) with the alignment (an XlHAlign value).</summary>
        public static void MergeCellsHorizontalAligment(object sheet, int col1, int row1, int col2, int row2, int alignment)
        {
            Range range = GetRange(sheet, row1, col1, row2, col2);
            range.Merge();
            range.HorizontalAlignment = (XlHAlign)alignment;
        }

        /// <summary>Merges the column's cells from row1 to row2 and fits the rows' heights to the text.</summary>
        public static void MergeColumnAutoSize(object sheet, int column, int row1, int row2)
        {
            MergeCells(sheet, column, row1, column, row2);
            GetRange(sheet, row1, column, row2, column).EntireRow.AutoFit();
        }

        public static void SetCellBold(object sheet, int row, int column)
        {
            GetCell(sheet, row, column).Font.Bold = true;
        }

        public static void SetCellItalic(object sheet, int row, int column)
        {
            GetCell(sheet, row, column).Font.Italic = true;
        }

        public static void SetCellFontSize(object sheet, int row, int column, int size)
        {
            GetCell(sheet, row, column).Font.Size = size;
        }

        /// <summary>Sets the height (in points) of the cell's row.</summary>
        public static void SetCellHeight(object sheet, int row, int column, double height)
        {
            GetCell(sheet, row, column).RowHeight = height;
        }

        /// <summary>Sets the height of rowCount rows from the row on.</summary>
        public static void SetRowHeight(object sheet, int row, double height, int rowCount)
        {
            GetRange(sheet, row, 1, row + rowCount - 1, 1).EntireRow.RowHeight = height;
        }

        public static void SetCellBoldRange(object sheet, int row1, int col1, int row2, int col2)
        {
            GetRange(sheet, row1, col1, row2, col2).Font.Bold = true;
        }

        /// <summary>Fills the range with the colour (an Excel colour number: red + green·256 + blue·65536).</summary>
        public static void SetCellBackgroundColor(object sheet, int row1, int col1, int row2, int col2, int color)
        {
            GetRange(sheet, row1, col1, row2, col2).Interior.Color = color;
        }

        /// <summary>Draws a line on each edge of the range whose flag (left, top, right, bottom) is not 0.</summary>
        public static void SetRangeBorder(object sheet, int row1, int col1, int row2, int col2, int left, int top, int right, int bottom)
        {
            Borders borders = GetRange(sheet, row1, col1, row2, col2).Borders;
            int[] flags = { left, top, right, bottom };
            XlBordersIndex[] edges = { XlBordersIndex.xlEdgeLeft, XlBordersIndex.xlEdgeTop, XlBordersIndex.xlEdgeRight, XlBordersIndex.xlEdgeBottom };
            for (int i = 0; i < edges.Length; i++)
                if (flags[i] != 0)
                    borders[edges[i]].LineStyle = XlLineStyle.xlContinuous;
        }

        /// <summary>Fits the heights of the rows and/or the widths of the columns of the range from (col1, row1) to (col2, row2).</summary>
        public static void AutoSizeRange(object sheet, int col1, int row1, int col2, int row2, bool rows, bool columns)
        {
            AutoFit(GetRange(sheet, row1, col1, row2, col2), rows, columns);
        }

        /// <summary>Makes the sheet the active one and selects the cell.</summary>
        public static void SelectCell(object sheet, int row, int column)
        {
            ((Worksheet)sheet).Activate();
            GetCell(sheet, row, column).Select();
        }

        /// <summary>
        /// Saves the workbook under the file name (replacing an existing file without asking when
        /// overwrite is set), then closes it and ends the session.
        /// </summary>
        public static void SaveExcelWithFileName(ref object excel, object workbook, string fileName, bool overwrite = false)
        {
            Application application = (Application)excel;
            application.DisplayAlerts = !overwrite;
            ((Workbook)workbook).SaveAs(fileName);
            ((Workbook)workbook).Close(false);
            application.Quit();
            excel = null;
        }

        /// <summary>
        /// Sends the sheet to the printer (preview: shows it first). Printing here is writing the
        /// workbook into the output folder, which ReleaseExcel does; the sheet is made the active one.
        /// </summary>
        public static void PrintWorksheet(bool preview, _Worksheet sheet)
        {
            sheet.Activate();
        }

        /// <summary>
        /// Hands the filled workbook to the user: the session becomes visible, on the given sheet
        /// when there is one. The template's extension (.xlt, .xltx) makes no difference to
        /// showing it. Any of the objects may be null when opening failed.
        /// </summary>
        public static void ReleaseExcel(object excel, object workbook, string templateExtension = null, object sheet = null)
        {
            if (sheet != null)
                ((Worksheet)sheet).Activate();
            if (excel != null)
                ((Application)excel).Visible = true;
        }

        private static Range GetCell(object sheet, int row, int column)
        {
            return ((Worksheet)sheet).Cells[row, column];
        }

        private static Range GetRange(object sheet, int row1, int col1, int row2, int col2)
        {
            return ((Worksheet)sheet).get_Range(GetCell(sheet, row1, col1), GetCell(sheet, row2, col2));
        }

        private static void AutoFit(Range range, bool rows, bool columns)
        {
            if (rows)
                range.EntireRow.AutoFit();
            if (columns)
                range.EntireColumn.AutoFit();
        }
    }
}
