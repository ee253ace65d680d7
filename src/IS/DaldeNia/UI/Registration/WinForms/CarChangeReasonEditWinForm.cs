/*
 * Edit dialog for a single change reason. The base form calls CreateEditViewModel with the execute
 * type and the item. The view model it returns sets the read-only state, drives the button bar and
 * supplies the object that edName's Name binding edits.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarChangeReasonEditWinForm : AbstractEditWinForm<CarChangeReason>
    {
        public CarChangeReasonEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model and binds the editors to its model.</summary>
        protected override IAbstractEditViewModel<CarChangeReason> CreateEditViewModel(ExecuteType executeType, CarChangeReason item, object[] properties)
        {
            // The properties argument is ignored here. Only executeType, item and this form go to
            // the view model.
            var viewModel = new CarChangeReasonEditViewModel(executeType, item, this);
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            // The designer sets the binding source only to the CarChangeReason type. Assigning the
            // Model instance here gives edName real data to show and edit.
            modelBindingSource.DataSource = viewModel.Model;
            return viewModel;
        }
    }
}
