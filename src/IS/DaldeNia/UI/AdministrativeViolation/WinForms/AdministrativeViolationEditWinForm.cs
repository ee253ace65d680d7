using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.AdministrativeViolation.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.AdministrativeViolation.WinForms
{
    /// <summary>
    /// Edit window of a protocol of an administrative violation; the properties of Execute are the
    /// offender (PersonView) and the kind of offender (long).
    /// </summary>
    public partial class AdministrativeViolationEditWinForm : AbstractEditWinForm<Core.Data.AdministrativeViolation>
    {
        public AdministrativeViolationEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model and binds the editors to it and its model.</summary>
        protected override IAbstractEditViewModel<Core.Data.AdministrativeViolation> CreateEditViewModel(ExecuteType executeType, Core.Data.AdministrativeViolation item, object[] properties)
        {
            var viewModel = new AdministrativeViolationEditViewModel(executeType, item,
                properties.Length > 0 ? properties[0] as PersonView : null,
                properties.Length > 1 ? (long?)properties[1] : null, this);
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;
            viewModelBindingSource.DataSource = viewModel;
            return viewModel;
        }
    }
}
