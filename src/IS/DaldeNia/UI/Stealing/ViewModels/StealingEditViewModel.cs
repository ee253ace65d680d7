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
        public StealingEditViewModel(ExecuteType executeType, Core.Data.Stealing item, IEditView view)
            : base(executeType, item, view)
        {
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
