using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class OriginFactoryDAO : AbstractDAO<OriginFactory>
    {
        public OriginFactoryDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The inspectorate's factory of the name, null if there is none.</summary>
        public OriginFactory GetMarkByNameAndInspectorate(string name, long inspectorateId)
        {
            return Set.FirstOrDefault(x => x.Name == name && x.Inspectorate_Id == inspectorateId);
        }

        /// <summary>The factory of the name kept by the office of the code in the current region, null if there is none.</summary>
        public OriginFactory GetMarkByNameAndInspectorateCode(string name, int inspectorateCode)
        {
            int regionCode = Current.RegionCode;
            return Set.FirstOrDefault(x => x.Name == name && x.Inspectorate.Code == inspectorateCode && x.Inspectorate.RegionCode == regionCode);
        }

        /// <summary>The factory with its certificates.</summary>
        public OriginFactory GetWithCertificate(long id)
        {
            return Set.Include(x => x.Certificate).Single(x => x.Id == id);
        }
    }
}
