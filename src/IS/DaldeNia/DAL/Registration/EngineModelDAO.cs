/*
 * Data access for EngineModel entities, relying entirely on the inherited AbstractDAO members.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class EngineModelDAO : AbstractDAO<EngineModel>
    {
        public EngineModelDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
