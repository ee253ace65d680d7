/*
 * Data view model for CarChangeReason records that adds nothing to AbstractDataViewModel. Listing,
 * commands and editing come from the base class, set up through the execute type and view given to
 * the constructor.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System.Windows;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// Представление CarChangeReason данных
    /// </summary>
    public class CarChangeReasonDataViewModel : AbstractDataViewModel<CarChangeReason, CarChangeReasonDAO, IDataView<CarChangeReason>>
    {
        public CarChangeReasonDataViewModel(DataFormExecuteType executeType, IDataView<CarChangeReason> view)
            : base(executeType, view)
        {
        }
    }
}
