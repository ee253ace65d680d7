using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Payment.ViewModels
{
    /// <summary>
    /// A payment document (receipt, payment order): its kind, number, date and sum. The operation
    /// windows open it with no item to enter a new one, and get the saved document as the owner's
    /// payment document (PersonPaymentView of the same id).
    /// </summary>
    public class PaymentDocumentEditViewModel : AbstractEditViewModel<PaymentDocument, PaymentDocumentDAO, IEditView>, IAbstractEditViewModel<PersonPaymentView>
    {
        private AfterExecuteAction<PersonPaymentView> _personPaymentFinished;

        public PaymentDocumentEditViewModel(ExecuteType executeType, PaymentDocument item, IEditView view)
            : base(executeType, item, view)
        {
            ExecutionFinished += saved => _personPaymentFinished?.Invoke(new PersonPaymentView { Id = saved.Id });
        }

        /// <summary>The kinds of payment documents, for the lookup.</summary>
        public List<PaymentDocumentType> PaymentDocumentTypes { get; private set; }

        PersonPaymentView IAbstractEditViewModel<PersonPaymentView>.Model
        {
            get { return new PersonPaymentView { Id = Model.Id }; }
        }

        event AfterExecuteAction<PersonPaymentView> IAbstractEditViewModel<PersonPaymentView>.ExecutionFinished
        {
            add { _personPaymentFinished += value; }
            remove { _personPaymentFinished -= value; }
        }

        protected override void LoadData()
        {
            PaymentDocumentTypes = _context.DbSet<PaymentDocumentType>().OrderBy(x => x.Id).ToList();
        }

        /// <summary>Opened with no item, the window enters a new document.</summary>
        protected override void ReloadAndFill(PaymentDocument item)
        {
            if (item != null)
            {
                base.ReloadAndFill(item);
                return;
            }
            Model = new PaymentDocument();
            Client.Add(Model);
        }

        /// <summary>The rest of the document is its sum less the payments already made from it.</summary>
        protected override bool Save(bool exit)
        {
            Model.Rest = Model.MoneySum - Model.Payment.Sum(x => x.Price ?? 0);
            return base.Save(exit);
        }
    }
}
