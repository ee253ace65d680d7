using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.SpecialDocument.ViewModels
{
    /// <summary>
    /// A blank surrendered by an operation, entered in the register of surrendered blanks and
    /// written off there at once unless the user unticks it.
    /// </summary>
    public class SpecialProductionWritingOffViewModel : AbstractEditViewModel<SurrenderedGrz, SurrenderedGrzDAO, IEditView>
    {
        private const string WrittenOffState = "Списан";

        public SpecialProductionWritingOffViewModel(ExecuteType executeType, SurrenderedGrz item, IEditView view)
            : base(executeType, executeType == ExecuteType.Create ? Copy(item) : item, view)
        {
            TypeName = (executeType == ExecuteType.Create ? item : Model)?.SpecialDocumentType?.Name;
            if (executeType == ExecuteType.Create)
                IsWrittenOff = true;
        }

        /// <summary>The kind of the blank (plate, PSM, SVR, ...).</summary>
        public string TypeName { get; private set; }

        public bool IsWrittenOff
        {
            get { return Model.State == WrittenOffState; }
            set
            {
                Model.State = value ? WrittenOffState : null;
                OnPropertyChanged("IsWrittenOff");
            }
        }

        /// <summary>
        /// A new record gets the values of the caller's one and refers by id alone to what that one
        /// refers to (those objects belong to the caller's unit of work).
        /// </summary>
        private static SurrenderedGrz Copy(SurrenderedGrz item)
        {
            if (item == null)
                return null;
            return new SurrenderedGrz
            {
                Serie = item.Serie,
                Number = item.Number,
                SurrenderDate = item.SurrenderDate,
                State = item.State,
                Subtype_Id = item.Subtype_Id ?? IdOf(item.Subtype),
                SpecialDocumentType_Id = item.SpecialDocumentType_Id ?? IdOf(item.SpecialDocumentType),
                Operation_Id = item.Operation_Id ?? IdOf(item.Operation),
                Inspector_Id = item.Inspector_Id ?? IdOf(item.Inspector),
            };
        }

        /// <summary>The id of a stored object; null for none or for one made only to carry a name.</summary>
        private static long? IdOf(DomainObject item)
        {
            return item == null || item.Id == 0 ? (long?)null : item.Id;
        }
    }
}
