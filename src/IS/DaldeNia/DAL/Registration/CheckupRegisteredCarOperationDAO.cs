using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CheckupRegisteredCarOperationDAO : AbstractDAO<CheckupRegisteredCarOperation>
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
    }
}
