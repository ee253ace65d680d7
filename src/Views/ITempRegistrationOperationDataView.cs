/*
 * An operation data view over TempRegistrationOperation that can save and also lists
 * CheckupTempRegistrationCarOperation records. It adds four forms for group checkups and printing.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ITempRegistrationOperationDataView : IOperationDataView<TempRegistrationOperation>, ISaveForm,
        IDataView<CheckupTempRegistrationCarOperation>
    {
        /// <summary>
        /// Two of the four forms take CheckupRegisteredCarOperation and two take
        /// CheckupTempRegistrationCarOperation, so the record passed must be of the type the chosen
        /// property expects.
        /// </summary>
        IExecutableForm<CheckupRegisteredCarOperation> PrintActOnMoreCarEditForm { get; }

        IExecutableForm<CheckupTempRegistrationCarOperation> CheckupOnGroupEditForm { get; }

        IExecutableForm<CheckupRegisteredCarOperation> PrintDeclarationCheckupOnMoreCarEditForm { get; }

        IExecutableForm<CheckupTempRegistrationCarOperation> PrintDeclarationCheckupOnMoreCarTempEditForm { get; }
    }
}
