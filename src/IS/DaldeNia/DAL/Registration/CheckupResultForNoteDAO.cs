using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class CheckupResultForNoteDAO : AbstractDAO<CheckupResultForNote>
    {
        public CheckupResultForNoteDAO(UnitOfWorkBase context)
            : base(context)
        {
        }
    }
}
