using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The transit plate register: the transit plates issued in the inspectorate for a period, each
    /// shown in the transit plate dialog.
    /// </summary>
    public partial class RegisterTransitIssuanceDataWinForm : FakeRegisterTransitIssuanceDataWinForm, IDataView<TransitIssuance>
    {
        private RegisterTransitIssuanceDataViewModel _viewModel;

        public RegisterTransitIssuanceDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the register's view model, hands it to the grid and the toolbar and lists the current period.</summary>
        protected override IAbstractDataViewModel<TransitIssuanceView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new RegisterTransitIssuanceDataViewModel(this);
            _viewModel.EnsureToolBar();
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;
            edStartDate.EditValue = _viewModel.StartDate;
            edEndDate.EditValue = _viewModel.EndDate;
            inspectorateFilter.Fill(_viewModel.InspectorateList, _viewModel.Inspectorate);
            return _viewModel;
        }

        /// <summary>The register of the inspectorate and the period picked.</summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            _viewModel.StartDate = edStartDate.EditValue as DateTime?;
            _viewModel.EndDate = edEndDate.EditValue as DateTime?;
            _viewModel.Inspectorate = inspectorateFilter.Inspectorate;
            _viewModel.RefreshCollection();
        }

        IExecutableForm<TransitIssuance> IDataView<TransitIssuance>.EditForm
        {
            get { return new TransitIssuanceEditWinForm(); }
        }
    }
}
