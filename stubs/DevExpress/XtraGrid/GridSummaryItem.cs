// Stand-in for DevExpress.XtraGrid.GridSummaryItem and GridColumnSummaryItem (DevExpress WinForms, not
// served here): a column's summary, drawn in the grid's footer under that column.
using System;
using System.Globalization;
using DevExpress.Data;

namespace DevExpress.XtraGrid
{
    /// <summary>A summary computed over the rows a view shows.</summary>
    public abstract class GridSummaryItem
    {
        internal GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            // Count, the only kind, counts the rows whatever the field: only the format is kept.
            DisplayFormat = displayFormat;
        }

        internal string DisplayFormat { get; }

        /// <summary>The text shown for the summary; DisplayFormat gets the value as {0}.</summary>
        internal string GetDisplayText(int rowCount)
        {
            string format = string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat;
            try
            {
                return string.Format(CultureInfo.CurrentCulture, format, rowCount);
            }
            catch (FormatException)
            {
                return format;
            }
        }
    }

    /// <summary>A summary shown in the footer cell of the column it belongs to.</summary>
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat)
        {
        }
    }
}
