/*
 * An edit view whose only addition is a form for selecting a PersonView.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ICertificationView : IEditView
    {
        IExecutableDataForm<PersonView> SelectPersonDataForm { get; }
    }
}
