/*
 * An operation edit view for temporary registration. It adds calls that set or remove the GRZ
 * mask, car information and theft forms, EPGU registration and checkup statement forms, the
 * NewTechnic check and its visibility, and tooltips for aggregates and special documents.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;

namespace IS.DaldeNia.UI.Registration.Views
{
    public interface ITempRegistrationOperationEditView : Common.Views.IEditOperationView
    {
        void SetMaskToGrz();

        void DeleteMaskFromGrz();

        IExecutableForm<CarView> CarInfoForm { get; }

        IExecutableForm<Core.Data.Stealing> StealingEditForm { get; }

        IExecutableForm<EPGUCarRegistrationStatement> EPGUCarRegistrationStatementEditForm { get; }

        IExecutableForm<EPGUCarCheckupStatement> EPGUCarCheckupStatementEditForm { get; }

        void RefreshCheckEditOtherNewTechnic(bool isNew);
        
        void SetVisibleNewTechnic(bool Visible);

        /// <summary>
        /// Same signature as on ICarRegistrationOperationEditView, so the view models of both views
        /// can call it in the same way.
        /// </summary>
        void ShowAggregateToolTip(string text, long aggregateType);

        void ShowSpecialDocumentToolTip(string text, long specialDocumentType);
    }
}
