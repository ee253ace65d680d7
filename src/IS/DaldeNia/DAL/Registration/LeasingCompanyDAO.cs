using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class LeasingCompanyDAO : AbstractDAO<LeasingCompany>
    {
        public LeasingCompanyDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The active company of the name, null if there is none.</summary>
        public LeasingCompany GetByName(string name)
        {
            return Set.FirstOrDefault(x => x.Name == name && x.IsActive);
        }

        /// <summary>The active rows of an inspectorate.</summary>
        public List<LeasingCompany> GetAll(long inspectorateId)
        {
            return Set.Where(x => x.Inspectorate_Id == inspectorateId && x.IsActive).ToList();
        }

        /// <summary>Deactivates the row instead of deleting it, so that what refers to it keeps it.</summary>
        public void DiactivateAndCommit(long id)
        {
            GetById(id).IsActive = false;
            _context.SaveChanges();
        }
    }
}
