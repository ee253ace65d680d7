/*
 * A data view of CheckupRegisteredCarOperation records with two temporary-registration forms: one
 * typed to a checkup record, the other to TempRegistrationOperation.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ICheckupRegisteredCarOperation : IDataView<CheckupRegisteredCarOperation>
    {
        IExecutableForm<CheckupTempRegistrationCarOperation> EditTempRegistrationForm { get; }
        
        IExecutableForm<TempRegistrationOperation> EditTempRegistrationOtherInspectorateForm { get; }
    }
}
