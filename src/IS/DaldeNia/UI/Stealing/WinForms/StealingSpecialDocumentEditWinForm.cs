using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Stealing.ViewModels;

namespace IS.DaldeNia.UI.Stealing.WinForms
{
    /// <summary>Window of a blank in the wanted list (opened from the number checks of the operation windows).</summary>
    public partial class StealingSpecialDocumentEditWinForm : AbstractEditWinForm<StealingSpecialDocument>
    {
        public StealingSpecialDocumentEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model and binds the editors to its model.</summary>
        protected override IAbstractEditViewModel<StealingSpecialDocument> CreateEditViewModel(ExecuteType executeType, StealingSpecialDocument item, object[] properties)
        {
            var viewModel = new StealingSpecialDocumentEditViewModel(executeType, item, this);
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;
            return viewModel;
        }
    }
}
