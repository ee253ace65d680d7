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
    }
}
