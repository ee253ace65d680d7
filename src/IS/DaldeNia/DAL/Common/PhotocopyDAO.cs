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
    }
}
