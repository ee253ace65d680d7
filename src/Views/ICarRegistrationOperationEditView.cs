using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Registration.WinForms;

namespace IS.DaldeNia.UI.Registration.Views
{
    /// <summary>
    /// Edit view for a registration operation, with plate mask control, tooltips and the forms for
    /// linked documents.
    /// </summary>
    public interface ICarRegistrationOperationEditView : IEditView
    {
        void ChangeTab(int index);

        void ChangeTabForSubmittedDocuments(int index);

        /// <summary>
        /// Mask setters and removers come in pairs, so each call that applies a mask has a matching
        /// call that takes it off.
        /// </summary>
        void SetMaskToGrz();

        void DeleteMaskFromGrz();

        void SetMaskToDiscardGrz();

        void DeleteMaskFromDiscardGrz();
       
        SelectionParametrsPrintSVRWinForm SelectionParametrsPrintSVRForm { get; }

        IExecutableForm<CarView> CarInfoForm { get; }

        IExecutableForm<Core.Data.Stealing> StealingEditForm { get; }

        IExecutableForm<CarConstraintRegister> CarConstraintRegisterEditForm { get; }

        IExecutableForm<StealingSpecialDocument> StealingSpecialDocumentEditForm { get; }

        IExecutableForm<Core.Data.AdministrativeViolation> AdministrativeViolationEditForm { get; }

        IExecutableDataForm<OriginFactory> SelectFactory { get; }

        IExecutableForm<Certificate> CertificateEditForm { get; }

        IExecutableDataForm<EngineModel> SelectEngineModel { get; }

        IExecutableForm<EPGUCarRegistrationStatement> EPGUCarRegistrationStatementEditForm { get; }

        /// <summary>
        /// The type argument is a long identifier of the aggregate kind the tooltip text belongs
        /// to.
        /// </summary>
        void ShowAggregateToolTip(string text, long aggregateType);

        void ShowSpecialDocumentToolTip(string text, long specialDocumentType);

        void ActiveToolTip();

        void UpdateMaskEmpoweredIdentityDocument();

        void ChangeTitle(string title);

        /// <summary>
        /// Shows (true) or closes (false) the window that lists the loading steps while the view
        /// model fills the operation.
        /// </summary>
        void VisibleLoadForm(bool visible);

        /// <summary>Adds a loading step to the loading window as a new line.</summary>
        void SetLoadTexttWithNewLine(string text);

        /// <summary>Asks the user to confirm the deletion of entered data; true when confirmed.</summary>
        bool DeleteMessage();
    }
}
