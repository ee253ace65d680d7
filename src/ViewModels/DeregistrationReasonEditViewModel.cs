/*
 * Edit-form view model for one DeregistrationReason, wired to DeregistrationReasonDAO and an
 * IEditView; it forwards the execute mode, item and view to the generic edit base unchanged.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.DAL.Registration;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class DeregistrationReasonEditViewModel : AbstractEditViewModel<DeregistrationReason, DeregistrationReasonDAO, IEditView>
    {
        public DeregistrationReasonEditViewModel(ExecuteType executeType, DeregistrationReason item, IEditView view)
            : base(executeType, item, view)
        {
        }
    }
}
