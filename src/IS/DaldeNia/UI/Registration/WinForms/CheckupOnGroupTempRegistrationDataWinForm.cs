/*
 * Lets the user choose which of a person's temporarily registered machines to check up as a group,
 * pick the first certificate blank and the check-up date, and then create and print the check-ups.
 * CreateEditViewModel builds the view model, fills the checked list in the view model's order, and
 * binds the labels to it. Each control's event handler then pushes its change into that view
 * model, and the three buttons only run its commands. Every handler depends on CreateEditViewModel
 * having run first.
 */
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The group check-up of a person's temporarily registered machines: the machines to check,
    /// the first certificate blank, the date, the sums; creates the check-ups and prints them.
    /// </summary>
    public partial class CheckupOnGroupTempRegistrationDataWinForm : FakeCheckupOnGroupTempRegistrationDataWinForm
    {
        /// <summary>
        /// Set only in CreateEditViewModel; of the handlers, only the date handler checks it for
        /// null.
        /// </summary>
        private CheckupTempRegistrationCarOperationOnGroupEditViewModel _viewModel;

        public CheckupOnGroupTempRegistrationDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the view model (properties: the operation type, the person and the
        /// List&lt;TempRegistrationView&gt; of the machines) and binds the editors to it.
        /// </summary>
        protected override IAbstractEditViewModel<CheckupTempRegistrationCarOperation> CreateEditViewModel(ExecuteType executeType, CheckupTempRegistrationCarOperation item, object[] properties)
        {
            _viewModel = new CheckupTempRegistrationCarOperationOnGroupEditViewModel(ExecuteType.Create, item, properties, this);
            // Cleared first so a second call does not duplicate rows; items are added in
            // TempRegistrationListBox order, which is what lets clbMachines_ItemCheck use e.Index
            // to reach the matching entry.
            clbMachines.Items.Clear();
            foreach (var machine in _viewModel.TempRegistrationListBox)
                clbMachines.Items.Add(string.Format("{0} {1} {2}", machine.TempRegistration.Mark, machine.TempRegistration.GRZNumber, machine.TempRegistration.WorkNumberText), machine.IsSelected);
            // SelectedIndex -1 leaves no blank chosen, so the view model gets one only when the
            // user commits a choice.
            cbSpecialDocument.DataSource = _viewModel.SpecialDocumentCollection.Cast<Platform.Core.Data.SpecialDocument>().ToList();
            cbSpecialDocument.DisplayMember = "SerieNumber";
            cbSpecialDocument.SelectedIndex = -1;
            // Falls back to the current time when the view model has no date; because _viewModel
            // is already assigned, a resulting ValueChanged writes the shown date back into
            // OperationDate.
            dtOperationDate.Value = _viewModel.OperationDate ?? System.DateTime.Now;
            // Swaps the design-time type for this instance so the last-blank and sum labels show
            // its values.
            viewModelBindingSource.DataSource = _viewModel;
            return _viewModel;
        }

        private void clbMachines_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            var machine = _viewModel.TempRegistrationListBox[e.Index];
            bool select = e.NewValue == CheckState.Checked;
            // Nothing to do when the list's new state already matches IsSelected.
            if (machine.IsSelected == select)
                return;
            // The view model may refuse the change for this machine's mark group (.Value throws if
            // MarkGroup_Id is null); on refusal, restoring e.NewValue cancels the tick so the box
            // and IsSelected stay in step.
            if (_viewModel.SelectTempRegistration(select, machine.TempRegistration.MarkGroup_Id.Value))
                machine.IsSelected = select;
            else
                e.NewValue = e.CurrentValue;
        }

        private void cbSpecialDocument_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The as-cast yields null if nothing is selected.
            _viewModel.SpecialDocument = cbSpecialDocument.SelectedItem as Platform.Core.Data.SpecialDocument;
        }

        private void dtOperationDate_ValueChanged(object sender, System.EventArgs e)
        {
            if (_viewModel != null)
                _viewModel.OperationDate = dtOperationDate.Value;
        }

        private void btnCreate_Click(object sender, System.EventArgs e)
        {
            _viewModel.CreateCheckupCommand.Execute(null);
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintCheckUpCommand.Execute(null);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            _viewModel.CancelCommand.Execute(null);
        }
    }
}
