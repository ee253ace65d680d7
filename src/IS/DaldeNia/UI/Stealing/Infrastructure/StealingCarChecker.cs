using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.UI.Common;

namespace IS.DaldeNia.UI.Stealing.Infrastructure
{
    /// <summary>
    /// Looks a car up in the wanted list (the thefts not returned) by its VIN and its work
    /// number, and tells the user what it found.
    /// </summary>
    public class StealingCarChecker
    {
        private List<Core.Data.Stealing> _found = new List<Core.Data.Stealing>();

        /// <summary>The thefts found for the car by the last CheckCar.</summary>
        public IList<Core.Data.Stealing> Found
        {
            get { return _found; }
        }

        /// <summary>Looks the car up in the wanted list (nothing is found for null).</summary>
        public void CheckCar(CarView car)
        {
            _found = new List<Core.Data.Stealing>();
            if (car == null)
                return;
            var vin = string.IsNullOrWhiteSpace(car.VIN) ? null : car.VIN.Trim();
            var workNumber = string.IsNullOrWhiteSpace(car.WorkNumber) ? null : car.WorkNumber.Trim();
            if (vin == null && workNumber == null)
                return;
            using (var context = new UnitOfWork(false))
            {
                _found = context.DbSet<Core.Data.Stealing>()
                    .Where(x => x.DateReturn == null && ((vin != null && x.VIN == vin) || (workNumber != null && x.WorkNumber == workNumber)))
                    .ToList();
            }
        }

        /// <summary>
        /// When the car was found in the wanted list, tells the user so. Whether the operation may
        /// go on: always when nothing was found; when something was, not for a stopping check
        /// (stop), yes for a check that only informs.
        /// </summary>
        public bool ShowStealingIfFound(bool stop)
        {
            if (_found.Count == 0)
                return true;
            var theft = _found[0];
            MdiManager.ShowMessage(string.Format("Машина числится в розыске (угон от {0:dd.MM.yyyy}{1}).",
                    theft.StealingDate, string.IsNullOrEmpty(theft.OwnerName) ? string.Empty : ", владелец " + theft.OwnerName),
                "Внимание", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            return !stop;
        }
    }

    /// <summary>
    /// Looks the registration documents of a car (its PSM and SVR) up in the wanted list of
    /// documents (the thefts not returned) and tells the user what it found.
    /// </summary>
    public class StealingSpecialDocumentChecker
    {
        /// <summary>
        /// Whether the operation may go on as to the car's documents: when the PSM or SVR is
        /// wanted under another car's theft the user is told so, and a stopping check (stop) says
        /// no (the car's own theft is the car check's, StealingCarChecker).
        /// </summary>
        public bool CheckDocuments(CarView car, bool stop)
        {
            if (car == null)
                return true;
            string psmSerie = car.PsmSerie, svrSerie = car.SvrSerie;
            int? psmNumber = car.PsmNumber, svrNumber = car.SvrNumber;
            string workNumber = car.WorkNumber;
            if ((psmSerie == null || psmNumber == null) && (svrSerie == null || svrNumber == null))
                return true;
            Core.Data.Stealing theft;
            using (var context = new UnitOfWork(false))
            {
                theft = context.DbSet<Core.Data.Stealing>()
                    .FirstOrDefault(x => x.DateReturn == null && x.WorkNumber != workNumber
                        && ((psmNumber != null && x.PsmSerie == psmSerie && x.PsmNumber == psmNumber)
                            || (svrNumber != null && x.SvrSerie == svrSerie && x.SvrNumber == svrNumber)));
            }
            if (theft == null)
                return true;
            MdiManager.ShowMessage("Документы машины (ПСМ или СВР) числятся в розыске.", "Внимание", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            return !stop;
        }
    }
}
