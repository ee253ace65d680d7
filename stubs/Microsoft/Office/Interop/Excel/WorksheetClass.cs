// Stand-in for Excel's worksheets and ranges behind Microsoft.Office.Interop.Excel (WorksheetClass and
// the Range, Font, Interior and Borders objects): a sheet is a grid of cell values, 1-based as in
// Excel. Writing values, deleting whole rows or columns (the cells beyond move up or left), copying
// and pasting change the cells; formatting (fonts, colours, borders, merging, alignment, heights,
// auto-fit) is accepted and changes no text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class WorksheetClass : Worksheet
    {
        private readonly List<List<object>> rows = new List<List<object>>();

        internal WorksheetClass(WorkbookClass workbook, string name)
        {
            Workbook = workbook;
            Name = name;
        }

        internal WorkbookClass Workbook { get; }
        public string Name { get; set; }
        public Range Cells { get { return new RangeClass(this, 1, 1, RangeClass.MaxRows, RangeClass.MaxColumns); } }
        public Range Rows { get { return Cells; } }
        public Range Columns { get { return Cells; } }

        /// <summary>Excel's Range property for late-bound callers: sheet.Range[cell1, cell2].</summary>
        public RangeIndexer Range { get { return new RangeIndexer(this); } }

        public Range get_Range(object Cell1, object Cell2)
        {
            RangeClass first = (RangeClass)Cell1, last = (RangeClass)(Cell2 ?? Cell1);
            return new RangeClass(this, first.Top, first.Left, last.Bottom, last.Right);
        }

        /// <summary>Nothing to do: Paste acts on the sheet it is called on.</summary>
        public void Activate()
        {
        }

        public void Paste()
        {
            RangeClass copied = Workbook.Application.Clipboard, target = Workbook.Application.Selection;
            var cells = copied.Cast<RangeClass>().Select(cell => new { cell.Top, cell.Left, Value = cell.Value2 }).ToList();
            foreach (var cell in cells)
                Set(target.Top + cell.Top - copied.Top, target.Left + cell.Left - copied.Left, cell.Value);
        }

        /// <summary>The cells from A1 to the last row and column that hold anything.</summary>
        public Range UsedRange
        {
            get { return new RangeClass(this, 1, 1, Math.Max(RowCount, 1), Math.Max(rows.Select(cells => cells.Count).DefaultIfEmpty(0).Max(), 1)); }
        }

        internal int RowCount { get { return rows.Count; } }

        internal int ColumnCount(int row)
        {
            return row <= rows.Count ? rows[row - 1].Count : 0;
        }

        internal void AddRow(string[] cells)
        {
            rows.Add(cells.Select(cell => cell == string.Empty ? null : (object)cell).ToList());
        }

        internal object Get(int row, int column)
        {
            return row <= rows.Count && column <= rows[row - 1].Count ? rows[row - 1][column - 1] : null;
        }

        /// <summary>Stores a value; a leading apostrophe only marks text, as in Excel, and is dropped.</summary>
        internal void Set(int row, int column, object value)
        {
            string text = value as string;
            if (text != null && text.StartsWith("'"))
                value = text.Substring(1);
            while (rows.Count < row)
                rows.Add(new List<object>());
            List<object> cells = rows[row - 1];
            while (cells.Count < column)
                cells.Add(null);
            cells[column - 1] = value;
        }

        internal void DeleteRows(int top, int bottom)
        {
            if (top <= rows.Count)
                rows.RemoveRange(top - 1, Math.Min(bottom, rows.Count) - top + 1);
        }

        internal void DeleteColumns(int left, int right)
        {
            foreach (List<object> cells in rows.Where(cells => left <= cells.Count))
                cells.RemoveRange(left - 1, Math.Min(right, cells.Count) - left + 1);
        }

        /// <summary>The rows as text lines, cells separated by TAB, without the empty rows at the end.</summary>
        internal List<string> Lines()
        {
            List<string> lines = rows.Select(cells => string.Join("\t", cells.Select(Text)).TrimEnd('\t')).ToList();
            while (lines.Count > 0 && lines[lines.Count - 1].Length == 0)
                lines.RemoveAt(lines.Count - 1);
            return lines;
        }

        /// <summary>A cell value as one line of text; dates as dd.MM.yyyy.</summary>
        internal static string Text(object value)
        {
            string text = value is DateTime ? ((DateTime)value).ToString(((DateTime)value).TimeOfDay == TimeSpan.Zero ? "dd.MM.yyyy" : "dd.MM.yyyy HH:mm") : Convert.ToString(value);
            return text.Replace("\r\n", " ").Replace('\n', ' ').Replace('\t', ' ');
        }
    }

    public class RangeIndexer
    {
        private readonly WorksheetClass sheet;

        internal RangeIndexer(WorksheetClass sheet)
        {
            this.sheet = sheet;
        }

        public Range this[object Cell1, object Cell2] { get { return sheet.get_Range(Cell1, Cell2); } }
    }

    public class RangeClass : Range
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;
        internal readonly WorksheetClass Sheet;
        internal readonly int Top, Left, Bottom, Right;

        internal RangeClass(WorksheetClass sheet, int row1, int column1, int row2, int column2)
        {
            Sheet = sheet;
            Top = Math.Min(row1, row2);
            Bottom = Math.Max(row1, row2);
            Left = Math.Min(column1, column2);
            Right = Math.Max(column1, column2);
        }

        public int Row { get { return Top; } }
        public int Column { get { return Left; } }

        /// <summary>The cell at (row, column) counted from the range's corner, or rows "a:b" of the range.</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { return Cell(RowIndex, ColumnIndex); }
            set { Cell(RowIndex, ColumnIndex).Value2 = (object)value; }
        }

        private RangeClass Cell(object rowIndex, object columnIndex)
        {
            string rows = rowIndex as string;
            if (rows != null)
            {
                string[] bounds = rows.Split(':');
                return new RangeClass(Sheet, Top + int.Parse(bounds[0]) - 1, Left, Top + int.Parse(bounds[bounds.Length - 1]) - 1, Right);
            }
            if (columnIndex == null || columnIndex is System.Reflection.Missing)
            {
                // One index (Rows[n]): the n-th row of the range, across its columns.
                int whole = Top + Convert.ToInt32(rowIndex) - 1;
                return new RangeClass(Sheet, whole, Left, whole, Right);
            }
            int row = Top + Convert.ToInt32(rowIndex) - 1, column = Left + Convert.ToInt32(columnIndex) - 1;
            return new RangeClass(Sheet, row, column, row, column);
        }

        public object Value2
        {
            get { return Sheet.Get(Top, Left); }
            set
            {
                object[,] values = value as object[,];
                for (int row = Top; row <= Bottom; row++)
                    for (int column = Left; column <= Right; column++)
                        if (values == null)
                            Sheet.Set(row, column, value);
                        else if (row - Top < values.GetLength(0) && column - Left < values.GetLength(1))
                            Sheet.Set(row, column, values[row - Top, column - Left]);
            }
        }

        public Font Font { get; } = new FontClass();
        public Interior Interior { get; } = new InteriorClass();
        public Borders Borders { get; } = new BordersClass();
        public object HorizontalAlignment { get; set; }
        public object RowHeight { get; set; }
        public Range EntireRow { get { return new RangeClass(Sheet, Top, 1, Bottom, MaxColumns); } }
        public Range EntireColumn { get { return new RangeClass(Sheet, 1, Left, MaxRows, Right); } }

        public void Merge()
        {
        }

        public object AutoFit()
        {
            return true;
        }

        /// <summary>Deletes the range's whole rows, or its whole columns for a range of whole columns.</summary>
        public object Delete(XlDeleteShiftDirection Shift)
        {
            if (Left == 1 && Right == MaxColumns)
                Sheet.DeleteRows(Top, Bottom);
            else
                Sheet.DeleteColumns(Left, Right);
            return true;
        }

        public object Copy()
        {
            Sheet.Workbook.Application.Clipboard = this;
            return true;
        }

        public object Select()
        {
            Sheet.Workbook.Application.Selection = this;
            return true;
        }

        /// <summary>The first cell, row by row, whose text contains What (any case); null when none does.</summary>
        public Range Find(object What, object After, object LookIn, object LookAt, object SearchOrder, XlSearchDirection SearchDirection, object MatchCase, object MatchByte, object SearchFormat)
        {
            return this.Cast<RangeClass>().FirstOrDefault(cell => WorksheetClass.Text(cell.Value2).IndexOf(Convert.ToString(What), StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>The range's cells that hold a value, row by row.</summary>
        public IEnumerator GetEnumerator()
        {
            for (int row = Top; row <= Math.Min(Bottom, Sheet.RowCount); row++)
                for (int column = Left; column <= Math.Min(Right, Sheet.ColumnCount(row)); column++)
                    if (Sheet.Get(row, column) != null)
                        yield return new RangeClass(Sheet, row, column, row, column);
        }
    }

    public class FontClass : Font
    {
        public object Bold { get; set; }
        public object Italic { get; set; }
        public object Size { get; set; }
    }

    public class InteriorClass : Interior
    {
        public object Color { get; set; }
    }

    public class BorderClass : Border
    {
        public object LineStyle { get; set; }
    }

    public class BordersClass : Borders
    {
        public object LineStyle { get; set; }
        public Border this[XlBordersIndex Index] { get { return new BorderClass(); } }
    }
}
