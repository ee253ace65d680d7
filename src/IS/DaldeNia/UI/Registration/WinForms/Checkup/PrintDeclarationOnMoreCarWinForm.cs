using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels.Checkup;

namespace IS.DaldeNia.UI.Registration.WinForms.Checkup
{
    /// <summary>The check-up declarations of a group of a person's registered machines.</summary>
    public partial class PrintDeclarationOnMoreCarWinForm : FakePrintDeclarationOnMoreCarWinForm
    {
        private PrintDeclarartionOnMoreCarViewModel _viewModel;
        private bool _filling;

        public PrintDeclarationOnMoreCarWinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the view model (properties: the operation type, the person id and the List&lt;CarView&gt;
        /// of the machines; [4] and [5] the machines and the statement of an EPGU statement).
        /// </summary>
        protected override IAbstractEditViewModel<CheckupRegisteredCarOperation> CreateEditViewModel(ExecuteType executeType, CheckupRegisteredCarOperation item, object[] properties)
        {
            _viewModel = new PrintDeclarartionOnMoreCarViewModel(this, properties);
            FillMachines();
            return _viewModel;
        }

        /// <summary>Shows the machines of the view model with their marks.</summary>
        private void FillMachines()
        {
            _filling = true;
            clbMachines.Items.Clear();
            if (_viewModel.CarListBox != null)
                foreach (var machine in _viewModel.CarListBox)
                    clbMachines.Items.Add(string.Format("{0} {1} {2}", machine.Car.Mark, machine.Car.IssuedGrz, machine.Car.WorkNumberText), machine.IsSelected);
            // Mono paints the last machine added to a shown list without its tick: the list is painted anew.
            clbMachines.Invalidate();
            _filling = false;
        }

        private void clbMachines_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!_filling)
                _viewModel.CarListBox[e.Index].IsSelected = e.NewValue == CheckState.Checked;
        }

        private void chkAll_CheckedChanged(object sender, System.EventArgs e)
        {
            _viewModel.CheckAll = chkAll.Checked;
            FillMachines();
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintDeclarationCommand.Execute(null);
        }

        private void btnPrint2_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintDeclaration2Command.Execute(null);
        }

        private void btnPrint3_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintDeclarationInspectionCheckupPersonGroupCar3Command.Execute(null);
        }

        private void btnPrintEmpty_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintDeclarationInspectionCheckupPersonGroupCar3EmptyCommand.Execute(null);
        }

        private void btnStatement_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintStatementExecuteCheckupCommand.Execute(null);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            _viewModel.CancelCommand.Execute(null);
        }
    }
}
