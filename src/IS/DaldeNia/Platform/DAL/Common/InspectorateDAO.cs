using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    public class InspectorateDAO : AbstractDAO<Inspectorate>
    {
        public InspectorateDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The inspectorate alone, read as stored and not kept in the unit of work.</summary>
        public Inspectorate GetByIdWithoutItems(long id)
        {
            return Set.AsNoTracking().Single(x => x.Id == id);
        }

        /// <summary>The head office (code 0) of the current user's region, null if there is none.</summary>
        public Inspectorate GetZeroInspectorate()
        {
            return GetZeroInspectorate(Current.RegionCode);
        }

        /// <summary>The head office (code 0) of the given region, null if there is none.</summary>
        public Inspectorate GetZeroInspectorate(int regionCode)
        {
            return Set.FirstOrDefault(x => x.Code == 0 && x.RegionCode == regionCode);
        }

        /// <summary>The office of the current user's region with the given code, null if there is none.</summary>
        public Inspectorate GetByCode(int code)
        {
            int regionCode = Current.RegionCode;
            return Set.FirstOrDefault(x => x.Code == code && x.RegionCode == regionCode);
        }

        /// <summary>The offices of the current user's region other than the head office, by code.</summary>
        public List<Inspectorate> GetAllWithoutZeroInspectorate()
        {
            return GetAllWithoutZeroInspectorate(null);
        }

        /// <summary>The offices of the region given (the current user's when null) other than the head office, by code.</summary>
        public List<Inspectorate> GetAllWithoutZeroInspectorate(byte? region)
        {
            int regionCode = region ?? Current.RegionCode;
            return Set.Where(x => x.Code != 0 && x.RegionCode == regionCode).OrderBy(x => x.Code).ToList();
        }
    }
}
