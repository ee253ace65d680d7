/*
 * An edit view that adds only a form typed to CarConstraintCarConstraintType, the same property
 * that ICarConstraintEditView declares.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ICarConstraintRemovalEditView : IEditView
    {
        
        IExecutableForm<CarConstraintCarConstraintType> CarConstraintRemoval { get; }
    }
}
