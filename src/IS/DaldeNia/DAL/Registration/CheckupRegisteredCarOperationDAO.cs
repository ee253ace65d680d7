using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public partial class CheckupRegisteredCarOperationDAO : AbstractDAO<CheckupRegisteredCarOperation>
    {
        public CheckupRegisteredCarOperationDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The note on the result of the check-up of the given id, null when there is none.</summary>
        public string GetCheckupResultNote(long id)
        {
            return Set.Where(x => x.Id == id).Select(x => x.CheckupResultNote).FirstOrDefault();
        }

        /// <summary>The greatest numeric act number of the inspector's check-ups (registered and temporarily registered cars), null when there is none.</summary>
        public long? MaxNumberAct(long inspectorId)
        {
            var numbers = _context.DbSet<CheckupRegisteredCarOperation>().Where(x => x.Inspector_Id == inspectorId).Select(x => x.NumberOfAct).ToList()
                .Concat(_context.DbSet<CheckupTempRegistrationCarOperation>().Where(x => x.Inspector_Id == inspectorId).Select(x => x.NumberOfAct).ToList());
            long? max = null;
            foreach (var text in numbers)
            {
                long number;
                if (long.TryParse(text, out number) && (max == null || number > max))
                    max = number;
            }
            return max;
        }

        /// <summary>The last check-up of the car (by operation date), null when there is none.</summary>
        public CheckupRegisteredCarOperation GetLastCheckupByCar_Id(long carId)
        {
            return Set.Where(x => x.CarOperation.Car_Id == carId)
                .OrderByDescending(x => x.OperationDate).ThenByDescending(x => x.Id).FirstOrDefault();
        }

        /// <summary>Saves the check-up with its blanks and fees (see OperationStore).</summary>
        public void Save(CheckupRegisteredCarOperation operation, long inspectorId, bool isEdit, ref string message, long? personNumber,
            long? paymentDocument_Id, long? charge_Id, long? oldCharge_Id, bool commit)
        {
            message = OperationStore.Store(_context, operation, isEdit, inspectorId, personNumber, paymentDocument_Id, commit);
        }
    }
}
