using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.GISGMP
{
    /// <summary>The state payment charges of the operations (GIS GMP, an outside system).</summary>
    public class GISGMPChargeDAO
    {
        public GISGMPChargeDAO(UnitOfWorkBase context)
        {
        }

        /// <summary>
        /// The charge picked for the operation: the charges belong to the outside system and are
        /// not stored with the operation here, so there is none.
        /// </summary>
        public long? GetChargeId(long operationId)
        {
            return null;
        }
    }
}
