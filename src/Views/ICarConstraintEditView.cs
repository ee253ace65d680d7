/*
 * Declares what a car constraint edit view gives its view model: a switch for column visibility, a
 * removal form and a data form of constraint types.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ICarConstraintEditView:IEditView
    {
        void SetColumnsVisible(bool isVisible);

        IExecutableForm<CarConstraintCarConstraintType> CarConstraintRemoval { get; }

        IExecutableDataForm<CarConstraintType> CarConstraintType { get; }
    }
}
