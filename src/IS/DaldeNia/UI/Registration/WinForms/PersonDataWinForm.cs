using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The person list (menu "Владельцы"): persons found by name, document or INN, with add, edit
    /// and the person card. Opened to pick a row it is the views' SelectPersonDataForm: the
    /// picked person goes to the caller.
    /// </summary>
    public partial class PersonDataWinForm : AbstractDataWinForm<PersonView>, IDataView<PersonView>
    {
        public PersonDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>The view model of the open window.</summary>
        public new PersonDataViewModel ViewModel
        {
            get { return (PersonDataViewModel)base.ViewModel; }
        }

        /// <summary>Builds the list view model and hands it to the grid, the toolbar and the search box.</summary>
        protected override IAbstractDataViewModel<PersonView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new PersonDataViewModel(executeType, this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            edSearch.EditValueChanged += (s, e) => vm.SearchText = edSearch.Text;
            if (executeType != DataFormExecuteType.Edit)
                Text = "Выбор владельца";
            return vm;
        }

        /// <summary>The person edit window, new on each use.</summary>
        public virtual IExecutableForm<PersonView> EditForm
        {
            get { return new PersonEditWinForm(); }
        }
    }
}
