/*
 * An operation edit view whose view model can refresh the checkup and result notes, and can set
 * and show the NewTechnic check.
 */
using IS.DaldeNia.UI.Common.Views;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ICheckupRegisteredCarOperationView : IEditOperationView
    {
        void RefreshCheckupNote();

        void RefreshResultNote();

        void RefreshCheckEditOtherNewTechnic(bool isNew);
        
        void SetVisibleNewTechnic(bool Visible);
    }
}
