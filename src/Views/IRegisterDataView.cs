/*
 * An operation data view over CarOperation that can save. It has separate registration and change
 * forms, both typed to CarOperation.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface IRegisterDataView : IDataView<CarOperation>, IOperationDataView<CarOperation>, ISaveForm
    {
        IExecutableForm<CarOperation> CarRegistrationOperation { get; }
        
        IExecutableForm<CarOperation> CarChangeOperation { get; }
    }
}
