// Stand-in for DevExpress.XtraGrid.Views.Base (DevExpress WinForms, not served here): BaseView, the
// component that shows a GridControl's rows (GridView is the one there is), and the event types of views.
using System;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view of a GridControl's data. The control's MainView is attached to it and fills it; between
    /// BeginInit and EndInit changes are only recorded and the rows are shown at EndInit.
    /// </summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private int initCount;

        internal BaseView()
        {
        }

        public string Name { get; set; }

        /// <summary>The control the view belongs to.</summary>
        public GridControl GridControl { get; set; }

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
            {
                LayoutChanged();
            }
        }

        internal bool IsInitializing
        {
            get { return initCount > 0; }
        }

        /// <summary>Starts showing the rows of the control whose MainView this view became.</summary>
        internal abstract void Attach(GridControl control);

        /// <summary>Stops showing the control's rows.</summary>
        internal abstract void Detach();

        /// <summary>Lays the columns out again and re-reads the rows (new data source, column or option change).</summary>
        internal abstract void LayoutChanged();

        /// <summary>Re-reads the rows of the data source.</summary>
        internal abstract void RefreshRows();

        /// <summary>Shows the row at the handle again after the source reported it changed.</summary>
        internal abstract void RefreshRow(int rowHandle);

        /// <summary>Focuses the source's current item: by its position (-1 when unknown) or the item itself.</summary>
        internal abstract void SourceCurrentChanged(int position, object row);

        protected override void Dispose(bool disposing)
        {
            if (disposing && GridControl != null && ReferenceEquals(GridControl.MainView, this))
            {
                GridControl.MainView = null;
            }
            base.Dispose(disposing);
        }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>A cell's new value: the row handle, the column and the value.</summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object Value { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>The row handles focused before and after the change.</summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }

        public int FocusedRowHandle { get; }
    }
}
