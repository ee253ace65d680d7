using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Stealing.ViewModels
{
    /// <summary>A car in the wanted list: its numbers and documents, the dates it was stolen and returned.</summary>
    public class StealingEditViewModel : AbstractEditViewModel<Core.Data.Stealing, StealingDAO, IEditView>
    {
        /// <summary>
        /// A new entry from the owner's cars is filled from the car that properties hand: its operation, whose car's row
        /// (CarView) gives the owner, mark, VIN and the current unit numbers, then the PSM number and series (1, 2), the
        /// SVR number and series (4, 5) and the plate's number, series and region (10-12).
        /// </summary>
        public StealingEditViewModel(ExecuteType executeType, Core.Data.Stealing item, IEditView view, object[] properties = null)
            : base(executeType, item, view)
        {
            if (executeType != ExecuteType.Create || !(properties?.FirstOrDefault() is CarOperation car))
                return;
            var row = _context.DbSet<CarView>().First(x => x.Id == car.Id);
            Model.OwnerName = row.PersonName;
            Model.Mark = row.Mark;
            Model.VIN = row.VIN;
            Model.WorkNumber = row.WorkNumber;
            Model.EngineNumber = row.EngineNumber;
            Model.TransmissionNumber = row.TransmissionNumber;
            Model.MainAxleNumber = row.MainAxleNumber;
            Model.PsmNumber = (int?)properties[1];
            Model.PsmSerie = (string)properties[2];
            Model.SvrNumber = (int?)properties[4];
            Model.SvrSerie = (string)properties[5];
            Model.GrzNumber = properties[10] == null ? null : string.Format("{0:0000} {1} {2:00}", properties[10], properties[11], properties[12]);
        }

        /// <summary>The last registration of the car with the wanted car's work number; null when there is none.</summary>
        public CarView FindCar()
        {
            if (string.IsNullOrWhiteSpace(Model.WorkNumber))
                return null;
            return _context.DbSet<CarView>().Where(x => x.WorkNumber == Model.WorkNumber).OrderByDescending(x => x.Id).FirstOrDefault();
        }
    }
}
