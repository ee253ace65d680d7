using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class MortgageCompanyDAO : AbstractDAO<MortgageCompany>
    {
        public MortgageCompanyDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The active rows of an inspectorate.</summary>
        public List<MortgageCompany> GetAll(long inspectorateId)
        {
            return Set.Where(x => x.Inspectorate_Id == inspectorateId && x.IsActive).ToList();
        }

        /// <summary>The pledgee of exactly this name (an active one first), null if there is none.</summary>
        public MortgageCompany GetByName(string name)
        {
            return Set.Where(x => x.Name == name).OrderByDescending(x => x.IsActive).ThenBy(x => x.Id).FirstOrDefault();
        }

        /// <summary>The pledgee alone, read as stored and not kept in the unit of work.</summary>
        public MortgageCompany GetByIdWithoutItems(long id)
        {
            return Set.AsNoTracking().Single(x => x.Id == id);
        }

        /// <summary>Deactivates the row instead of deleting it, so that what refers to it keeps it.</summary>
        public void DeactivateAndCommit(long id)
        {
            GetById(id).IsActive = false;
            _context.SaveChanges();
        }
    }
}
