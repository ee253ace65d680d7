using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class TempRegistrationOwnerDAO : AbstractDAO<TempRegistrationOwner>
    {
        public TempRegistrationOwnerDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The active rows of an inspectorate.</summary>
        public List<TempRegistrationOwner> GetAll(long inspectorateId)
        {
            return Set.Where(x => x.Inspectorate_Id == inspectorateId && x.IsActive).ToList();
        }

        /// <summary>Deactivates the row instead of deleting it, so that what refers to it keeps it.</summary>
        public void DiactivateAndCommit(long id)
        {
            GetById(id).IsActive = false;
            _context.SaveChanges();
        }

        /// <summary>The active official owner of the inspectorate with the name and address, null when there is none.</summary>
        public TempRegistrationOwner GetTempRegistrationOwnerByNameAndInspectorate(string name, string address, long inspectorateId)
        {
            return Set.FirstOrDefault(x => x.IsActive && x.Inspectorate_Id == inspectorateId && x.Name == name && x.Address == address);
        }
    }
}
