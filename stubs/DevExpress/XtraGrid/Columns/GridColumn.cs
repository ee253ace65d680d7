// Stand-in for DevExpress.XtraGrid.Columns (DevExpress WinForms, not served here): GridColumn and its
// options, sort info and summaries. A column shows the row's value at FieldName (a property path such as
// "Inspectorate.Code") in the GridView's DataGridView.
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// A column of a GridView. It is shown when Visible (VisibleIndex 0 or more), in VisibleIndex order;
    /// Visible = false sets VisibleIndex to -1. A change re-lays out the view that owns the column.
    /// </summary>
    public class GridColumn : Component
    {
        private string caption = "";
        private string fieldName = "";
        private int visibleIndex = -1;
        private int width = 75;
        private int minWidth = 20;
        private UnboundColumnType unboundType = UnboundColumnType.Bound;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn(Changed);
            Summary = new GridColumnSummaryItemCollection(Changed);
        }

        public string Name { get; set; }

        /// <summary>The header text; FieldName when empty.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Changed(); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value ?? ""; Changed(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible)
                {
                    return;
                }
                visibleIndex = value ? (View == null ? 0 : View.NextVisibleIndex()) : -1;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value < 0 ? -1 : value; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        public int MinWidth
        {
            get { return minWidth; }
            set { minWidth = Math.Max(value, 0); Changed(); }
        }

        public OptionsColumn OptionsColumn { get; }

        /// <summary>The summaries drawn in the footer under the column.</summary>
        public GridColumnSummaryItemCollection Summary { get; }

        public UnboundColumnType UnboundType
        {
            get { return unboundType; }
            set { unboundType = value; Changed(); }
        }

        /// <summary>The view whose Columns hold this column.</summary>
        internal GridView View { get; set; }

        /// <summary>The header text.</summary>
        internal string HeaderText
        {
            get { return caption.Length > 0 ? caption : fieldName; }
        }

        /// <summary>The row's value at FieldName; null when a step of the path is null or missing.</summary>
        internal object GetValue(object row)
        {
            object value = row;
            foreach (string part in fieldName.Split('.'))
            {
                if (value == null)
                {
                    return null;
                }
                PropertyDescriptor property = TypeDescriptor.GetProperties(value)[part];
                if (property == null)
                {
                    return null;
                }
                value = property.GetValue(value);
            }
            return value;
        }

        /// <summary>
        /// The property at the end of the FieldName path, looked up on a row (or, with no row, on the
        /// source's row properties); null when the path does not exist.
        /// </summary>
        internal PropertyDescriptor FindProperty(object sampleRow, PropertyDescriptorCollection rowProperties)
        {
            string[] parts = fieldName.Split('.');
            PropertyDescriptorCollection properties = sampleRow != null ? TypeDescriptor.GetProperties(sampleRow) : rowProperties;
            PropertyDescriptor property = null;
            for (int i = 0; i < parts.Length; i++)
            {
                property = properties == null ? null : properties[parts[i]];
                if (property == null)
                {
                    return null;
                }
                if (i < parts.Length - 1)
                {
                    object next = sampleRow == null ? null : property.GetValue(sampleRow);
                    sampleRow = next;
                    properties = next != null ? TypeDescriptor.GetProperties(next) : TypeDescriptor.GetProperties(property.PropertyType);
                }
            }
            return property;
        }

        /// <summary>
        /// Writes a value at FieldName, converting text to the property's type; false when the path
        /// does not lead to a writable property or the value does not convert.
        /// </summary>
        internal bool TrySetValue(object row, object value)
        {
            string[] parts = fieldName.Split('.');
            object owner = row;
            for (int i = 0; i < parts.Length - 1 && owner != null; i++)
            {
                PropertyDescriptor step = TypeDescriptor.GetProperties(owner)[parts[i]];
                owner = step == null ? null : step.GetValue(owner);
            }
            PropertyDescriptor property = owner == null ? null : TypeDescriptor.GetProperties(owner)[parts[parts.Length - 1]];
            if (property == null || property.IsReadOnly)
            {
                return false;
            }
            try
            {
                property.SetValue(owner, Convert(value, property.PropertyType));
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is NotSupportedException
                || ex is ArgumentException || ex is OverflowException)
            {
                return false;
            }
        }

        private static object Convert(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            bool empty = value == null || (value is string text && text.Length == 0 && target != typeof(string));
            if (empty)
            {
                if (type.IsValueType && Nullable.GetUnderlyingType(type) == null)
                {
                    throw new FormatException("An empty value does not fit " + type.Name + ".");
                }
                return null;
            }
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (value is string s)
            {
                return TypeDescriptor.GetConverter(target).ConvertFromString(null, CultureInfo.CurrentCulture, s);
            }
            return System.Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        private void Changed()
        {
            if (View != null)
            {
                View.LayoutChanged();
            }
        }
    }

    /// <summary>What the user may do with a column's cells.</summary>
    public class OptionsColumn
    {
        private readonly Action changed;
        private bool readOnly;
        private bool allowFocus = true;
        private bool allowEdit = true;

        internal OptionsColumn(Action changed)
        {
            this.changed = changed;
        }

        /// <summary>The cells may be focused but not changed.</summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; changed(); }
        }

        /// <summary>When false the cells cannot be focused, so they are not edited either.</summary>
        public bool AllowFocus
        {
            get { return allowFocus; }
            set { allowFocus = value; changed(); }
        }

        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; changed(); }
        }

        /// <summary>Whether the column's cells take edits.</summary>
        internal bool Editable
        {
            get { return allowEdit && allowFocus && !readOnly; }
        }
    }

    /// <summary>The columns of a GridView.</summary>
    public class GridColumnCollection : NotifyingCollection<GridColumn>
    {
        private readonly GridView view;

        internal GridColumnCollection(GridView view)
            : base(view.LayoutChanged)
        {
            this.view = view;
        }

        private protected override void ItemAdded(GridColumn item)
        {
            item.View = view;
        }

        private protected override void ItemRemoved(GridColumn item)
        {
            item.View = null;
        }
    }

    /// <summary>Sorts a view's rows by a column.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        internal GridColumn Column { get; }

        internal ColumnSortOrder SortOrder { get; }
    }

    /// <summary>The sort columns of a view, first one first; a change re-sorts the rows.</summary>
    public class GridColumnSortInfoCollection : NotifyingCollection<GridColumnSortInfo>
    {
        internal GridColumnSortInfoCollection(Action changed)
            : base(changed)
        {
        }

        /// <summary>Puts one sort in place of all the others.</summary>
        internal void Set(GridColumnSortInfo info)
        {
            Items.Clear();
            Items.Add(info);
            Notify();
        }
    }

    /// <summary>The summaries of a column.</summary>
    public class GridColumnSummaryItemCollection : NotifyingCollection<GridSummaryItem>
    {
        internal GridColumnSummaryItemCollection(Action changed)
            : base(changed)
        {
        }
    }
}
