using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class PhysicalPersonDAO : AbstractDAO<PhysicalPerson>
    {
        public PhysicalPersonDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
