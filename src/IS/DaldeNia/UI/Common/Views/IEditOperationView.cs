using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Common.Views
{
    /// <summary>
    /// An operation's edit window: besides its own fields it opens the payment windows of the
    /// operation (a new payment document, the person's payment documents, the paid actions, the
    /// state-payment charges).
    /// </summary>
    public interface IEditOperationView : IEditView
    {
        IExecutableForm<PersonPaymentView> AddPaymentDocumentForm { get; }

        IExecutableDataForm<PersonPaymentView> PaymentDocumentDataSelectForm { get; }

        IExecutableDataForm<PaidAction> ShowPaidActionsForm { get; }

        IExecutableDataForm<GISGMPChargeView> SelectedChargeDataForm { get; }
    }
}
