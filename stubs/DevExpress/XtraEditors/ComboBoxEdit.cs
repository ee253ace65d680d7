// Stand-in for DevExpress.XtraEditors.ComboBoxEdit and LookUpEdit (DevExpress WinForms, not served here):
// ButtonEdits whose Combo button (or Alt+Down, F4, or a click when the text cannot be typed) drops down
// a Windows Forms list. ComboBoxEdit lists Properties.Items and takes the item picked (or the text typed)
// as EditValue. LookUpEdit lists the rows of Properties.DataSource in a ListView (its Columns, or just
// DisplayMember), shows the row's DisplayMember as its text and takes the row's ValueMember (the row
// itself when ValueMember is empty) as EditValue. Up and Down step through the items or rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// ComboBoxEdit and LookUpEdit build on ButtonEdit. Value changes pass through
    /// OnEditValueChanged, typed text through TryParseText and arrow steps through Step. The
    /// drop-down comes from CreatePopupControl, whose list calls PickValue on a click or Enter and
    /// ClosePopup on Escape. ComboBoxEdit raises SelectedIndexChanged by comparing each new item
    /// index with the last one it saw. LookUpEdit maps rows to values and texts through ValueMember
    /// and DisplayMember, read with TypeDescriptor. When its data source is an IBindingList, it
    /// redraws its text on ListChanged while the text box lacks focus.
    /// </summary>
    public class ComboBoxEdit : ButtonEdit
    {
        private int lastSelectedIndex = -1;

        public ComboBoxEdit()
            : base(new RepositoryItemComboBox())
        {
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        /// <summary>The index of EditValue in Properties.Items, -1 when it is not one of them.</summary>
        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public event EventHandler SelectedIndexChanged;

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            CheckSelectedIndex();
        }

        /// <summary>The width that shows the widest of the items (or the text typed).</summary>
        internal override int ContentWidth
        {
            get
            {
                int width = base.ContentWidth;
                foreach (object item in Properties.Items)
                {
                    width = Math.Max(width, WidthFor(GetDisplayText(item)));
                }
                return width;
            }
        }

        internal override bool FixedContentWidth
        {
            get { return true; }
        }

        internal override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckSelectedIndex();
        }

        /// <summary>A typed text that is an item's text picks that item; any other text is the value.</summary>
        internal override bool TryParseText(string text, bool final, out object value)
        {
            foreach (object item in Properties.Items)
            {
                if (string.Equals(GetDisplayText(item), text, StringComparison.CurrentCultureIgnoreCase))
                {
                    value = item;
                    return true;
                }
            }
            return base.TryParseText(text, final, out value);
        }

        internal override bool Step(int delta)
        {
            int count = Properties.Items.Count;
            if (count > 0)
            {
                SelectedIndex = Math.Max(0, Math.Min(count - 1, SelectedIndex + delta));
            }
            return true;
        }

        /// <summary>
        /// The drop-down here is a plain Windows Forms ListBox sized by this method, unlike
        /// DevExpress, whose ComboBoxEdit opens its own popup form.
        /// </summary>
        internal override Control CreatePopupControl()
        {
            IEnumerable<object> items = Properties.Items;
            if (Properties.Sorted)
            {
                items = items.OrderBy(item => GetDisplayText(item), StringComparer.CurrentCulture);
            }
            var list = new ListBox { IntegralHeight = false, Font = Font };
            list.Items.AddRange(items.ToArray());
            // As wide as the editor, or as the widest item needs.
            list.Width = Math.Max(Math.Max(Width, 60), items.Select(item => TextRenderer.MeasureText(GetDisplayText(item), Font).Width
                + SystemInformation.VerticalScrollBarWidth + 4).DefaultIfEmpty(0).Max());
            list.Height = Math.Max(1, Math.Min(list.Items.Count, 10)) * list.ItemHeight + 4;
            list.SelectedItem = EditValue;
            list.MouseClick += (sender, e) =>
            {
                int index = list.IndexFromPoint(e.Location);
                if (index >= 0)
                {
                    PickValue(list.Items[index]);
                }
            };
            list.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter && list.SelectedIndex >= 0)
                {
                    PickValue(list.SelectedItem);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    ClosePopup();
                }
            };
            return list;
        }

        private void CheckSelectedIndex()
        {
            int index = SelectedIndex;
            if (index != lastSelectedIndex)
            {
                lastSelectedIndex = index;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class LookUpEdit : ButtonEdit
    {
        private IBindingList boundList;

        public LookUpEdit()
            : base(new RepositoryItemLookUpEdit())
        {
        }

        public new RepositoryItemLookUpEdit Properties
        {
            get { return (RepositoryItemLookUpEdit)base.Properties; }
        }

        internal override void ApplyProperties()
        {
            ListenToDataSource();
            base.ApplyProperties();
        }

        /// <summary>The text of the row whose value is EditValue.</summary>
        internal override string GetDisplayText(object value)
        {
            if (value == null)
            {
                return "";
            }
            object row = FindRow(value);
            if (row != null)
            {
                return DisplayOf(row);
            }
            // Not among the rows (perhaps not loaded yet): a value that is a row still has its text.
            return Properties.ValueMember.Length == 0 ? DisplayOf(value) : "";
        }

        /// <summary>
        /// A typed text picks the row with that text; on leaving, the first row that starts with it.
        /// </summary>
        internal override bool TryParseText(string text, bool final, out object value)
        {
            value = null;
            if (text.Trim().Length == 0)
            {
                return Properties.AllowNullInput != DefaultBoolean.False;
            }
            if (EditValue != null && string.Equals(GetDisplayText(EditValue), text, StringComparison.CurrentCultureIgnoreCase))
            {
                value = EditValue;
                return true;
            }
            object match = FindRowByText(text);
            if (match == null && final)
            {
                match = Rows().FirstOrDefault(row => DisplayOf(row).StartsWith(text, StringComparison.CurrentCultureIgnoreCase));
            }
            if (match == null)
            {
                return false;
            }
            value = ValueOf(match);
            return true;
        }

        /// <summary>Text set by code picks the row with that text, or clears the value.</summary>
        internal override void SetText(string text)
        {
            object match = FindRowByText(text);
            SetEditValue(match == null ? null : ValueOf(match), true);
        }

        internal override bool Step(int delta)
        {
            List<object> rows = Rows().ToList();
            if (rows.Count > 0)
            {
                int index = rows.IndexOf(FindRow(EditValue));
                index = index < 0 ? (delta > 0 ? 0 : rows.Count - 1) : Math.Max(0, Math.Min(rows.Count - 1, index + delta));
                SetEditValue(ValueOf(rows[index]), true);
            }
            return true;
        }

        /// <summary>
        /// The drop-down here is a Windows Forms ListView in Details view, one item per row with a
        /// subitem per visible column, unlike DevExpress, whose LookUpEdit opens its own popup
        /// form.
        /// </summary>
        internal override Control CreatePopupControl()
        {
            List<object> rows = Rows().ToList();
            List<LookUpColumnInfo> columns = Properties.Columns.Where(column => column.Visible).ToList();
            var view = new ListView
            {
                View = View.Details,
                FullRowSelect = true,
                MultiSelect = false,
                HideSelection = false,
                HeaderStyle = Properties.ShowHeader ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None,
                Font = Font
            };
            // The columns share the editor's width (less a scroll bar when not all rows fit) by their
            // Width, each as wide as its widest cell needs; the list is as wide as its columns.
            int scrollBar = rows.Count > 10 ? SystemInformation.VerticalScrollBarWidth : 0;
            int room = Math.Max(Width, 120) - 6 - scrollBar;
            if (columns.Count == 0)
            {
                view.Columns.Add("", Math.Max(room, CellsWidth(rows, null)));
            }
            else
            {
                int total = columns.Sum(column => Math.Max(column.Width, 1));
                foreach (LookUpColumnInfo column in columns)
                {
                    view.Columns.Add(column.Caption, Math.Max(room * Math.Max(column.Width, 1) / total, CellsWidth(rows, column)),
                        ToAlignment(column.Alignment));
                }
            }
            view.Width = view.Columns.Cast<ColumnHeader>().Sum(column => column.Width) + 6 + scrollBar;
            foreach (object row in rows)
            {
                var item = new ListViewItem(CellText(row, columns.FirstOrDefault())) { Tag = row };
                for (int i = 1; i < columns.Count; i++)
                {
                    item.SubItems.Add(CellText(row, columns[i]));
                }
                view.Items.Add(item);
                if (EditValue != null && Equals(ValueOf(row), EditValue))
                {
                    item.Selected = true;
                    item.Focused = true;
                }
            }
            int header = Properties.ShowHeader ? view.Font.Height + 10 : 0;
            view.Height = Math.Max(1, Math.Min(rows.Count, 10)) * (view.Font.Height + 8) + header + 8;
            view.MouseClick += (sender, e) =>
            {
                ListViewItem item = view.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    PickValue(ValueOf(item.Tag));
                }
            };
            view.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter && view.SelectedItems.Count > 0)
                {
                    PickValue(ValueOf(view.SelectedItems[0].Tag));
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    ClosePopup();
                }
            };
            return view;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && boundList != null)
            {
                boundList.ListChanged -= OnListChanged;
                boundList = null;
            }
            base.Dispose(disposing);
        }

        private static object ListOf(object dataSource)
        {
            return dataSource is IListSource source ? source.GetList() : dataSource;
        }

        private IEnumerable<object> Rows()
        {
            return ListOf(Properties.DataSource) is IEnumerable rows && !(rows is string)
                ? rows.Cast<object>()
                : Enumerable.Empty<object>();
        }

        private object FindRowByText(string text)
        {
            return Rows().FirstOrDefault(row => string.Equals(DisplayOf(row), text, StringComparison.CurrentCultureIgnoreCase));
        }

        private object FindRow(object value)
        {
            return value == null ? null : Rows().FirstOrDefault(row => Equals(ValueOf(row), value));
        }

        private object ValueOf(object row)
        {
            return Properties.ValueMember.Length == 0 ? row : GetMember(row, Properties.ValueMember);
        }

        private string DisplayOf(object row)
        {
            object display = Properties.DisplayMember.Length == 0 ? row : GetMember(row, Properties.DisplayMember);
            return Convert.ToString(display) ?? "";
        }

        private int CellsWidth(List<object> rows, LookUpColumnInfo column)
        {
            return rows.Select(row => TextRenderer.MeasureText(CellText(row, column), Font).Width + 12).DefaultIfEmpty(0).Max();
        }

        private string CellText(object row, LookUpColumnInfo column)
        {
            return column == null ? DisplayOf(row) : column.Format.GetDisplayText(GetMember(row, column.FieldName));
        }

        private static object GetMember(object row, string name)
        {
            PropertyDescriptor property = row == null ? null : TypeDescriptor.GetProperties(row).Find(name, true);
            return property?.GetValue(row);
        }

        private static HorizontalAlignment ToAlignment(HorzAlignment alignment)
        {
            switch (alignment)
            {
                case HorzAlignment.Center: return HorizontalAlignment.Center;
                case HorzAlignment.Far: return HorizontalAlignment.Right;
                default: return HorizontalAlignment.Left;
            }
        }

        /// <summary>Rows loaded or changed after the value was set: its text is looked up again.</summary>
        private void ListenToDataSource()
        {
            IBindingList list = ListOf(Properties.DataSource) as IBindingList;
            if (list == boundList)
            {
                return;
            }
            if (boundList != null)
            {
                boundList.ListChanged -= OnListChanged;
            }
            boundList = list;
            if (boundList != null)
            {
                boundList.ListChanged += OnListChanged;
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (!Box.Focused)
            {
                RefreshDisplay();
            }
        }
    }
}
