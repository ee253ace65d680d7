/*
 * Stands alone and is not derived from IEditView; it declares two print forms typed to
 * CheckupTempRegistrationCarOperation.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface IOtherCheckup
    {
        /// <summary>
        /// ICarDataControlView has a property with this name but types it to
        /// CheckupRegisteredCarOperation. A class that implements both interfaces must implement
        /// one of them explicitly.
        /// </summary>
        IExecutableForm<CheckupTempRegistrationCarOperation> PrintActOnMoreCarEditForm { get; }

        IExecutableForm<CheckupTempRegistrationCarOperation> PrintDeclarationCheckupOnMoreCarTempEditForm { get; }
    }
}
