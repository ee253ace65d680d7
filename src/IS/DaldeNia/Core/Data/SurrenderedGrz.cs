using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A blank (plate, PSM, SVR, check-up act or certificate) surrendered to the office by an
    /// operation: the register of surrendered blanks and the list offered for writing off.
    /// </summary>
    public class SurrenderedGrz : DomainObject
    {
        public string Serie { get; set; }

        public int? Number { get; set; }

        public DateTime? SurrenderDate { get; set; }

        /// <summary>State of the record in the register; "Списан" once written off.</summary>
        public string State { get; set; }

        public long? Subtype_Id { get; set; }

        public virtual Subtype Subtype { get; set; }

        public long? SpecialDocumentType_Id { get; set; }

        public virtual SpecialDocumentType SpecialDocumentType { get; set; }

        public long? Operation_Id { get; set; }

        public virtual Operation Operation { get; set; }

        public long? Inspector_Id { get; set; }

        public virtual Inspector Inspector { get; set; }

        /// <summary>
        /// The record of the blank of a document surrendered by the operation, received by the
        /// inspector on the operation's date; null when there is no document or no blank. The
        /// inspector is referred to by id alone (the signed-in one belongs to another unit of work).
        /// </summary>
        public static SurrenderedGrz CreateInstance(IOperationDocument document, Operation operation, Inspector inspector)
        {
            if (document == null || document.SpecialDocument == null)
                return null;
            var block = document.SpecialDocument.SpecialDocumentBlock;
            var subtype = block?.Subtype;
            var type = document.SpecialDocumentType;
            return new SurrenderedGrz
            {
                Serie = block?.Serie,
                Number = document.SpecialDocument.Number,
                Subtype = subtype,
                Subtype_Id = subtype != null ? subtype.Id : block?.Subtype_Id,
                SpecialDocumentType = type,
                SpecialDocumentType_Id = document.SpecialDocumentType_Id ?? type?.Id,
                Operation = operation,
                Inspector_Id = inspector?.Id,
                SurrenderDate = operation?.OperationDate,
            };
        }
    }
}
