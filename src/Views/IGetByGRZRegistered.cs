/*
 * A CarView data view that also offers GetByGRZEditForm, a form typed to Car.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface IGetByGRZRegistered :IDataView<CarView>, IView
    {
        IExecutableForm<Car> GetByGRZEditForm { get; }
    }
}
