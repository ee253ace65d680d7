using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;

namespace IS.DaldeNia.UI.Registration.WinControls
{
    /// <summary>
    /// The owner's cars (a page of the person card): the cars on the register or in the archive
    /// with the operations bar, the rows coloured by the car's state, and the tabs of the selected
    /// car (checkups, OSAGO, pledges, constraints, leasing, operations), each with its own bar.
    /// The dialogs of the operations are the windows of the operations themselves.
    /// </summary>
    public partial class CarDataWinControl : FakeCarDataWinControl, ICarDataControlView
    {
        private CarDataControlViewModel _viewModel;

        public CarDataWinControl()
        {
            InitializeComponent();
            gvData.RowStyle += (s, e) =>
            {
                var color = GetRowColor(gvData.GetRow(e.RowHandle) as CarView);
                if (!color.IsEmpty)
                {
                    e.Appearance.BackColor = color;
                    e.Appearance.Options.UseBackColor = true;
                }
            };
        }

        protected override string Text
        {
            get { return "Операции с машинами"; }
        }

        protected override List<DataGridControl> ListDataGridControls
        {
            get { return new List<DataGridControl> { gcData, gcCheckup, gcOsago, gcMortgage, gcConstraint, gcLeasing, gcOperation }; }
        }

        /// <summary>The view model of the control; the first one set is kept (the grids and bars stay bound to it).</summary>
        public CarDataControlViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                if (value == null || _viewModel != null)
                    return;
                _viewModel = value;
                Current.SelectedPersonInPersonDataForm = value.Person;
                gcData.ViewModel = value;
                bmData.ViewModel = value;
                gcCheckup.ViewModel = value.CheckupRegisteredCarOperationDataModel;
                bmCheckup.ViewModel = value.CheckupRegisteredCarOperationDataModel;
                gcOsago.ViewModel = value.OsagoDataModel;
                bmOsago.ViewModel = value.OsagoDataModel;
                gcMortgage.ViewModel = value.MortgageOperationDataModel;
                bmMortgage.ViewModel = value.MortgageOperationDataModel;
                gcConstraint.ViewModel = value.CarConstraintDataModel;
                bmConstraint.ViewModel = value.CarConstraintDataModel;
                gcLeasing.ViewModel = value.LeasingDataModel;
                bmLeasing.ViewModel = value.LeasingDataModel;
                gcOperation.ViewModel = value.OperationDataModel;
                bmOperation.ViewModel = value.OperationDataModel;
                value.SelectedTabIndexChanged();
            }
        }

        /// <summary>
        /// The colour of a car's row by its state (the legend's colours), the most serious state
        /// first: stolen, under a constraint, pledged, leased, plate seized, without a valid
        /// checkup; none for a car with none of them.
        /// </summary>
        public static Color GetRowColor(CarView car)
        {
            if (car == null)
                return Color.Empty;
            if (car.IsInStealing == true)
                return Options.StealingColor;
            if (car.IsInConstraint == true)
                return Options.ConstraintColor;
            if (car.IsInMortgage == true)
                return Options.MortgageColor;
            if (car.IsInLeasing == true)
                return Options.LeasingColor;
            if (car.IsGetByGRZ)
                return Options.IsGetByGRZColor;
            if (car.HasNoCheckup == true)
                return Options.HasNoCheckupColor;
            return Color.Empty;
        }

        #region ICarDataControlView

        /// <summary>The page of the selected car's tabs: 0 checkups, 1 OSAGO, 2 pledges, 3 constraints, 4 leasing, 5 operations.</summary>
        public int SelectedTabIndex
        {
            get { return tcDetails.SelectedIndex; }
            set { tcDetails.SelectedIndex = value; }
        }

        public virtual IExecutableForm<CarOperation> CarRegistrationOperationEditForm => CarDataForms.CarRegistrationOperationEditForm;
        public virtual IExecutableForm<CarOperation> CarChangeOperationEditForm => CarDataForms.CarChangeOperationEditForm;
        public virtual IExecutableForm<CarDeregistrationOperation> CarDeregistrationOperationEditForm => CarDataForms.CarDeregistrationOperationEditForm;
        public virtual IExecutableForm<PersonView> PersonOperationEditForm => CarDataForms.PersonOperationEditForm;
        public virtual IExecutableDataForm<PersonView> SelectPersonDataForm => CarDataForms.SelectPersonDataForm;
        public virtual IExecutableForm<Core.Data.Car> GetByGRZEditForm => CarDataForms.GetByGRZEditForm;
        public virtual IExecutableForm<Core.Data.Stealing> StealingEditForm => CarDataForms.StealingEditForm;
        public IExecutableForm<CarConstraintRemoval> CarConstraintRemovalEditForm => CarDataForms.CarConstraintRemovalEditForm;
        public IExecutableForm<CarConstraint> CarConstraintEditForm => CarDataForms.CarConstraintEditForm;
        public IExecutableForm<MortgageRemoval> MortgageRemovalEditForm => CarDataForms.MortgageRemovalEditForm;
        public IExecutableForm<LeasingRemoval> LeasingRemovalEditForm => CarDataForms.LeasingRemovalEditForm;
        public IExecutableForm<CheckupRegisteredCarOperation> CheckupOnGroupEditForm => CarDataForms.CheckupOnGroupEditForm;
        public IExecutableForm<CheckupTempRegistrationCarOperation> CheckupTempRegistrationEditForm => CarDataForms.CheckupTempRegistrationEditForm;
        public IExecutableForm<CheckupRegisteredCarOperation> PrintActOnMoreCarEditForm => CarDataForms.PrintActOnMoreCarEditForm;
        public IExecutableForm<CheckupRegisteredCarOperation> PrintCheckupOnMoreCarOperationBelgorodEditForm => CarDataForms.PrintCheckupOnMoreCarOperationBelgorodEditForm;
        public IExecutableForm<CheckupRegisteredCarOperation> PrintCheckupOnMoreCarOperationYANAOEditForm => CarDataForms.PrintCheckupOnMoreCarOperationYANAOEditForm;
        public IExecutableForm<CheckupRegisteredCarOperation> PrintDeclarationCheckupOnMoreCarEditForm => CarDataForms.PrintDeclarationCheckupOnMoreCarEditForm;
        public IExecutableForm<TransitIssuance> TransitEditForm => CarDataForms.TransitEditForm;
        public IExecutableForm<TempRegistrationOperation> CheckupForOtherInspectorate => CarDataForms.CheckupForOtherInspectorate;
        public IExecutableForm<Core.Data.AdministrativeViolation> AdministrativeViolationEditForm => CarDataForms.AdministrativeViolationEditForm;

        /// <summary>Opens the car history window on the work number (see ShowCarHistoryCallback).</summary>
        public void OpenCarHistory(string workNumber, int? issueYear)
        {
            CarDataForms.OpenCarHistory(workNumber, issueYear);
        }

        IExecutableForm<CarView> IDataView<CarView>.EditForm => CarDataForms.CarEditForm;
        IExecutableForm<CheckupRegisteredCarOperation> IDataView<CheckupRegisteredCarOperation>.EditForm => CarDataForms.CheckupEditForm;
        IExecutableForm<CarConstraint> IDataView<CarConstraint>.EditForm => CarDataForms.CarConstraintEditForm;
        IExecutableForm<MortgageOperation> IDataView<MortgageOperation>.EditForm => CarDataForms.MortgageEditForm;
        IExecutableForm<Osago> IDataView<Osago>.EditForm => CarDataForms.OsagoEditForm;

        /// <summary>The leasing tab edits no leasing (its only command is the leasing removal): none.</summary>
        IExecutableForm<Leasing> IDataView<Leasing>.EditForm
        {
            get { return null; }
        }

        /// <summary>The operations tab opens each operation in its own dialog: none in common.</summary>
        IExecutableForm<Operation> IDataView<Operation>.EditForm
        {
            get { return null; }
        }

        #endregion

        private void tcArchive_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_viewModel != null)
                _viewModel.IsArchive = tcArchive.SelectedIndex == 1;
        }

        private void tcDetails_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_viewModel != null)
                _viewModel.SelectedTabIndexChanged();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (_viewModel != null && !e.Handled)
                _viewModel.KeyDown(this, e);
        }
    }
}
