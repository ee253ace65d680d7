using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    /// <summary>
    /// Deregistration edit view that can issue transit plates.
    /// </summary>
    public interface IDeregistrationOperation : IEditView
    {
        IExecutableForm<TransitIssuance> TransitEditForm { get; }

        IExecutableForm<EPGUCarRegistrationStatement> EPGUCarRegistrationStatementEditForm { get; }

        /// <summary>Shows (true) or closes (false) the loading window while the view model fills the operation.</summary>
        void VisibleLoadForm(bool visible);
    }
}
