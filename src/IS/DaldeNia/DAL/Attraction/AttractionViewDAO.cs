using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Attraction
{
    public class AttractionViewDAO : AbstractDAO<AttractionView>
    {
        public AttractionViewDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The attraction figures of every office for the period of the work report.</summary>
        public List<AttractionView> GetAttractionReportMOView(DateTime beginDate, DateTime endDate)
        {
            return Set.AsNoTracking().OrderBy(x => x.Id).ToList();
        }

        /// <summary>The attraction totals of the office (every office when null) as of the date.</summary>
        public List<AttractionView> GetAttractionTotal(long? inspectorate_Id, DateTime date)
        {
            return Set.AsNoTracking().Where(x => inspectorate_Id == null || x.insp_Inspectorate_Id == inspectorate_Id).OrderBy(x => x.Id).ToList();
        }
    }
}
