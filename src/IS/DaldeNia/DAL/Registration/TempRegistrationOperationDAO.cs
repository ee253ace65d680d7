using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public partial class TempRegistrationOperationDAO : AbstractDAO<TempRegistrationOperation>
    {
        public TempRegistrationOperationDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The temporary registration as stored, for a printout: read apart from the unit of work,
        /// so unsaved edits of the same registration are not printed and the copy is not tracked.
        /// </summary>
        public TempRegistrationOperation GetByIdForPrint(long id)
        {
            return Set.AsNoTracking().Single(x => x.Id == id);
        }

        /// <summary>The mark group of the car of the temporary registration.</summary>
        public long GetMarkGroupIdOnOperationId(long id)
        {
            return Set.Where(x => x.Id == id).Select(x => x.MarkGroup_Id).FirstOrDefault() ?? 0;
        }

        /// <summary>The temporary registration that a new one (a re-registration) is copied from.</summary>
        public TempRegistrationOperation GetByIdForReregistration(long id)
        {
            return Set.Include(x => x.TempRegistrationOwner).Include(x => x.TempRegistrationLeasing).Single(x => x.Id == id);
        }

        /// <summary>Saves the temporary registration with its check-ups, blanks and fees (see OperationStore).</summary>
        public void Save(TempRegistrationOperation operation, long inspectorId, bool isEdit, ref string message, long? personNumber,
            long? paymentDocument_Id, long? charge_Id, long? oldCharge_Id, bool commit)
        {
            message = OperationStore.Store(_context, operation, isEdit, inspectorId, personNumber, paymentDocument_Id, commit);
        }
    }
}
