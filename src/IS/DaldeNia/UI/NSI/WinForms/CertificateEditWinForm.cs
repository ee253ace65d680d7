using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.NSI.ViewModels;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>Edit window of a factory's certificate; the factory is the first property of Execute.</summary>
    public partial class CertificateEditWinForm : AbstractEditWinForm<Certificate>
    {
        public CertificateEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model and binds the editors to it and its model.</summary>
        protected override IAbstractEditViewModel<Certificate> CreateEditViewModel(ExecuteType executeType, Certificate item, object[] properties)
        {
            var viewModel = new CertificateEditViewModel(executeType, item, properties.Length > 0 ? properties[0] as OriginFactory : null, this);
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;
            viewModelBindingSource.DataSource = viewModel;
            return viewModel;
        }
    }
}
