using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CheckupTempRegistrationCarOperationDAO : AbstractDAO<CheckupTempRegistrationCarOperation>
    {
        public CheckupTempRegistrationCarOperationDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The act number of the last check-up of the temporary registration, null when there is none.</summary>
        public string GetCheckupNumberOfAct(long tempRegistrationOperationId)
        {
            return Last(tempRegistrationOperationId).Select(x => x.NumberOfAct).FirstOrDefault();
        }

        /// <summary>The result note of the last check-up of the temporary registration, null when there is none.</summary>
        public string GetCheckupResultNote(long tempRegistrationOperationId)
        {
            return Last(tempRegistrationOperationId).Select(x => x.CheckupResultNote).FirstOrDefault();
        }

        /// <summary>The check-ups of the temporary registration, the latest first.</summary>
        private IQueryable<CheckupTempRegistrationCarOperation> Last(long tempRegistrationOperationId)
        {
            return Set.Where(x => x.TempRegistrationOperation_Id == tempRegistrationOperationId)
                .OrderByDescending(x => x.OperationDate).ThenByDescending(x => x.Id);
        }
    }
}
