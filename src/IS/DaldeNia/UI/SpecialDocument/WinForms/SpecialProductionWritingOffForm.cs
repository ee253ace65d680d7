using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;

namespace IS.DaldeNia.UI.SpecialDocument.WinForms
{
    /// <summary>Write-off window of a blank that an operation took in (opened with the new record in Create mode).</summary>
    public partial class SpecialProductionWritingOffForm : AbstractEditWinForm<SurrenderedGrz>
    {
        public SpecialProductionWritingOffForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model and binds the editors to it and its model.</summary>
        protected override IAbstractEditViewModel<SurrenderedGrz> CreateEditViewModel(ExecuteType executeType, SurrenderedGrz item, object[] properties)
        {
            var viewModel = new SpecialProductionWritingOffViewModel(executeType, item, this);
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;
            viewModelBindingSource.DataSource = viewModel;
            return viewModel;
        }
    }
}
