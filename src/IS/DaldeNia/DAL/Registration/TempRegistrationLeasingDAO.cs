using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class TempRegistrationLeasingDAO : AbstractDAO<TempRegistrationLeasing>
    {
        public TempRegistrationLeasingDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>Adds the leasing to the unit of work and gives it back.</summary>
        public new TempRegistrationLeasing Add(TempRegistrationLeasing item)
        {
            base.Add(item);
            return item;
        }
    }
}
