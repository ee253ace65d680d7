/*
 * An operation edit view that lets its view model refresh the special-document list and, by a
 * certificate flag, the button labels.
 */
using IS.DaldeNia.UI.Common.Views;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ICheckupOnGroupCarDataView:  IEditOperationView
    {
        void RefreshSpecialDocumentCollection();

        void RefreshButtonLabels(bool isCertificate);
    }
}
