using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Stealing
{
    public class StealingDAO : AbstractDAO<Core.Data.Stealing>
    {
        public StealingDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>
        /// The cars still wanted (not returned) whose make, plate, VIN, work, engine, transmission
        /// and main axle numbers, owner, PSM and SVR hold the texts given (an empty text selects
        /// every car), the latest thefts first; the first top rows (all of them for a negative top).
        /// </summary>
        public List<Core.Data.Stealing> GetStealingCars(string mark, string grz, string vin, string engineNumber, string workNumber,
            string transmissionNumber, string mainAxleNumber, string owner, string psm, string svr, int top)
        {
            var rows = Set.AsNoTracking().Where(x => x.DateReturn == null)
                .OrderByDescending(x => x.StealingDate).ThenByDescending(x => x.Id).ToList()
                .Where(x => Contains(x.Mark, mark) && Contains(x.GrzNumber, grz) && Contains(x.VIN, vin)
                    && Contains(x.EngineNumber, engineNumber) && Contains(x.WorkNumber, workNumber)
                    && Contains(x.TransmissionNumber, transmissionNumber) && Contains(x.MainAxleNumber, mainAxleNumber)
                    && Contains(x.OwnerName, owner) && Contains(x.PsmSerie + x.PsmNumber, psm) && Contains(x.SvrSerie + x.SvrNumber, svr));
            if (top >= 0)
                rows = rows.Take(top);
            return rows.ToList();
        }

        /// <summary>Whether the text holds the part (an empty part is in every text), spaces and case left aside.</summary>
        private static bool Contains(string text, string part)
        {
            if (string.IsNullOrWhiteSpace(part))
                return true;
            return (text ?? string.Empty).Replace(" ", string.Empty).ToUpper().Contains(part.Replace(" ", string.Empty).ToUpper());
        }
    }
}
