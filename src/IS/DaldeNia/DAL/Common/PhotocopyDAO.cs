using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Common
{
    public class PhotocopyDAO : AbstractDAO<Photocopy>
    {
        public PhotocopyDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>A new photocopy, added to the unit of work (the next SaveChanges stores it).</summary>
        public Photocopy Create()
        {
            return Set.Add(Set.Create());
        }
    }
}
