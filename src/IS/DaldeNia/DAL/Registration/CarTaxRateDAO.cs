using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarTaxRateDAO : AbstractDAO<CarTaxRate>
    {
        public CarTaxRateDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The tax rates of a car type as stored (not those the unit of work holds), by rising power.</summary>
        public List<CarTaxRate> GetByCarType(long carTypeId)
        {
            return Set.AsNoTracking().Where(x => x.CarType_Id == carTypeId).OrderBy(x => x.Low).ToList();
        }
    }
}
