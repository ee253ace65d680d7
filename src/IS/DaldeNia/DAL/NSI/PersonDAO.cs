using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class PersonDAO : AbstractDAO<Person>
    {
        public PersonDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The person's number in the register of owners; for a person without one, the number
        /// the person gets when an operation of it is saved (the next free one).
        /// </summary>
        public long GetNumber(long id)
        {
            return Set.Where(x => x.Id == id).Select(x => x.Number).Single() ?? (Set.Max(x => x.Number) ?? 0) + 1;
        }

        /// <summary>The person alone, read as stored and not kept in the unit of work.</summary>
        public Person GetByIdWithoutItems(long id)
        {
            return Set.AsNoTracking().Single(x => x.Id == id);
        }

        /// <summary>The groups of owners (physical persons, juridical persons, ...).</summary>
        public System.Collections.Generic.List<PersonGroup> GetPersonGroupList()
        {
            return _context.DbSet<PersonGroup>().ToList();
        }
    }
}
