/*
 * Gives Okato entities the shared AbstractDAO access over a UnitOfWorkBase, adding no members.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class OkatoDAO : AbstractDAO<Okato>
    {
        public OkatoDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
