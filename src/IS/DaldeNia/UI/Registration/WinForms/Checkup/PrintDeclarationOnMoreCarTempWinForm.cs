/*
 * Lists a group of machines with checkboxes and prints check-up declarations for the checked ones.
 * CreateEditViewModel builds the view model from the properties and fills the list from its
 * CarListBox. Each entry becomes one row, in the same order, pre-checked from IsSelected. The
 * ItemCheck handler writes every toggle back to the entry at the same index, so the view model's
 * flags always match the checkboxes. Each button runs one view-model command, which reads those
 * flags.
 */
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels.Checkup;

namespace IS.DaldeNia.UI.Registration.WinForms.Checkup
{
    /// <summary>The check-up declarations of a group of a person's temporarily registered machines.</summary>
    public partial class PrintDeclarationOnMoreCarTempWinForm : FakePrintDeclarationOnMoreCarTempWinForm
    {
        /// <summary>
        /// This is set only in CreateEditViewModel, and every handler below reads it, so they rely
        /// on that call having run.
        /// </summary>
        private PrintDeclarartionOnMoreCarTempViewModel _viewModel;

        public PrintDeclarationOnMoreCarTempWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the view model (properties: the operation type, the person and the List&lt;TempRegistrationView&gt; of the machines).</summary>
        protected override IAbstractEditViewModel<CheckupTempRegistrationCarOperation> CreateEditViewModel(ExecuteType executeType, CheckupTempRegistrationCarOperation item, object[] properties)
        {
            _viewModel = new PrintDeclarartionOnMoreCarTempViewModel(this, properties);
            // Clearing first keeps rows from piling up if the view model is built again.
            clbMachines.Items.Clear();
            // With a null CarListBox the list stays empty, so no ItemCheck can index into it.
            if (_viewModel.CarListBox != null)
                foreach (var machine in _viewModel.CarListBox)
                    clbMachines.Items.Add(string.Format("{0} {1} {2}", machine.Car.Mark, machine.Car.GRZNumber, machine.Car.WorkNumberText), machine.IsSelected);
            return _viewModel;
        }

        private void clbMachines_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so NewValue is the value to store. The
            // index matches only because rows were added in CarListBox order.
            _viewModel.CarListBox[e.Index].IsSelected = e.NewValue == CheckState.Checked;
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // The commands get null. The selection reaches them only through the IsSelected flags.
            _viewModel.PrintDeclarationCommand.Execute(null);
        }

        private void btnPrint2_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintDeclaration2Command.Execute(null);
        }

        private void btnPrintOther_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintDeclarationInspectionCheckupPersonGroupCar3Command.Execute(null);
        }

        private void btnPrintEmpty_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintDeclarationInspectionCheckupPersonGroupCar3EmptyCommand.Execute(null);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            _viewModel.CancelCommand.Execute(null);
        }
    }
}
