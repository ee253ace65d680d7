/*
 * Edits one check-up result for notes: its name, the linked check-up result chosen from a lookup,
 * and the act text. The view model built in CreateEditViewModel decides whether the layout is
 * read-only and drives the button bar. It also supplies the lookup's rows, and its Model becomes
 * the data the editors bind to.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels.Checkup;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CheckupResultForNoteEditWinForm : FakeCheckupResultForNoteEditWinForm
    {
        public CheckupResultForNoteEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model and binds the editors to its model.</summary>
        protected override IAbstractEditViewModel<CheckupResultForNote> CreateEditViewModel(ExecuteType executeType, CheckupResultForNote item, object[] properties)
        {
            var viewModel = new CheckupResultForNoteEditViewModel(executeType, item, this);
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            // The lookup lists these rows by Name and stores the chosen row's Id into
            // CheckupResult_Id.
            edCheckupResult_Id.Properties.DataSource = viewModel.CheckupResultCollection;
            // Replaces the design-time type with the model instance, so editor changes are written
            // into that model.
            modelBindingSource.DataSource = viewModel.Model;
            return viewModel;
        }
    }
}
