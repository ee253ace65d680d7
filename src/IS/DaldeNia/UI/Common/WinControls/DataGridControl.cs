using System;
using DevExpress.XtraGrid;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Grid that shows the rows of a view model: its focused row is the view model's selected
    /// row, and a double click edits the row (or picks it, in a window opened to pick one).
    /// </summary>
    public class DataGridControl : GridControl
    {
        private IEditableDataViewModel _viewModel;

        public RangeListCollectionView DataCollection
        {
            get { return DataSource as RangeListCollectionView; }
            set { if (value != null) DataSource = value; }
        }

        public IEditableDataViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                if (_viewModel == null)
                    ((DevExpress.XtraGrid.Views.Grid.GridView)MainView).DoubleClick += OnRowDoubleClick;
                if (_viewModel is System.ComponentModel.INotifyPropertyChanged oldModel)
                    oldModel.PropertyChanged -= OnViewModelPropertyChanged;
                _viewModel = value;
                DataCollection = value.DataCollection;
                if (_viewModel is System.ComponentModel.INotifyPropertyChanged newModel)
                    newModel.PropertyChanged += OnViewModelPropertyChanged;
            }
        }

        /// <summary>A view model that read its rows into a new collection (property "DataCollection") gets it shown.</summary>
        private void OnViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DataCollection")
                DataCollection = _viewModel.DataCollection;
        }

        private void OnRowDoubleClick(object sender, EventArgs e)
        {
            var form = FindForm() as IDataWinForm;
            if (form != null && form.IsSelecting)
                form.SelectCurrent();
            else if (_viewModel.EditCommand.CanExecute(null))
                _viewModel.EditCommand.Execute(null);
        }
    }

    /// <summary>The grid's view.</summary>
    public class DataGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
    }
}
