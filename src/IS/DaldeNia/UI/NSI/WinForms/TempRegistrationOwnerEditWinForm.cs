/*
 * Edit dialog for a single TempRegistrationOwner. CreateEditViewModel builds the view model from
 * the execute type and item. It applies the view model's read-only flag to the layout and hands
 * the view model to the buttons control. It then points the binding source at the view model's
 * Model, so the editors bound by property name read and write that object.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Forms;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    public partial class TempRegistrationOwnerEditWinForm : FakeTempRegistrationOwnerEditWinForm
    {
        public TempRegistrationOwnerEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model and binds the editors to its model.</summary>
        protected override IAbstractEditViewModel<TempRegistrationOwner> CreateEditViewModel(ExecuteType executeType, TempRegistrationOwner item, object[] properties)
        {
            var viewModel = new TempRegistrationOwnerEditViewModel(executeType, item, this);
            // When IsReadOnly is true, every editor hosted in layoutControl1 becomes read-only.
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            // This replaces the design-time type source, so the editors show and edit
            // viewModel.Model.
            modelBindingSource.DataSource = viewModel.Model;
            return viewModel;
        }
    }
}
