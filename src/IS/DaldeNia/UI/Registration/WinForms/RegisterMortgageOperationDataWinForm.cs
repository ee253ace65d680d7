using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The pledge register: the cars pledged in the inspectorate for a period, each opened in the
    /// pledge dialog of its pledge.
    /// </summary>
    public partial class RegisterMortgageOperationDataWinForm : FakeRegisterMortgageOperationDataWinForm, IDataView<MortgageOperation>
    {
        private RegisterMortgageOperationDataViewModel _viewModel;

        public RegisterMortgageOperationDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the register's view model, hands it to the grid and the toolbar and lists the current period.</summary>
        protected override IAbstractDataViewModel<MortgageOperationView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new RegisterMortgageOperationDataViewModel(executeType, this);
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

        /// <summary>
        /// The pledge dialog. A row is a pledged car (its id is not the pledge's): the selected row
        /// is opened as its pledge operation.
        /// </summary>
        IExecutableForm<MortgageOperation> IDataView<MortgageOperation>.EditForm
        {
            get { return new PledgeOfRowForm(this); }
        }

        /// <summary>Opens the pledge dialog on the pledge of the register's selected row.</summary>
        private class PledgeOfRowForm : IExecutableForm<MortgageOperation>
        {
            private readonly RegisterMortgageOperationDataWinForm _owner;

            public PledgeOfRowForm(RegisterMortgageOperationDataWinForm owner)
            {
                _owner = owner;
            }

            public void Execute(ExecuteType executeType, MortgageOperation item, AfterExecuteAction<MortgageOperation> afterExecute = null, params object[] properties)
            {
                var row = _owner._viewModel.SelectedItem;
                if (item != null && row != null && item.Id == row.Id)
                    item = new MortgageOperation { Id = row.Operation_Id };
                new MortgageOperationEditWinForm().Execute(executeType, item, afterExecute, properties);
            }
        }
    }
}
