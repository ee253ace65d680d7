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
    /// The register of the car operations made by the inspectorate for a period, each row opened in the dialog of its operation.
    /// </summary>
    public partial class RegisterCarOperationDataWinForm : AbstractDataWinForm<CarOperationView>, IRegisterDataView
    {
        private RegisterCarOperationDataViewModel _viewModel;

        public RegisterCarOperationDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the register's view model, hands it to the grid and the toolbar and lists the current period.</summary>
        protected override IAbstractDataViewModel<CarOperationView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new RegisterCarOperationDataViewModel(executeType, this);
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

        IExecutableForm<CarOperation> IDataView<CarOperation>.EditForm
        {
            get { return new CarChangeOperationEditWinForm(); }
        }

        /// <summary>The registration dialog, for a row of a registration.</summary>
        public IExecutableForm<CarOperation> CarRegistrationOperation
        {
            get { return new CarRegistrationOperationEditWinForm(); }
        }

        /// <summary>The change dialog, for a row of any other operation.</summary>
        public IExecutableForm<CarOperation> CarChangeOperation
        {
            get { return new CarChangeOperationEditWinForm(); }
        }
    }
}
