using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms.Checkup;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The register of the temporary registrations made by the inspectorate for a period, each
    /// opened in the temporary-registration dialog, with the checkups of the selected car below
    /// (a checkup or a duplicate made from there).
    /// </summary>
    public partial class RegisterCarTempRegistrationOperationDataWinForm : FakeRegisterCarTempRegistrationDataWinForm, ITempRegistrationOperationDataView
    {
        private RegisterCarTempRegistrationOperationDataViewModel _viewModel;

        public RegisterCarTempRegistrationOperationDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the register's view model, hands it and its checkups to the grids and the
        /// toolbars (the checkup commands while the register is open for changes) and lists the
        /// current period.
        /// </summary>
        protected override IAbstractDataViewModel<TempRegistrationView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new RegisterCarTempRegistrationOperationDataViewModel(executeType, this);
            var checkups = _viewModel.CheckupTempRegistrationCarOperationDataModel;
            checkups.IsEditing = _viewModel.IsEditing;
            checkups.EnsureToolBar();
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;
            gcCheckup.ViewModel = checkups;
            bmCheckup.ViewModel = checkups;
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

        IExecutableForm<TempRegistrationOperation> IDataView<TempRegistrationOperation>.EditForm
        {
            get { return new CarTempRegistrationOperationEditWinForm(); }
        }

        IExecutableForm<CheckupTempRegistrationCarOperation> IDataView<CheckupTempRegistrationCarOperation>.EditForm
        {
            get { return new CheckupTempRegistrationCarOperationEditWinForm(); }
        }

        IExecutableForm<CheckupRegisteredCarOperation> ITempRegistrationOperationDataView.PrintActOnMoreCarEditForm
        {
            get { return new ActCheckupOnMoreCarEditWinForm(); }
        }

        IExecutableForm<CheckupTempRegistrationCarOperation> ITempRegistrationOperationDataView.CheckupOnGroupEditForm
        {
            get { return new CheckupOnGroupTempRegistrationDataWinForm(); }
        }

        IExecutableForm<CheckupRegisteredCarOperation> ITempRegistrationOperationDataView.PrintDeclarationCheckupOnMoreCarEditForm
        {
            get { return new PrintDeclarationOnMoreCarWinForm(); }
        }

        IExecutableForm<CheckupTempRegistrationCarOperation> ITempRegistrationOperationDataView.PrintDeclarationCheckupOnMoreCarTempEditForm
        {
            get { return new PrintDeclarationOnMoreCarTempWinForm(); }
        }
    }
}
