using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class LeasingRemovalDAO : AbstractDAO<LeasingRemoval>
    {
        public LeasingRemovalDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The removal of the leasing, null while the leasing is not removed.</summary>
        public LeasingRemoval GetByLeasingId(long leasingId)
        {
            return Set.FirstOrDefault(x => x.Leasing_Id == leasingId);
        }
    

        /// <summary>Deletes the removal (the leasing goes on) and commits.</summary>
        public void Delete(LeasingRemoval leasingRemoval)
        {
            DeleteAndCommit(leasingRemoval);
        }
}
}
