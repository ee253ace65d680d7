/*
 * An edit view for a registered car checkup. It offers an EPGUCarCheckupStatement form, calls that
 * set the other-inspectorate and NewTechnic checks, and a call that shows or hides the NewTechnic
 * control.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ICheckupRegisteredCarOperationOperationEditView : IEditView
    {
        IExecutableForm<EPGUCarCheckupStatement> EPGUCarCheckupStatementEditForm { get; }
        void RefreshCheckEditOtherInspectorate(bool isOther);
        void RefreshCheckEditOtherNewTechnic(bool isNew);
        void SetVisibleNewTechnic(bool Visible);
    }
}
