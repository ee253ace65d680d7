using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.SpecialDocument
{
    public class SubtypeDAO : AbstractDAO<Subtype>
    {
        public SubtypeDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
