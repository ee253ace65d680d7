using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Forms;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// Removal of a pledge (the whole pledge operation, with all its cars) by the inspectorate:
    /// the pledge is shown, OK stores the removal.
    /// </summary>
    public partial class MortgageRemovalEditWinForm : AbstractEditWinForm<MortgageRemoval>
    {
        public MortgageRemovalEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model (properties: the pledge operation) and shows the pledge removed.</summary>
        protected override IAbstractEditViewModel<MortgageRemoval> CreateEditViewModel(ExecuteType executeType, MortgageRemoval item, object[] properties)
        {
            var viewModel = new MortgageRemovalEditViewModel(executeType, item, properties, this);
            editFormButtonsControl1.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;
            var operation = viewModel.Model.MortgageOperation;
            if (operation != null)
            {
                edContractNumber.EditValue = operation.MortgageContractNumber;
                edAgreementDate.EditValue = operation.AgreementDate;
                edMortgagee.EditValue = operation.Mortgagee?.Name;
            }
            return viewModel;
        }
    }
}
