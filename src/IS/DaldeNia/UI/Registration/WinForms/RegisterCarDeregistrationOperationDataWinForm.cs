using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The register of the deregistrations made by the inspectorate for a period; a row opens in the deregistration dialog.
    /// </summary>
    public partial class RegisterCarDeregistrationOperationDataWinForm : AbstractDataWinForm<CarDeregistrationOperationView>, IDataView<CarDeregistrationOperation>
    {
        private RegisterCarDeregistrationOperationDataViewModel _viewModel;

        public RegisterCarDeregistrationOperationDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the register's view model, hands it to the grid and the toolbar and lists the current period.</summary>
        protected override IAbstractDataViewModel<CarDeregistrationOperationView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new RegisterCarDeregistrationOperationDataViewModel(executeType, this);
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;
            edStartDate.EditValue = _viewModel.StartDate;
            edEndDate.EditValue = _viewModel.EndDate;
            inspectorateFilter.Fill(_viewModel.InspectorateList, _viewModel.Inspectorate);
            _viewModel.RefreshCollection();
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

        IExecutableForm<CarDeregistrationOperation> IDataView<CarDeregistrationOperation>.EditForm
        {
            get { return new CarDeregistrationOperationEditWinForm(); }
        }
    }
}
