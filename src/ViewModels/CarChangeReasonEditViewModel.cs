/*
 * Edit view model for one CarChangeReason record. It only forwards the execute type, item and view
 * to AbstractEditViewModel, so loading and saving follow the base class unchanged.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using System.ComponentModel.DataAnnotations;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// A CarChangeReason-specific view model.
    /// </summary>
    public class CarChangeReasonEditViewModel : AbstractEditViewModel<CarChangeReason, CarChangeReasonDAO, IEditView>
    {
        public CarChangeReasonEditViewModel(ExecuteType executeType, CarChangeReason item, IEditView view)
            : base(executeType, item, view)
        {
        }
    }
}
