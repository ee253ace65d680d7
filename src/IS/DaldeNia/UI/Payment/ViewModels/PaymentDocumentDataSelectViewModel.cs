using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Payment.ViewModels
{
    /// <summary>
    /// The payment documents, the latest first, to pick one; the picked row is handed over as the
    /// owner's payment document (PersonPaymentView of the same id).
    /// </summary>
    public class PaymentDocumentDataSelectViewModel : AbstractSelectDataViewModel<PaymentDocument, PaymentDocumentDAO>,
        IAbstractDataViewModel<PersonPaymentView>, IAbstractDataViewModel
    {
        public PaymentDocumentDataSelectViewModel(IDataView<PaymentDocument> view)
            : base(view)
        {
            Load();
        }

        object IEditableDataViewModel.SelectedObject
        {
            get { return SelectedItem == null ? null : new PersonPaymentView { Id = SelectedItem.Id }; }
        }

        protected override void RefreshCollection(PaymentDocument item)
        {
            var rows = _context.DbSet<PaymentDocument>().Include(x => x.PaymentDocumentType)
                .OrderByDescending(x => x.PaymentDate).ThenByDescending(x => x.Id).ToList();
            CollectionHelper.Refresh(DataCollection, rows, item, true);
        }
    }
}
