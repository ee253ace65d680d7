/*
 * Data access for TransitIssuance entities, relying entirely on the inherited AbstractDAO members.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class TransitIssuanceDAO : AbstractDAO<TransitIssuance>
    {
        public TransitIssuanceDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
