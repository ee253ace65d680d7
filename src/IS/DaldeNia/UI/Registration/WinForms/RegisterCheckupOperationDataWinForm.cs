using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The check-up and coupon register: the check-ups of the inspectorate for a period, opened in
    /// the check-up dialog of their kind; marked rows are deleted together.
    /// </summary>
    public partial class RegisterCheckupOperationDataWinForm : FakeRegisterCheckupOperationDataWinForm, ICheckupRegisteredCarOperation
    {
        private RegisterCheckupOperationDataViewModel _viewModel;

        public RegisterCheckupOperationDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the register's view model, hands it to the grid and the toolbar and lists the current period.</summary>
        protected override IAbstractDataViewModel<CheckupOperationView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new RegisterCheckupOperationDataViewModel(executeType, this);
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

        /// <summary>Marks or unmarks every listed row for deletion.</summary>
        private void ceDeleteAll_CheckedChanged(object sender, EventArgs e)
        {
            _viewModel.IsDeleteAll = ceDeleteAll.Checked;
            gcData.RefreshDataSource();
        }

        IExecutableForm<CheckupRegisteredCarOperation> IDataView<CheckupRegisteredCarOperation>.EditForm
        {
            get { return new CheckupRegisteredCarOperationEditWinForm(); }
        }

        IExecutableForm<CheckupTempRegistrationCarOperation> ICheckupRegisteredCarOperation.EditTempRegistrationForm
        {
            get { return new CheckupTempRegistrationCarOperationEditWinForm(); }
        }

        IExecutableForm<TempRegistrationOperation> ICheckupRegisteredCarOperation.EditTempRegistrationOtherInspectorateForm
        {
            get { return new CheckupOtherInspectorateEditWinForm(); }
        }
    }
}
