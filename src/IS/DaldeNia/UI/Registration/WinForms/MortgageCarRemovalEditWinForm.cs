using System;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Removal of one car from a pledge: the date the car leaves the pledge (today by default).
    /// "ОК" writes it into the pledged car and hands the car back through GetMortgagedCarMethod;
    /// "Отмена" leaves the car pledged.
    /// </summary>
    public partial class MortgageCarRemovalEditWinForm : AbstractWinForm
    {
        public MortgageCarRemovalEditWinForm(MortgagedCar mortgagedCar)
        {
            InitializeComponent();
            MortgagedCar = mortgagedCar;
            edRemovalDate.EditValue = mortgagedCar.MortgageRemovalDate ?? DateTime.Today;
        }

        /// <summary>The pledged car edited by the window.</summary>
        public MortgagedCar MortgagedCar { get; private set; }

        /// <summary>Called once the removal date is written into MortgagedCar.</summary>
        public Action GetMortgagedCarMethod { get; set; }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!(edRemovalDate.EditValue is DateTime))
            {
                ShowMessage("Не указана дата снятия машины с залога.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            MortgagedCar.MortgageRemovalDate = ((DateTime)edRemovalDate.EditValue).Date;
            GetMortgagedCarMethod?.Invoke();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
