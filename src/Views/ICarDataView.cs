/*
 * Declares the car data view as an operation data view over CarView that can save. It is also a
 * data view for checkups, car constraints, mortgage operations, Osago, leasing and operations, and
 * it adds four edit forms.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ICarDataView :
        IOperationDataView<CarView>, ISaveForm,
        IDataView<CheckupRegisteredCarOperation>,
        IDataView<CarConstraint>,
        IDataView<MortgageOperation>,
        IDataView<Osago>,
        IDataView<Leasing>,
        IDataView<Operation>
    {
        /// <summary>
        /// The registration and change forms share the CarOperation type, so only the property name
        /// tells them apart.
        /// </summary>
        IExecutableForm<CarOperation> CarRegistrationOperationEditForm { get; }

        IExecutableForm<CarOperation> CarChangeOperationEditForm { get; }

        IExecutableForm<CarDeregistrationOperation> CarDeregistrationOperationEditForm { get; }

        IExecutableForm<PersonView> PersonOperationEditForm { get; }
    }
}
