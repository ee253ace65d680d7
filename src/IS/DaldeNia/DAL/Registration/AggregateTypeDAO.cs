/*
 * Data access for AggregateType entities, relying entirely on the inherited AbstractDAO members.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class AggregateTypeDAO : AbstractDAO<AggregateType>
    {
        public AggregateTypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
