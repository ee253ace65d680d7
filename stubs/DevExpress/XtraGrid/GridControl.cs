// Stand-in for DevExpress.XtraGrid.GridControl (DevExpress WinForms, not served here): a UserControl
// hosting a System.Windows.Forms.DataGridView and a summary footer; its MainView fills them from
// DataSource and follows the source's change notifications.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows the rows of DataSource (an IList, IListSource, BindingSource, collection view or any
    /// IEnumerable) through MainView. A source that notifies changes (IBindingList,
    /// INotifyCollectionChanged) is followed; RefreshDataSource re-reads any source. When the source is a
    /// BindingSource or an ICollectionView, the focused row and the source's current item follow each other
    /// (no row is focused while the source has no current item).
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly System.Windows.Forms.DataGridView table;
        private readonly Panel footer;
        private object dataSource;
        private BaseView mainView;
        private int initCount;

        public GridControl()
        {
            table = new System.Windows.Forms.DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                RowHeadersVisible = false,
                BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.None
            };
            table.MouseDoubleClick += (sender, e) => OnDoubleClick(e);
            footer = new Panel { Dock = DockStyle.Bottom, Height = 20, Visible = false };
            Controls.Add(table);
            Controls.Add(footer);
            ViewCollection = new BaseViewCollection(this);
        }

        /// <summary>The rows to show; see the class summary for what it may be.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (ReferenceEquals(dataSource, value))
                {
                    return;
                }
                Unhook(dataSource);
                dataSource = value;
                Hook(dataSource);
                if (mainView != null)
                {
                    mainView.LayoutChanged();
                }
            }
        }

        /// <summary>The view that shows the rows; it joins ViewCollection.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (ReferenceEquals(mainView, value))
                {
                    return;
                }
                if (mainView != null)
                {
                    mainView.Detach();
                }
                mainView = value;
                if (mainView != null)
                {
                    if (!ViewCollection.Contains(mainView))
                    {
                        ViewCollection.Add(mainView);
                    }
                    mainView.Attach(this);
                }
            }
        }

        /// <summary>The views that belong to this control.</summary>
        public BaseViewCollection ViewCollection { get; }

        /// <summary>The menu manager whose menus the grid's context menus follow.</summary>
        public IDXMenuManager MenuManager { get; set; }

        /// <summary>Re-reads the data source and shows it again.</summary>
        public void RefreshDataSource()
        {
            if (mainView != null)
            {
                mainView.RefreshRows();
            }
        }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0 && mainView != null)
            {
                mainView.LayoutChanged();
            }
        }

        /// <summary>The DataGridView that shows the rows (filled by MainView).</summary>
        internal System.Windows.Forms.DataGridView Table
        {
            get { return table; }
        }

        /// <summary>The strip under the rows where the column summaries are drawn.</summary>
        internal Panel Footer
        {
            get { return footer; }
        }

        internal bool IsInitializing
        {
            get { return initCount > 0; }
        }

        /// <summary>A snapshot of the rows of DataSource; a row handle is an index into it.</summary>
        internal IList ReadRows()
        {
            ArrayList rows = new ArrayList();
            if (RowSource is IEnumerable source)
            {
                foreach (object row in source)
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        /// <summary>The rows of DataSource when it is (or gives) a list; null otherwise.</summary>
        internal IList SourceList
        {
            get { return RowSource as IList; }
        }

        private object RowSource
        {
            get { return dataSource is IListSource listSource && !(dataSource is IList) ? listSource.GetList() : dataSource; }
        }

        /// <summary>The properties of the rows' type as the source declares it (also when it is empty).</summary>
        internal PropertyDescriptorCollection ReadRowProperties()
        {
            try
            {
                return dataSource == null ? null : ListBindingHelper.GetListItemProperties(dataSource);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Whether the source keeps a current item (BindingSource, ICollectionView); current is null where it has none.</summary>
        internal bool HasSourceCurrent(out object current)
        {
            current = dataSource is BindingSource bindingSource ? bindingSource.Current : (dataSource as ICollectionView)?.CurrentItem;
            return dataSource is BindingSource || dataSource is ICollectionView;
        }

        /// <summary>Moves the source's current item (BindingSource, ICollectionView) to the focused row.</summary>
        internal void SetSourceCurrent(int rowHandle, object row)
        {
            if (dataSource is BindingSource bindingSource)
            {
                if (rowHandle >= 0 && rowHandle < bindingSource.Count && bindingSource.Position != rowHandle)
                {
                    bindingSource.Position = rowHandle;
                }
            }
            else if (dataSource is ICollectionView view && row != null && !Equals(view.CurrentItem, row))
            {
                view.MoveCurrentTo(row);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Unhook(dataSource);
                if (mainView != null)
                {
                    mainView.Detach();
                }
            }
            base.Dispose(disposing);
        }

        private void Hook(object source)
        {
            if (source is IBindingList bindingList)
            {
                bindingList.ListChanged += OnListChanged;
            }
            else if (source is INotifyCollectionChanged observable)
            {
                observable.CollectionChanged += OnCollectionChanged;
            }
            if (source is BindingSource bindingSource)
            {
                bindingSource.PositionChanged += OnSourceCurrentChanged;
            }
            else if (source is ICollectionView view)
            {
                view.CurrentChanged += OnSourceCurrentChanged;
            }
        }

        private void Unhook(object source)
        {
            if (source is IBindingList bindingList)
            {
                bindingList.ListChanged -= OnListChanged;
            }
            else if (source is INotifyCollectionChanged observable)
            {
                observable.CollectionChanged -= OnCollectionChanged;
            }
            if (source is BindingSource bindingSource)
            {
                bindingSource.PositionChanged -= OnSourceCurrentChanged;
            }
            else if (source is ICollectionView view)
            {
                view.CurrentChanged -= OnSourceCurrentChanged;
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (RunOnUiThread(() => OnListChanged(sender, e)) || mainView == null)
            {
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0)
            {
                mainView.RefreshRow(e.NewIndex);
            }
            else
            {
                mainView.RefreshRows();
            }
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (!RunOnUiThread(() => OnCollectionChanged(sender, e)) && mainView != null)
            {
                mainView.RefreshRows();
            }
        }

        private void OnSourceCurrentChanged(object sender, EventArgs e)
        {
            if (RunOnUiThread(() => OnSourceCurrentChanged(sender, e)) || mainView == null)
            {
                return;
            }
            if (dataSource is BindingSource bindingSource)
            {
                mainView.SourceCurrentChanged(bindingSource.Position, null);
            }
            else if (dataSource is ICollectionView view)
            {
                mainView.SourceCurrentChanged(-1, view.CurrentItem);
            }
        }

        /// <summary>Re-posts a notification that came from another thread; true when it did.</summary>
        private bool RunOnUiThread(Action action)
        {
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(action);
                return true;
            }
            return false;
        }
    }

    /// <summary>The views of a GridControl.</summary>
    public class BaseViewCollection : Collection<BaseView>
    {
        private readonly GridControl owner;

        internal BaseViewCollection(GridControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
            {
                Add(view);
            }
        }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            if (item.GridControl == null)
            {
                item.GridControl = owner;
            }
        }
    }
}
