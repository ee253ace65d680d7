// Stand-in for DevExpress.XtraGrid.Views.Grid (DevExpress WinForms, not served here): GridView, which fills
// its GridControl's DataGridView with the data source's rows in the columns' FieldNames, keeps the focused
// row, sorts, edits the editable cells and draws the column summaries in the footer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>When group footers show; rows are not grouped here, so there are none to show.</summary>
    public enum GroupFooterShowMode { VisibleIfExpanded, VisibleAlways }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    /// <summary>Asks for the look of a row as it is drawn: set Appearance's colors or font.</summary>
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }

        public AppearanceObject Appearance { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    /// <summary>A click on a row: the mouse data (in the grid's coordinates) and the row handle.</summary>
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    /// <summary>What a GridView shows.</summary>
    public class GridOptionsView
    {
        private readonly Action changed;
        private bool showFooter;
        private bool columnAutoWidth = true;

        internal GridOptionsView(Action changed)
        {
            this.changed = changed;
        }

        /// <summary>Shows the footer with the column summaries under the rows.</summary>
        public bool ShowFooter
        {
            get { return showFooter; }
            set { showFooter = value; changed(); }
        }

        /// <summary>Stretches the columns over the grid's width, in proportion to their Width.</summary>
        public bool ColumnAutoWidth
        {
            get { return columnAutoWidth; }
            set { columnAutoWidth = value; changed(); }
        }
    }

    /// <summary>What the user may do in a GridView.</summary>
    public class GridOptionsBehavior
    {
        private readonly Action changed;
        private bool editable = true;
        private bool readOnly;

        internal GridOptionsBehavior(Action changed)
        {
            this.changed = changed;
        }

        /// <summary>Cells of editable columns may be edited.</summary>
        public bool Editable
        {
            get { return editable; }
            set { editable = value; changed(); }
        }

        /// <summary>No cell may be changed.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; changed(); }
        }
    }

    /// <summary>Master-detail settings; the rows here have no detail views, so there is nothing to expand.</summary>
    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    /// <summary>
    /// Shows the rows of its GridControl's DataSource in a DataGridView, one per row, with the Visible
    /// columns in VisibleIndex order. A row handle is the row's index in the data source; the rows are
    /// shown in SortInfo order (a header click sorts by that column), and GetVisibleRowHandle maps a
    /// position on screen to a handle. Bool values show as check boxes. Cells are read-only unless the
    /// view is Editable and not ReadOnly and the column allows editing; an edit is written to the row's
    /// property (an unbound column keeps the value itself), with CellValueChanging raised as it happens.
    /// </summary>
    public class GridView : BaseView
    {
        private const int InvalidRowHandle = int.MinValue;

        private GridControl control;
        private IList rows = new ArrayList();
        private int[] order = new int[0];
        private int focusedRowHandle = InvalidRowHandle;
        private List<GridColumn> shownColumns = new List<GridColumn>();
        private bool layoutChanged = true;
        private bool filling;
        private Control editingControl;
        private readonly Dictionary<object, Dictionary<GridColumn, object>> unboundValues =
            new Dictionary<object, Dictionary<GridColumn, object>>(new ReferenceComparer());

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(RefreshRows);
            OptionsView = new GridOptionsView(LayoutChanged);
            OptionsBehavior = new GridOptionsBehavior(LayoutChanged);
            OptionsDetail = new GridOptionsDetail();
        }

        /// <summary>The focus moved to another row.</summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        /// <summary>A cell's value is being changed by the user (before it is written to the row).</summary>
        public event CellValueChangedEventHandler CellValueChanging;

        /// <summary>A row is being drawn; the handler may set its colors and font.</summary>
        public event RowStyleEventHandler RowStyle;

        /// <summary>A row was clicked.</summary>
        public event RowClickEventHandler RowClick;

        /// <summary>The view was double-clicked.</summary>
        public event EventHandler DoubleClick;

        public GridColumnCollection Columns { get; }

        /// <summary>The columns the rows are sorted by.</summary>
        public GridColumnSortInfoCollection SortInfo { get; }

        public GridOptionsView OptionsView { get; }

        public GridOptionsBehavior OptionsBehavior { get; }

        public GridOptionsDetail OptionsDetail { get; }

        public GroupFooterShowMode GroupFooterShowMode { get; set; } = GroupFooterShowMode.VisibleIfExpanded;

        /// <summary>The number of rows the view shows.</summary>
        public int RowCount
        {
            get { return order.Length; }
        }

        /// <summary>The handle of the focused row; a negative handle when there is none.</summary>
        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                if (IsDataRow(value))
                {
                    FocusRow(value);
                }
            }
        }

        /// <summary>The row with the handle (its index in the data source); null for other handles.</summary>
        public object GetRow(int rowHandle)
        {
            return IsDataRow(rowHandle) ? rows[rowHandle] : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(focusedRowHandle);
        }

        /// <summary>The handles of the selected rows, in the order shown.</summary>
        public int[] GetSelectedRows()
        {
            if (control != null && control.Table.Columns.Count > 0)
            {
                return control.Table.SelectedRows.Cast<DataGridViewRow>()
                    .OrderBy(row => row.Index)
                    .Select(row => (int)row.Tag)
                    .ToArray();
            }
            return IsDataRow(focusedRowHandle) ? new[] { focusedRowHandle } : new int[0];
        }

        /// <summary>The handle of the row shown at the position (0 is the top row).</summary>
        public int GetVisibleRowHandle(int rowVisibleIndex)
        {
            // In this stub a handle is always the row's index in the data source, so after a sort
            // the handle at position 0 can be any index. In DevExpress, data row handles follow
            // the view's sorted order, and GetDataSourceRowIndex turns a handle into a source
            // index.
            return rowVisibleIndex >= 0 && rowVisibleIndex < order.Length ? order[rowVisibleIndex] : InvalidRowHandle;
        }

        internal override void Attach(GridControl gridControl)
        {
            control = gridControl;
            DataGridView table = control.Table;
            table.CurrentCellChanged += OnCurrentCellChanged;
            table.CellFormatting += OnCellFormatting;
            table.CellMouseClick += OnCellMouseClick;
            table.MouseDoubleClick += OnMouseDoubleClick;
            table.ColumnHeaderMouseClick += OnColumnHeaderMouseClick;
            table.CellContentClick += OnCellContentClick;
            table.EditingControlShowing += OnEditingControlShowing;
            table.CellEndEdit += OnCellEndEdit;
            table.CellValueChanged += OnCellValueChanged;
            table.DataError += OnDataError;
            table.Scroll += OnTableLayoutChanged;
            table.ColumnWidthChanged += OnTableLayoutChanged;
            table.SizeChanged += OnTableLayoutChanged;
            control.Footer.Paint += OnFooterPaint;
            LayoutChanged();
        }

        internal override void Detach()
        {
            if (control == null)
            {
                return;
            }
            DataGridView table = control.Table;
            table.CurrentCellChanged -= OnCurrentCellChanged;
            table.CellFormatting -= OnCellFormatting;
            table.CellMouseClick -= OnCellMouseClick;
            table.MouseDoubleClick -= OnMouseDoubleClick;
            table.ColumnHeaderMouseClick -= OnColumnHeaderMouseClick;
            table.CellContentClick -= OnCellContentClick;
            table.EditingControlShowing -= OnEditingControlShowing;
            table.CellEndEdit -= OnCellEndEdit;
            table.CellValueChanged -= OnCellValueChanged;
            table.DataError -= OnDataError;
            table.Scroll -= OnTableLayoutChanged;
            table.ColumnWidthChanged -= OnTableLayoutChanged;
            table.SizeChanged -= OnTableLayoutChanged;
            control.Footer.Paint -= OnFooterPaint;
            control.Footer.Visible = false;
            filling = true;
            table.Rows.Clear();
            table.Columns.Clear();
            filling = false;
            control = null;
            shownColumns = new List<GridColumn>();
            layoutChanged = true;
        }

        internal override void LayoutChanged()
        {
            layoutChanged = true;
            RefreshRows();
        }

        /// <summary>The VisibleIndex that puts a column after the visible ones.</summary>
        internal int NextVisibleIndex()
        {
            return Columns.Where(c => c.Visible).Select(c => c.VisibleIndex + 1).DefaultIfEmpty(0).Max();
        }

        internal override void RefreshRows()
        {
            if (control == null || IsInitializing || control.IsInitializing)
            {
                return;
            }
            DataGridView table = control.Table;
            object focusedRow = GetFocusedRow();
            int focusedPosition = Array.IndexOf(order, focusedRowHandle);
            int firstShown = table.Rows.Count > 0 ? table.FirstDisplayedScrollingRowIndex : -1;
            if (table.IsCurrentCellInEditMode)
            {
                table.CancelEdit();
            }
            filling = true;
            try
            {
                rows = control.ReadRows();
                ForgetUnboundValuesOfGoneRows();
                object sample = rows.Cast<object>().FirstOrDefault(row => row != null);
                PropertyDescriptorCollection rowProperties = control.ReadRowProperties();
                table.Rows.Clear();
                LayOutColumns(table, sample, rowProperties);
                order = SortedHandles();
                if (table.Columns.Count > 0)
                {
                    DataGridViewRow[] shown = new DataGridViewRow[order.Length];
                    for (int i = 0; i < order.Length; i++)
                    {
                        shown[i] = new DataGridViewRow { Tag = order[i] };
                        shown[i].CreateCells(table, CellValues(order[i]));
                    }
                    table.Rows.AddRange(shown);
                }
                if (table.IsHandleCreated && firstShown > 0 && firstShown < table.Rows.Count)
                {
                    table.FirstDisplayedScrollingRowIndex = firstShown;
                }
            }
            finally
            {
                filling = false;
            }
            control.Footer.Visible = OptionsView.ShowFooter;
            control.Footer.Invalidate();

            int handle = focusedRow == null ? -1 : IndexOfRow(focusedRow);
            if (control.HasSourceCurrent(out object current))
            {
                handle = current == null ? -1 : IndexOfRow(current);
            }
            else if (handle < 0 && order.Length > 0)
            {
                handle = order[Math.Min(Math.Max(focusedPosition, 0), order.Length - 1)];
            }
            if (handle >= 0)
            {
                FocusRow(handle, !ReferenceEquals(rows[handle], focusedRow));
            }
            else
            {
                ClearFocus(focusedRow != null);
            }
        }

        internal override void RefreshRow(int rowHandle)
        {
            if (control == null || IsInitializing || control.IsInitializing)
            {
                return;
            }
            IList current = control.SourceList;
            if (current == null || current.Count != rows.Count || !IsDataRow(rowHandle))
            {
                RefreshRows();
                return;
            }
            rows[rowHandle] = current[rowHandle];
            int position = Array.IndexOf(order, rowHandle);
            DataGridView table = control.Table;
            if (position < 0 || position >= table.Rows.Count || (table.IsCurrentCellInEditMode && table.CurrentCell.RowIndex == position))
            {
                return;
            }
            object[] values = CellValues(rowHandle);
            filling = true;
            try
            {
                for (int i = 0; i < values.Length; i++)
                {
                    table.Rows[position].Cells[i].Value = values[i];
                }
            }
            finally
            {
                filling = false;
            }
        }

        internal override void SourceCurrentChanged(int position, object row)
        {
            int handle = row != null ? IndexOfRow(row) : position;
            if (IsDataRow(handle) && handle != focusedRowHandle)
            {
                FocusRow(handle);
            }
            else if (!IsDataRow(handle))
            {
                ClearFocus(false);
            }
        }

        private bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < rows.Count;
        }

        private int IndexOfRow(object row)
        {
            for (int i = 0; i < rows.Count; i++)
            {
                if (ReferenceEquals(rows[i], row))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>Puts the Visible columns into the DataGridView when they differ from what it shows.</summary>
        private void LayOutColumns(DataGridView table, object sample, PropertyDescriptorCollection rowProperties)
        {
            List<GridColumn> visible = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            List<bool> checkBoxes = visible.Select(c => ShowsCheckBox(c, sample, rowProperties)).ToList();
            bool same = !layoutChanged && visible.SequenceEqual(shownColumns)
                && checkBoxes.SequenceEqual(table.Columns.Cast<DataGridViewColumn>().Select(c => c is DataGridViewCheckBoxColumn));
            if (!same)
            {
                AddColumns(table, visible, checkBoxes, sample, rowProperties);
            }
            foreach (DataGridViewColumn shown in table.Columns)
            {
                GridColumnSortInfo sort = SortInfo.FirstOrDefault(s => s.Column == shown.Tag);
                shown.HeaderCell.SortGlyphDirection = sort == null || sort.SortOrder == ColumnSortOrder.None ? SortOrder.None
                    : sort.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
            }
        }

        private void AddColumns(DataGridView table, List<GridColumn> visible, List<bool> checkBoxes, object sample,
            PropertyDescriptorCollection rowProperties)
        {
            table.Columns.Clear();
            table.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            bool viewEditable = OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
            // Fill weights are the widths, scaled down where their sum would pass what a DataGridView takes.
            double weightScale = Math.Min(1.0, 60000.0 / Math.Max(1, visible.Sum(c => Math.Max(c.Width, 1))));
            for (int i = 0; i < visible.Count; i++)
            {
                GridColumn column = visible[i];
                DataGridViewColumn shown = checkBoxes[i] ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                shown.Name = column.Name ?? column.FieldName;
                shown.HeaderText = column.HeaderText;
                shown.Tag = column;
                shown.MinimumWidth = Math.Max(column.MinWidth, 2);
                shown.Width = Math.Max(column.Width, shown.MinimumWidth);
                shown.FillWeight = (float)Math.Max(Math.Max(column.Width, 1) * weightScale, 1.0);
                shown.SortMode = DataGridViewColumnSortMode.Programmatic;
                PropertyDescriptor property = column.FindProperty(sample, rowProperties);
                bool writable = column.UnboundType != UnboundColumnType.Bound || (property != null && !property.IsReadOnly);
                shown.ReadOnly = !(viewEditable && column.OptionsColumn.Editable && writable);
                table.Columns.Add(shown);
            }
            shownColumns = visible;
            layoutChanged = false;
        }

        private static bool ShowsCheckBox(GridColumn column, object sample, PropertyDescriptorCollection rowProperties)
        {
            if (column.UnboundType == UnboundColumnType.Boolean)
            {
                return true;
            }
            PropertyDescriptor property = column.FindProperty(sample, rowProperties);
            return property != null && (property.PropertyType == typeof(bool) || property.PropertyType == typeof(bool?));
        }

        /// <summary>The row handles in the order of SortInfo (rows with equal keys keep the source order).</summary>
        private int[] SortedHandles()
        {
            int[] handles = Enumerable.Range(0, rows.Count).ToArray();
            List<GridColumnSortInfo> sorts = SortInfo.Where(s => s.Column != null && s.SortOrder != ColumnSortOrder.None).ToList();
            if (sorts.Count == 0)
            {
                return handles;
            }
            object[][] keys = sorts.Select(s => handles.Select(h => CellValue(h, s.Column)).ToArray()).ToArray();
            Array.Sort(handles, (a, b) =>
            {
                for (int i = 0; i < sorts.Count; i++)
                {
                    int result = CompareValues(keys[i][a], keys[i][b]);
                    if (result != 0)
                    {
                        return sorts[i].SortOrder == ColumnSortOrder.Descending ? -result : result;
                    }
                }
                return a.CompareTo(b);
            });
            return handles;
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == null ? (b == null ? 0 : -1) : 1;
            }
            try
            {
                return Comparer.Default.Compare(a, b);
            }
            catch (ArgumentException)
            {
                return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
            }
        }

        /// <summary>The cell values of a row for the shown columns: bools for check boxes, text otherwise.</summary>
        private object[] CellValues(int rowHandle)
        {
            DataGridView table = control.Table;
            object[] values = new object[table.Columns.Count];
            for (int i = 0; i < values.Length; i++)
            {
                object value = CellValue(rowHandle, (GridColumn)table.Columns[i].Tag);
                values[i] = table.Columns[i] is DataGridViewCheckBoxColumn ? (object)(value is bool check && check) : DisplayText(value);
            }
            return values;
        }

        /// <summary>The value of a row in a column: the property at FieldName, or the unbound column's own value.</summary>
        private object CellValue(int rowHandle, GridColumn column)
        {
            object row = rows[rowHandle];
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                if (row != null && unboundValues.TryGetValue(row, out Dictionary<GridColumn, object> values)
                    && values.TryGetValue(column, out object stored))
                {
                    return stored;
                }
                object value = column.GetValue(row);
                return value ?? (column.UnboundType == UnboundColumnType.Boolean ? (object)false : null);
            }
            return column.GetValue(row);
        }

        private static string DisplayText(object value)
        {
            if (value is DateTime date)
            {
                return date.TimeOfDay == TimeSpan.Zero ? date.ToShortDateString() : date.ToString("g");
            }
            return value == null ? "" : value.ToString();
        }

        private void ForgetUnboundValuesOfGoneRows()
        {
            if (unboundValues.Count == 0)
            {
                return;
            }
            HashSet<object> present = new HashSet<object>(rows.Cast<object>().Where(row => row != null), new ReferenceComparer());
            foreach (object gone in unboundValues.Keys.Where(row => !present.Contains(row)).ToList())
            {
                unboundValues.Remove(gone);
            }
        }

        /// <summary>Focuses a row in the DataGridView and reports the change.</summary>
        private void FocusRow(int rowHandle, bool rowReplaced = false)
        {
            DataGridView table = control?.Table;
            int position = Array.IndexOf(order, rowHandle);
            if (table != null && position >= 0 && position < table.Rows.Count && table.Columns.Count > 0)
            {
                DataGridViewColumn first = table.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                filling = true;
                try
                {
                    if (first != null && (table.CurrentCell == null || table.CurrentCell.RowIndex != position))
                    {
                        table.CurrentCell = table.Rows[position].Cells[first.Index];
                    }
                    table.ClearSelection();
                    table.Rows[position].Selected = true;
                }
                finally
                {
                    filling = false;
                }
            }
            ChangeFocus(rowHandle, rowReplaced);
        }

        /// <summary>Shows no row focused (the source has no current item) and reports the change.</summary>
        private void ClearFocus(bool rowReplaced)
        {
            DataGridView table = control?.Table;
            if (table != null)
            {
                filling = true;
                try
                {
                    table.CurrentCell = null;
                    table.ClearSelection();
                }
                finally
                {
                    filling = false;
                }
            }
            ChangeFocus(InvalidRowHandle, rowReplaced);
        }

        private void ChangeFocus(int rowHandle, bool rowReplaced)
        {
            int previous = focusedRowHandle;
            if (previous == rowHandle && !rowReplaced)
            {
                return;
            }
            focusedRowHandle = rowHandle;
            if (control != null && IsDataRow(rowHandle))
            {
                control.SetSourceCurrent(rowHandle, rows[rowHandle]);
            }
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, rowHandle));
        }

        private int HandleAt(int rowIndex)
        {
            return rowIndex >= 0 && rowIndex < control.Table.Rows.Count ? (int)control.Table.Rows[rowIndex].Tag : InvalidRowHandle;
        }

        private void OnCurrentCellChanged(object sender, EventArgs e)
        {
            if (filling)
            {
                return;
            }
            DataGridViewCell cell = control.Table.CurrentCell;
            if (cell != null)
            {
                ChangeFocus(HandleAt(cell.RowIndex), false);
            }
        }

        private void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int handle = HandleAt(e.RowIndex);
            if (RowStyle == null || !IsDataRow(handle))
            {
                return;
            }
            RowStyleEventArgs args = new RowStyleEventArgs(handle, new AppearanceObject());
            RowStyle(this, args);
            AppearanceObject appearance = args.Appearance;
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty)
            {
                e.CellStyle.BackColor = appearance.BackColor;
            }
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty)
            {
                e.CellStyle.ForeColor = appearance.ForeColor;
            }
            if (appearance.Options.UseFont && appearance.Font != null)
            {
                e.CellStyle.Font = appearance.Font;
            }
        }

        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int handle = HandleAt(e.RowIndex);
            if (IsDataRow(handle) && RowClick != null)
            {
                Rectangle cell = control.Table.GetCellDisplayRectangle(Math.Max(e.ColumnIndex, 0), e.RowIndex, false);
                MouseEventArgs mouse = new MouseEventArgs(e.Button, e.Clicks, cell.X + e.X, cell.Y + e.Y, e.Delta);
                RowClick(this, new RowClickEventArgs(mouse, handle));
            }
        }

        private void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }

        private void OnColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.ColumnIndex < 0)
            {
                return;
            }
            GridColumn column = (GridColumn)control.Table.Columns[e.ColumnIndex].Tag;
            GridColumnSortInfo current = SortInfo.FirstOrDefault(s => s.Column == column);
            ColumnSortOrder next = current != null && current.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            SortInfo.Set(new GridColumnSortInfo(column, next));
        }

        private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A check box changes at the click, so it is committed at once (Mono marks no cell dirty for it).
            DataGridView table = control.Table;
            if (table.IsCurrentCellInEditMode && table.CurrentCell is DataGridViewCheckBoxCell)
            {
                table.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void OnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (editingControl != null)
            {
                editingControl.TextChanged -= OnEditingTextChanged;
            }
            editingControl = e.Control;
            editingControl.TextChanged += OnEditingTextChanged;
        }

        private void OnEditingTextChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = control.Table.CurrentCell;
            if (cell != null && editingControl != null)
            {
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(HandleAt(cell.RowIndex),
                    (GridColumn)control.Table.Columns[cell.ColumnIndex].Tag, editingControl.Text));
            }
        }

        private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (editingControl != null)
            {
                editingControl.TextChanged -= OnEditingTextChanged;
                editingControl = null;
            }
        }

        /// <summary>Writes an edited cell to its row (or to the unbound column's values).</summary>
        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int handle = HandleAt(e.RowIndex);
            if (filling || e.ColumnIndex < 0 || !IsDataRow(handle))
            {
                return;
            }
            DataGridViewCell cell = control.Table.Rows[e.RowIndex].Cells[e.ColumnIndex];
            GridColumn column = (GridColumn)control.Table.Columns[e.ColumnIndex].Tag;
            object value = cell.Value;
            if (cell is DataGridViewCheckBoxCell)
            {
                value = value is bool check && check;
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(handle, column, value));
            }
            object row = rows[handle];
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                if (row != null)
                {
                    if (!unboundValues.TryGetValue(row, out Dictionary<GridColumn, object> values))
                    {
                        unboundValues[row] = values = new Dictionary<GridColumn, object>();
                    }
                    values[column] = value;
                }
                return;
            }
            filling = true;
            try
            {
                if (!column.TrySetValue(row, value))
                {
                    cell.Value = CellValues(handle)[e.ColumnIndex];
                }
            }
            finally
            {
                filling = false;
            }
        }

        private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void OnTableLayoutChanged(object sender, EventArgs e)
        {
            control?.Footer.Invalidate();
        }

        /// <summary>Draws each column's summaries in the footer, under the column.</summary>
        private void OnFooterPaint(object sender, PaintEventArgs e)
        {
            DataGridView table = control.Table;
            Panel footer = control.Footer;
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, footer.Width, 0);
            for (int i = 0; i < table.Columns.Count; i++)
            {
                GridColumn column = (GridColumn)table.Columns[i].Tag;
                if (column.Summary.Count == 0)
                {
                    continue;
                }
                Rectangle cell = table.GetColumnDisplayRectangle(i, false);
                if (cell.Width <= 0)
                {
                    continue;
                }
                string text = string.Join(" ", column.Summary.Select(s => s.GetDisplayText(RowCount)));
                Rectangle bounds = new Rectangle(table.Left + cell.X - footer.Left, 1, cell.Width, footer.Height - 1);
                TextRenderer.DrawText(e.Graphics, text, footer.Font, bounds, footer.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        /// <summary>Compares rows by reference, whatever their own Equals says.</summary>
        private sealed class ReferenceComparer : IEqualityComparer<object>
        {
            bool IEqualityComparer<object>.Equals(object x, object y)
            {
                return ReferenceEquals(x, y);
            }

            public int GetHashCode(object obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
