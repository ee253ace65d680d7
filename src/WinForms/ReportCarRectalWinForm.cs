/*
 * Shows a grid of CarRectalView rows filtered by inspectorate, person group, date range and two
 * exclusion checkboxes, all bound to a ReportCarRectalViewModel. CreateDataViewModel builds that
 * view model and hands it to the grid, the bar manager and the binding sources. The refresh button
 * asks it to reload, and UpdateDataTable redraws the grid. Ticks in the check column go straight
 * onto the row objects, and VisibleRows returns rows in their on-screen order.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
  


namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class ReportCarRectalWinForm :
        FakeReportCarRectalWinForm,
        IReportCarRectalView
    {
        private ReportCarRectalViewModel _viewModel;
        public ReportCarRectalWinForm()
            : base()
        {
            InitializeComponent();
        }

        #region IDataView<CarRectalView> Members

        IExecutableForm<CarRectalView> IDataView<CarRectalView>.EditForm
        {
            get { throw new NotSupportedException(); }
        }


        /// <summary>
        /// Sets _viewModel, which the refresh and cell-change handlers use, so this must run before
        /// either can fire.
        /// </summary>
        protected override IAbstractDataViewModel<CarRectalView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new ReportCarRectalViewModel(this);

            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;

            // The lookup's item list is filled before the view model is bound, so the Inspectorate
            // value bound next already has its choices in place.
            inspectorateBindingSource.DataSource = _viewModel.InspectorateList;

            viewModelBindingSource.DataSource = _viewModel;

            return _viewModel;
        }


        #endregion

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            _viewModel.Refresh();
        }

        public void UpdateDataTable()
        {
            gcData.RefreshDataSource();
        }

        /// <summary>
        /// The IsChecked column is unbound, so the grid keeps no value for it. Copying the new
        /// value onto the row object here is what makes the tick stick.
        /// </summary>
        private void gvData_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {

            if ((e.Column.FieldName == "IsChecked") && (e.Value != null))
            {


                if (_viewModel.DataCollection.CurrentItem != null)
                {
                    var currentRow = gvData.GetRow(e.RowHandle) as CarRectalView;
                    currentRow.IsChecked = (bool)e.Value;
                }

            }

        }


        /// <summary>
        /// Walks visible indexes 0..RowCount-1 and maps each to a row handle, so the list follows
        /// the grid's current sort and filter.
        /// </summary>
        public List<CarRectalView> VisibleRows
        {
            get
            {
                List<CarRectalView> result = new List<CarRectalView>();
                for (int i = 0; i < gvData.RowCount; i++)
                {
                    var row = gvData.GetRow(gvData.GetVisibleRowHandle(i)) as CarRectalView;

                    result.Add(row);
                }

                return result;
            }
        }

    }
}
