/*
 * Shows TempRegistrationOwner records in a list form. CreateDataViewModel builds one
 * TempRegistrationOwnerDataViewModel from the execute type and this form, then gives that instance
 * to gcData and bmData, so both controls work on the same view model. Editing goes through the
 * EditForm property.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Controls;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    public partial class TempRegistrationOwnerDataWinForm : AbstractDataWinForm<TempRegistrationOwner>, IDataView<TempRegistrationOwner>
    {
        public TempRegistrationOwnerDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<TempRegistrationOwner> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new TempRegistrationOwnerDataViewModel(executeType, this);
            // gcData and bmData receive the same instance, so they share one state object.
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        IExecutableForm<TempRegistrationOwner> IDataView<TempRegistrationOwner>.EditForm
        {
            // Each read of EditForm builds a new edit form, so no instance is reused between
            // edits.
            get { return new TempRegistrationOwnerEditWinForm(); }
        }
    }
}
