using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class OsagoDAO : AbstractDAO<Osago>
    {
        public OsagoDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>A new policy, added to the unit of work (the next SaveChanges stores it).</summary>
        public Osago Create()
        {
            return Set.Add(Set.Create());
        }

        /// <summary>The car's policies, by id.</summary>
        public List<Osago> Get(long carId)
        {
            return Set.Where(x => x.Car_Id == carId).OrderBy(x => x.Id).ToList();
        }

        /// <summary>The car's policies as stored now (changed by other windows too), by id.</summary>
        public List<Osago> GetAsStored(long carId)
        {
            return Set.AsNoTracking().Where(x => x.Car_Id == carId).OrderBy(x => x.Id).ToList();
        }
    }
}
