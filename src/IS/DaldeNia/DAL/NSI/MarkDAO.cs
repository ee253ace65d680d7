using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class MarkDAO : AbstractDAO<Mark>
    {
        public MarkDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The inspectorate's make of the name, null if there is none.</summary>
        public Mark GetMarkByNameAndInspectorate(string name, long inspectorateId)
        {
            return Set.FirstOrDefault(x => x.Name == name && x.Inspectorate_Id == inspectorateId);
        }

        /// <summary>
        /// The inspectorate's make of the name that is in use, null if there is none (makes carry
        /// no flag of disuse here, so each make of the inspectorate is in use).
        /// </summary>
        public Mark GetActiveMarkByNameAndInspectorate(string name, long inspectorateId)
        {
            return GetMarkByNameAndInspectorate(name, inspectorateId);
        }

        /// <summary>The make of the name kept by the office of the code in the current region, null if there is none.</summary>
        public Mark GetMarkByNameAndInspectorateCode(string name, int inspectorateCode)
        {
            int regionCode = Current.RegionCode;
            return Set.FirstOrDefault(x => x.Name == name && x.Inspectorate.Code == inspectorateCode && x.Inspectorate.RegionCode == regionCode);
        }

        /// <summary>The names of the makes, each once, in alphabetical order.</summary>
        public System.Collections.Generic.List<string> GetDistinct()
        {
            return Set.Where(x => x.Name != null && x.Name != "").Select(x => x.Name).Distinct().OrderBy(x => x).ToList();
        }

        /// <summary>The name of the make's kind of machine (its CarName, "Трактор"), null when it has none.</summary>
        public string GetNameByMark(long markId)
        {
            return Set.Where(x => x.Id == markId).Select(x => x.CarName.Name).FirstOrDefault();
        }
    }
}
