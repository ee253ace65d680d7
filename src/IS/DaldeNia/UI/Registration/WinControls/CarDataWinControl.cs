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

        public virtual IExecutableForm<CarOperation> CarRegistrationOperationEditForm
        {
            get { return new CarRegistrationOperationEditWinForm(); }
        }

        public virtual IExecutableForm<CarOperation> CarChangeOperationEditForm
        {
            get { return new CarChangeOperationEditWinForm(); }
        }

        public virtual IExecutableForm<CarDeregistrationOperation> CarDeregistrationOperationEditForm
        {
            get { return new CarDeregistrationOperationEditWinForm(); }
        }

        public virtual IExecutableForm<PersonView> PersonOperationEditForm
        {
            get { return new PersonEditWinForm(); }
        }

        public virtual IExecutableDataForm<PersonView> SelectPersonDataForm
        {
            get { return new PersonDataWinForm(); }
        }

        public virtual IExecutableForm<Core.Data.Car> GetByGRZEditForm
        {
            get { return new WinForms.Car.GetByGRZEditWinForm(); }
        }

        public virtual IExecutableForm<Core.Data.Stealing> StealingEditForm
        {
            get { return new Stealing.WinForms.StealingEditWinForm(() => new CarInfoWinForm()); }
        }

        public IExecutableForm<CarConstraintRemoval> CarConstraintRemovalEditForm
        {
            get { return new NSI.WinForms.CarConstraintRemovalEditWinForm(); }
        }

        public IExecutableForm<CarConstraint> CarConstraintEditForm
        {
            get { return new NSI.WinForms.CarConstraintEditWinForm(); }
        }

        public IExecutableForm<MortgageRemoval> MortgageRemovalEditForm
        {
            get { return new NSI.WinForms.MortgageRemovalEditWinForm(); }
        }

        public IExecutableForm<LeasingRemoval> LeasingRemovalEditForm
        {
            get { return new NSI.WinForms.LeasingRemovalEditWinForm(); }
        }

        public IExecutableForm<CheckupRegisteredCarOperation> CheckupOnGroupEditForm
        {
            get { return new CheckupOnGroupCarDataWinForm(); }
        }

        public IExecutableForm<CheckupTempRegistrationCarOperation> CheckupTempRegistrationEditForm
        {
            get { return new CheckupTempRegistrationCarOperationEditWinForm(); }
        }

        public IExecutableForm<CheckupRegisteredCarOperation> PrintActOnMoreCarEditForm
        {
            get { return new ActCheckupOnMoreCarEditWinForm(); }
        }

        /// <summary>The group declarations window: it prints the Belgorod form where the region's settings ask for it.</summary>
        public IExecutableForm<CheckupRegisteredCarOperation> PrintCheckupOnMoreCarOperationBelgorodEditForm
        {
            get { return new WinForms.Checkup.PrintDeclarationOnMoreCarWinForm(); }
        }

        /// <summary>The group declarations window: it prints the YaNAO form where the region's settings ask for it.</summary>
        public IExecutableForm<CheckupRegisteredCarOperation> PrintCheckupOnMoreCarOperationYANAOEditForm
        {
            get { return new WinForms.Checkup.PrintDeclarationOnMoreCarWinForm(); }
        }

        public IExecutableForm<CheckupRegisteredCarOperation> PrintDeclarationCheckupOnMoreCarEditForm
        {
            get { return new WinForms.Checkup.PrintDeclarationOnMoreCarWinForm(); }
        }

        public IExecutableForm<TransitIssuance> TransitEditForm
        {
            get { return new TransitIssuanceEditWinForm(); }
        }

        public IExecutableForm<TempRegistrationOperation> CheckupForOtherInspectorate
        {
            get { return new CheckupOtherInspectorateEditWinForm(); }
        }

        public IExecutableForm<Core.Data.AdministrativeViolation> AdministrativeViolationEditForm
        {
            get { return new AdministrativeViolation.WinForms.AdministrativeViolationEditWinForm(); }
        }

        /// <summary>Opens the car history window on the work number (see ShowCarHistoryCallback).</summary>
        public void OpenCarHistory(string workNumber, int? issueYear)
        {
            ShowCarHistoryCallback.CallbackEventHandler(workNumber, issueYear);
        }

        /// <summary>The car card, read-only.</summary>
        IExecutableForm<CarView> IDataView<CarView>.EditForm
        {
            get { return new CarInfoWinForm(); }
        }

        IExecutableForm<CheckupRegisteredCarOperation> IDataView<CheckupRegisteredCarOperation>.EditForm
        {
            get { return new CheckupRegisteredCarOperationEditWinForm(); }
        }

        IExecutableForm<CarConstraint> IDataView<CarConstraint>.EditForm
        {
            get { return CarConstraintEditForm; }
        }

        IExecutableForm<MortgageOperation> IDataView<MortgageOperation>.EditForm
        {
            get { return new MortgageOperationEditWinForm(); }
        }

        IExecutableForm<Osago> IDataView<Osago>.EditForm
        {
            get { return new NSI.WinForms.OsagoEditWinForm(); }
        }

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
