using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinControls;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The car register: the cars of the inspectorate (or of all of them) found by the filter,
    /// which can be saved and loaded as a named set; and the search in all inspectorates, on the
    /// register, in the archive and among the stolen cars. Rows are coloured by the car's state;
    /// the dialogs are those of the owner's cars (CarDataForms).
    /// </summary>
    public partial class RegisterCarDataWinForm : FakeRegisterCarDataWinForm, IRegisterCarDataView
    {
        private const string DefaultTitle = "Фильтр";

        private RegisterCarDataViewModel _viewModel;
        private bool _filling;

        public RegisterCarDataWinForm()
        {
            InitializeComponent();
            foreach (var view in new[] { gvData, gvAll, gvAllArchive })
            {
                var grid = view;
                grid.RowStyle += (s, e) =>
                {
                    var color = CarDataWinControl.GetRowColor(grid.GetRow(e.RowHandle) as CarView);
                    if (!color.IsEmpty)
                    {
                        e.Appearance.BackColor = color;
                        e.Appearance.Options.UseBackColor = true;
                    }
                };
            }
        }

        /// <summary>The view model of the window, once it is open.</summary>
        public RegisterCarDataViewModel RegisterViewModel
        {
            get { return _viewModel; }
        }

        /// <summary>
        /// Builds the register's view model, hands it to the filter, the grids and the bars, and
        /// lists the cars of the inspectorate on the register.
        /// </summary>
        protected override IAbstractDataViewModel<CarView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            _viewModel = new RegisterCarDataViewModel(this);
            viewModelBindingSource.DataSource = _viewModel;
            gcData.ViewModel = _viewModel;
            bmData.ViewModel = _viewModel;
            gcAll.DataCollection = _viewModel.DataCollectionAllInspectorates;
            gcAllArchive.DataCollection = _viewModel.DataCollectionAllInspectoratesArchive;
            gcStealing.DataCollection = _viewModel.DataCollectionInStealing;
            bmAll.BarsCollection = _viewModel.DataBarCars;
            bmStealing.BarsCollection = _viewModel.DataBarStealing;
            ShowSelectType();
            ShowPersonGroups();
            ShowInspectorate();
            _viewModel.PropertyChanged += OnViewModelPropertyChanged;
            // Builds the toolbar and lists the cars.
            _viewModel.ShowArchive = false;
            return _viewModel;
        }

        private void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "SelectType":
                    ShowSelectType();
                    break;
                case "PersonGroupList":
                    ShowPersonGroups();
                    break;
                case "Inspectorate":
                    ShowInspectorate();
                    break;
            }
        }

        private void ShowSelectType()
        {
            int index = _viewModel.SelectType - 1;
            cbSelectType.SelectedIndex = index >= 0 && index < cbSelectType.Items.Count ? index : cbSelectType.Items.Count - 1;
        }

        private void ShowPersonGroups()
        {
            _filling = true;
            clbPersonGroups.Items.Clear();
            foreach (var item in _viewModel.PersonGroupList)
                clbPersonGroups.Items.Add(item.Name, item.IsChecked);
            _filling = false;
        }

        private void ShowInspectorate()
        {
            lblInspectorate.Text = _viewModel.Inspectorate == null
                ? "Подразделение: все"
                : "Подразделение: " + _viewModel.Inspectorate.Name;
        }

        private void cbSelectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_viewModel != null && cbSelectType.SelectedIndex >= 0)
                _viewModel.SelectType = cbSelectType.SelectedIndex + 1;
        }

        private void clbPersonGroups_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!_filling && _viewModel != null)
                _viewModel.PersonGroupList[e.Index].IsChecked = e.NewValue == CheckState.Checked;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            _viewModel.FindCommand.Execute(null);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            _viewModel.ClearFilter();
        }

        /// <summary>The filter applies to the cars of all inspectorates; they are listed at once.</summary>
        private void btnAllInspectorates_Click(object sender, EventArgs e)
        {
            _viewModel.AllInspectorateCommand.Execute(null);
            _viewModel.FindCommand.Execute(null);
        }

        /// <summary>Searches all inspectorates: the cars on the register, the archive and the stolen cars.</summary>
        private void btnFindAll_Click(object sender, EventArgs e)
        {
            FindAll();
        }

        /// <summary>Fills the lists of all inspectorates (on the register, archive, stolen) from their search fields.</summary>
        public void FindAll()
        {
            _viewModel.RefreshCollectionAllInspectorates(null);
            _viewModel.RefreshCollectionAllInspectoratesArchive(null);
            _viewModel.RefreshCollectionInStealing(null);
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            _viewModel.ClearFilterAll();
        }

        #region IRegisterCarDataView

        /// <summary>The list of all inspectorates shown: 0 on the register, 1 the archive, 2 the stolen cars.</summary>
        public int TabIndexAll
        {
            get { return tcAll.SelectedIndex; }
        }

        /// <summary>The saved filter set that the user picks, null when cancelled.</summary>
        public virtual SetOfParameters SetOfParametersSelectionForm
        {
            get { return new SetOfParametersSelectionWinForm().Execute(new List<string>()); }
        }

        /// <summary>The name, note and mode ("F" new, "T" overwrite) of the set to save; an empty name when cancelled.</summary>
        public virtual string[] SetOfParametersNameSelectionForm
        {
            get
            {
                using (var form = new SetOfParametersNameSelectionWinForm())
                    return form.Execute();
            }
        }

        /// <summary>The title of the filter: the name of the set loaded or saved (the plain title for none).</summary>
        public void SetTitlelgMain(string s)
        {
            lgMain.Text = string.IsNullOrEmpty(s) ? DefaultTitle : DefaultTitle + ": " + s;
        }

        public void SetDefaultTitlelgMain()
        {
            lgMain.Text = DefaultTitle;
        }

        /// <summary>The title of the filter as shown.</summary>
        public string FilterTitle
        {
            get { return lgMain.Text; }
        }

        public IExecutableForm<CarView> CarViewEditForm
        {
            get { return CarDataForms.CarEditForm; }
        }

        /// <summary>The page shown: 0 the inspectorate's cars, 1 all inspectorates.</summary>
        public int SelectedTabIndex
        {
            get { return tcMain.SelectedIndex; }
            set { tcMain.SelectedIndex = value; }
        }

        public virtual IExecutableForm<CarOperation> CarRegistrationOperationEditForm => CarDataForms.CarRegistrationOperationEditForm;
        public virtual IExecutableForm<CarOperation> CarChangeOperationEditForm => CarDataForms.CarChangeOperationEditForm;
        public virtual IExecutableForm<CarDeregistrationOperation> CarDeregistrationOperationEditForm => CarDataForms.CarDeregistrationOperationEditForm;
        public virtual IExecutableForm<PersonView> PersonOperationEditForm => CarDataForms.PersonOperationEditForm;
        public virtual IExecutableDataForm<PersonView> SelectPersonDataForm => CarDataForms.SelectPersonDataForm;
        public virtual IExecutableForm<Core.Data.Car> GetByGRZEditForm => CarDataForms.GetByGRZEditForm;
        public virtual IExecutableForm<Core.Data.Stealing> StealingEditForm => CarDataForms.StealingEditForm;
        public IExecutableForm<CarConstraintRemoval> CarConstraintRemovalEditForm => CarDataForms.CarConstraintRemovalEditForm;
        public IExecutableForm<Core.Data.CarConstraint> CarConstraintEditForm => CarDataForms.CarConstraintEditForm;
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

        public void OpenCarHistory(string workNumber, int? issueYear)
        {
            CarDataForms.OpenCarHistory(workNumber, issueYear);
        }

        IExecutableForm<CarView> IDataView<CarView>.EditForm => CarDataForms.CarEditForm;
        IExecutableForm<CheckupRegisteredCarOperation> IDataView<CheckupRegisteredCarOperation>.EditForm => CarDataForms.CheckupEditForm;
        IExecutableForm<Core.Data.CarConstraint> IDataView<Core.Data.CarConstraint>.EditForm => CarDataForms.CarConstraintEditForm;
        IExecutableForm<MortgageOperation> IDataView<MortgageOperation>.EditForm => CarDataForms.MortgageEditForm;
        IExecutableForm<Osago> IDataView<Osago>.EditForm => CarDataForms.OsagoEditForm;

        /// <summary>The register edits no leasing: none.</summary>
        IExecutableForm<Leasing> IDataView<Leasing>.EditForm
        {
            get { return null; }
        }

        /// <summary>The register opens each operation in its own dialog: none in common.</summary>
        IExecutableForm<Platform.Core.Data.Operation> IDataView<Platform.Core.Data.Operation>.EditForm
        {
            get { return null; }
        }

        #endregion
    }
}
