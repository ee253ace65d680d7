using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public class InsuranceCompanyDAO : AbstractDAO<InsuranceCompany>
    {
        public InsuranceCompanyDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The inspectorate's insurance company of the name, null if there is none.</summary>
        public InsuranceCompany GetByName(string name, long inspectorateId)
        {
            return Set.FirstOrDefault(x => x.Name == name && x.Inspectorate_Id == inspectorateId);
        }
    }
}
