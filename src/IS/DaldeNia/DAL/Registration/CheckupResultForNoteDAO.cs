/*
 * Loads all CheckupResultForNote rows that belong to one check-up result.
 */
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>The notes of the check-up result.</summary>
        public List<CheckupResultForNote> GetByCheckupResultId(long checkupResultId)
        {
            // No ordering is applied. An id with no notes yields an empty list, not null.
            return Set.Where(x => x.CheckupResult_Id == checkupResultId).ToList();
        }
    }
}
