/*
 * Binds a list view of DeregistrationReason records to DeregistrationReasonDAO; the constructor
 * passes its form mode and view to the generic data view model base unchanged.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.DAL.Registration;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    internal class DeregistrationReasonDataViewModel : AbstractDataViewModel<DeregistrationReason, DeregistrationReasonDAO, IDataView<DeregistrationReason>>
    {
        public DeregistrationReasonDataViewModel(DataFormExecuteType executeType, IDataView<DeregistrationReason> view)
            : base(executeType, view)
        {
        }
    }
}
