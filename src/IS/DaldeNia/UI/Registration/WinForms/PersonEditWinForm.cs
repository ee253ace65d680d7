using DevExpress.XtraLayout.Utils;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The person edit window (the views' PersonOperationEditForm): opened with Create (on null
    /// or on a PersonView whose group tells a juridical person) or Update (on the person's
    /// PersonView); the caller gets the saved person as its PersonView.
    /// </summary>
    public partial class PersonEditWinForm : AbstractEditWinForm<PersonView>
    {
        public PersonEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>The view model of the open window.</summary>
        public new PersonEditViewModel ViewModel
        {
            get { return (PersonEditViewModel)base.ViewModel; }
        }

        /// <summary>Builds the view model, binds the editors to it and shows the fields of the person's kind.</summary>
        protected override IAbstractEditViewModel<PersonView> CreateEditViewModel(ExecuteType executeType, PersonView item, object[] properties)
        {
            var viewModel = new PersonEditViewModel(executeType, item, this, item != null && !item.IsPhysical);
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            edPhysicalPersonTypeId.Properties.DataSource = viewModel.PhysicalPersonTypes;
            edIdentityDocumentTypeId.Properties.DataSource = viewModel.IdentityDocumentTypes;
            edRegionId.Properties.DataSource = viewModel.Regions;
            viewModelBindingSource.DataSource = viewModel;
            editFormButtonsControl1.ViewModelBindingSource = viewModelBindingSource;
            editFormButtonsControl1.ViewModel = viewModel;
            viewModel.PropertyChanged += (s, e) => { if (e.PropertyName == "IsJuridical") ShowKindFields(viewModel.IsJuridical); };
            ShowKindFields(viewModel.IsJuridical);
            return viewModel;
        }

        /// <summary>Shows the fields of a juridical or of a physical person.</summary>
        private void ShowKindFields(bool isJuridical)
        {
            var physical = new[] { lciSurname, lciFirstname, lciMiddlename, lciBirthDate, lciBirthplace, lciPhysicalPersonTypeId, lciOgrnip,
                lciIdentityDocumentTypeId, lciIdentityDocumentNumber, lciIdentityDocumentIssued, lciIdentityDocumentIssueDate, lciIdentityDocumentIssuedCode };
            var juridical = new[] { lciName, lciKpp, lciOgrn };
            foreach (var item in physical)
                item.Visibility = isJuridical ? LayoutVisibility.Never : LayoutVisibility.Always;
            foreach (var item in juridical)
                item.Visibility = isJuridical ? LayoutVisibility.Always : LayoutVisibility.Never;
            Text = isJuridical ? "Владелец - юридическое лицо" : "Владелец - физическое лицо";
        }
    }
}
