using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class LeasingDAO : AbstractDAO<Leasing>
    {
        public LeasingDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>A new leasing, added to the unit of work (the next SaveChanges stores it).</summary>
        public Leasing Create()
        {
            return Set.Add(Set.Create());
        }

        /// <summary>The leasing of the car (none or one).</summary>
        public List<Leasing> Get(long carId)
        {
            return _context.DbSet<Car>().Where(x => x.Id == carId && x.Leasing != null).Select(x => x.Leasing).ToList();
        }

        /// <summary>The leasing of the car as stored now, with its removals (recorded and cancelled by other windows too).</summary>
        public List<Leasing> GetAsStored(long carId)
        {
            return _context.DbSet<Car>().AsNoTracking().Where(x => x.Id == carId && x.Leasing != null).Select(x => x.Leasing).ToList();
        }

        /// <summary>Reads the car's leasing again as it is stored, so the unit of work holds the saved data.</summary>
        public void UpdateCacheCar(long carId)
        {
            foreach (var leasing in Get(carId))
                _context.Entry(leasing).Reload();
        }
    

        /// <summary>The removal of the leasing (the last one recorded), null while the leasing goes on.</summary>
        public static LeasingRemoval GetCurrentRemoval(Leasing leasing)
        {
            return leasing.LeasingRemoval.OrderBy(x => x.Id).LastOrDefault();
        }
}
}
