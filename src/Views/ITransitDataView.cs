/*
 * An edit view for transit with car information, theft, factory selection and
 * EPGUCarRegistrationStatement forms, the same four form properties that
 * ICarRegistrationOperationEditView declares.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ITransitDataView : IEditView
    {
        IExecutableForm<CarView> CarInfoForm { get; }

        IExecutableForm<Core.Data.Stealing> StealingEditForm { get; }

        IExecutableDataForm<OriginFactory> SelectFactory { get; }

        IExecutableForm<EPGUCarRegistrationStatement> EPGUCarRegistrationStatementEditForm { get; }
    }
}
