/*
 * Data access for CarSpecialNote entities; only the inherited AbstractDAO members are available.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CarSpecialNoteDAO : AbstractDAO<CarSpecialNote>
    {
        public CarSpecialNoteDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
