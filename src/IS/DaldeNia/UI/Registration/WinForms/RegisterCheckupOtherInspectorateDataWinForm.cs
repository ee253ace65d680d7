/*
 * Lists checkup operations in a grid bound to a single view model. CreateDataViewModel builds that
 * model, copies its default period and inspectorate into the filter editors and loads the first
 * list. The Find button writes the editors back into the same model and reloads it. The interface
 * properties below each build a new dialog on every read.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms.Checkup;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The register of the checks of other inspectorates' cars made by the inspectorate for a
    /// period, each opened in the other-inspectorate checkup dialog.
    /// </summary>
    public partial class RegisterCheckupOtherInspectorateDataWinForm : AbstractDataWinForm<TempRegistrationView>, ITempRegistrationOperationDataView
    {
        /// <summary>
        /// Assigned only in CreateDataViewModel and read by btnFind_Click, so that method must run
        /// before the Find button is used.
        /// </summary>
        private RegisterCheckupOtherInspectorateDataViewModel _viewModel;

        public RegisterCheckupOtherInspectorateDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the register's view model, hands it to the grid and the toolbar and lists the current period.</summary>
        protected override IAbstractDataViewModel<TempRegistrationView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new RegisterCheckupOtherInspectorateDataViewModel(executeType, this);
            // The grid and the toolbar get the same instance, so both work on one collection and
            // one current row.
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;
            // The editors start from the model's defaults, so pressing Find without changes
            // repeats the first query.
            edStartDate.EditValue = _viewModel.StartDate;
            edEndDate.EditValue = _viewModel.EndDate;
            inspectorateFilter.Fill(_viewModel.InspectorateList, _viewModel.Inspectorate);
            // Runs after the filter controls are filled, so the first list matches what the
            // editors show.
            _viewModel.RefreshCollection();
            return _viewModel;
        }

        /// <summary>The register of the inspectorate and the period picked.</summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            // The "as" cast gives null for an empty editor instead of throwing.
            _viewModel.StartDate = edStartDate.EditValue as DateTime?;
            _viewModel.EndDate = edEndDate.EditValue as DateTime?;
            _viewModel.Inspectorate = inspectorateFilter.Inspectorate;
            _viewModel.RefreshCollection();
        }

        /// <summary>
        /// EditForm is implemented twice for different row types. Which dialog a caller gets
        /// depends on the interface type it reads it through.
        /// </summary>
        IExecutableForm<TempRegistrationOperation> IDataView<TempRegistrationOperation>.EditForm
        {
            get { return new CheckupOtherInspectorateEditWinForm(); }
        }

        IExecutableForm<CheckupTempRegistrationCarOperation> IDataView<CheckupTempRegistrationCarOperation>.EditForm
        {
            get { return new CheckupTempRegistrationCarOperationEditWinForm(); }
        }

        /// <summary>
        /// A new form is created on every get, so no dialog state carries over between actions.
        /// </summary>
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
