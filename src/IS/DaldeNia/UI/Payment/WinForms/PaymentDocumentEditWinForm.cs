using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Payment.ViewModels;

namespace IS.DaldeNia.UI.Payment.WinForms
{
    /// <summary>Edit window of a payment document; the caller gets it as the owner's payment document.</summary>
    public partial class PaymentDocumentEditWinForm : AbstractEditWinForm<PersonPaymentView>
    {
        public PaymentDocumentEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model over the payment document and binds the editors to it.</summary>
        protected override IAbstractEditViewModel<PersonPaymentView> CreateEditViewModel(ExecuteType executeType, PersonPaymentView item, object[] properties)
        {
            var viewModel = new PaymentDocumentEditViewModel(executeType, item == null ? null : new PaymentDocument { Id = item.Id }, this);
            lePaymentDocumentType.Properties.DataSource = viewModel.PaymentDocumentTypes;
            lePaymentDocumentType.Properties.DisplayMember = "ShortName";
            lePaymentDocumentType.Properties.ValueMember = "Id";
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;
            return viewModel;
        }
    }
}
