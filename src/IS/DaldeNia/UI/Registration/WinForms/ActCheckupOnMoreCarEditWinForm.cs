using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Forms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The act (or, with the conclusion flag, the conclusion) of the check-ups of a person's registered
    /// cars: the cars to put in it, the standard or the regional form; prints it.
    /// </summary>
    public partial class ActCheckupOnMoreCarEditWinForm : AbstractEditWinForm<CheckupRegisteredCarOperation>
    {
        private PrintActCheckupOnMoreCarEditViewModel _viewModel;
        private bool _filling;

        public ActCheckupOnMoreCarEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the view model (properties: the operation type, the person's id, the cars, the
        /// empty-act flag, then optionally the person and the
        /// conclusion flag) and shows the cars to pick.
        /// </summary>
        protected override IAbstractEditViewModel<CheckupRegisteredCarOperation> CreateEditViewModel(ExecuteType executeType, CheckupRegisteredCarOperation item, object[] properties)
        {
            _viewModel = new PrintActCheckupOnMoreCarEditViewModel(this, properties);
            if (properties.Length > 5 && properties[5] is bool && (bool)properties[5])
                Text = "Заключение о проведении технического осмотра на группу машин";
            FillCars();
            viewModelBindingSource.DataSource = _viewModel;
            return _viewModel;
        }

        /// <summary>Shows the cars with their ticks as the view model holds them.</summary>
        private void FillCars()
        {
            _filling = true;
            clbCars.Items.Clear();
            if (_viewModel.CarListBox != null)
                foreach (var item in _viewModel.CarListBox)
                    clbCars.Items.Add(string.Format("{0} {1} {2}", item.Car.Mark, item.Car.IssuedGrz, item.Car.WorkNumberText), item.IsSelected);
            // Mono paints the last car added to a shown list without its tick: the list is painted anew.
            clbCars.Invalidate();
            _filling = false;
        }

        private void clbCars_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (_filling)
                return;
            _viewModel.CarListBox[e.Index].IsSelected = e.NewValue == CheckState.Checked;
        }

        private void chkCheckAll_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_viewModel == null)
                return;
            _viewModel.CheckAll = chkCheckAll.Checked;
            FillCars();
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            _viewModel.PrintActCommand.Execute(null);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            _viewModel.CancelCommand.Execute(null);
        }
    }
}
