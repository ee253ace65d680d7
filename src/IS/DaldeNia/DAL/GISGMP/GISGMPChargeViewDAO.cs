/*
 * Binds AbstractDAO to GISGMPChargeView and a given unit of work; adds nothing else.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.GISGMP
{
    public class GISGMPChargeViewDAO : AbstractDAO<GISGMPChargeView>
    {
        public GISGMPChargeViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
