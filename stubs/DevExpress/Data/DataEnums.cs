// Stand-in for DevExpress.Data (DevExpress WinForms, not served here): the sort order, summary kind and
// unbound value type that grid columns and summaries are set up with.
namespace DevExpress.Data
{
    /// <summary>How a grid column sorts the rows (set through the view's SortInfo or a header click).</summary>
    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>What a summary item computes: Count is the number of rows the view shows.</summary>
    public enum SummaryItemType { Count }

    /// <summary>
    /// Bound columns read and write the row's property named by FieldName; the others keep their own
    /// value for each row in the grid, starting from the row's property of that name where there is one.
    /// </summary>
    public enum UnboundColumnType { Bound, Boolean }
}
