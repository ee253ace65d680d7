using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Controls;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Picks some of the owner's cars (for a constraint or a pledge): the cars are ticked in the
    /// list, "Выбрать" hands back the ticked ones, "Отмена" the ones ticked at the start.
    /// </summary>
    public partial class CarSelectionWinForm : AbstractWinForm
    {
        /// <param name="person">The owner.</param>
        /// <param name="carId">The car the calling window is open for, if any.</param>
        /// <param name="cars">The cars to show (those ticked are picked at the start); for a pledge, the owner's other cars are added.</param>
        /// <param name="isForMortgage">Picking for a pledge: the window warns of cars pledged or under a constraint.</param>
        /// <param name="showCheckAll">Whether the window offers "Выбрать все".</param>
        public CarSelectionWinForm(Person person, long? carId, List<CarView> cars, bool isForMortgage, bool showCheckAll)
        {
            InitializeComponent();
            ViewModel = new CarViewDataViewModel(person, cars, this, isForMortgage, carId);
            viewModelBindingSource.DataSource = ViewModel;
            gcCars.DataSource = ViewModel.DataCollection;
            ceCheckAll.Visible = showCheckAll;
        }

        /// <summary>The list's view model: the cars and their ticks.</summary>
        public CarViewDataViewModel ViewModel { get; private set; }

        /// <summary>Shows the window over the main window and returns the cars picked.</summary>
        public List<CarView> Execute()
        {
            StartPosition = FormStartPosition.CenterParent;
            return ShowDialog(MdiManager.MainForm) == DialogResult.OK ? ViewModel.CheckedItems() : ViewModel.InitialCarsList;
        }

        private void gvCars_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == colIsChecked && e.Value is bool select)
                ViewModel.SelectCar(select);
        }

        private void gvCars_DoubleClick(object sender, EventArgs e)
        {
            ViewModel.DataGridDoubleClickCommand.Execute(null);
        }

        private void gcCars_KeyDown(object sender, KeyEventArgs e)
        {
            ViewModel.KeyDown(sender, e);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
