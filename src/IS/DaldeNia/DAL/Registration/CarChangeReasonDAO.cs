/*
 * Data access for CarChangeReason entities, relying entirely on the inherited AbstractDAO members.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarChangeReasonDAO : AbstractDAO<CarChangeReason>
    {
        public CarChangeReasonDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
