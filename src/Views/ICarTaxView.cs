/*
 * An edit view that also lists CarTaxRate records and offers a form to edit one.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ICarTaxView : IEditView, IDataView<CarTaxRate>
    {
        IExecutableForm<CarTaxRate> CarTaxRateEditForm { get; }
    }
}
