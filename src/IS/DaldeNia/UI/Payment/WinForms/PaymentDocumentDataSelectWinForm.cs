using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Payment.ViewModels;

namespace IS.DaldeNia.UI.Payment.WinForms
{
    /// <summary>Pick of a payment document, handed over as the owner's payment document.</summary>
    public partial class PaymentDocumentDataSelectWinForm : AbstractDataWinForm<PersonPaymentView>, IDataView<PaymentDocument>
    {
        public PaymentDocumentDataSelectWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<PersonPaymentView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new PaymentDocumentDataSelectViewModel(this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        /// <summary>The rows are only picked here: there is no edit window.</summary>
        IExecutableForm<PaymentDocument> IDataView<PaymentDocument>.EditForm
        {
            get { return null; }
        }
    }
}
