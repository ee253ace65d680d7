using System;
using System.ComponentModel.DataAnnotations;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A document presented for a numbered aggregate (engine, gearbox, axle) of a car operation.</summary>
    public class AggregateDocument : DomainObject
    {
        /// <summary>Name of the document's type (a name of AggregateDocumentType).</summary>
        [Required(ErrorMessage = "Не указан тип документа на агрегат.")]
        public string AggregateDocumentTypeName { get; set; }

        [Required(ErrorMessage = "Не указан номер документа на агрегат.")]
        public string Number { get; set; }

        public string Issued { get; set; }

        public DateTime? IssueDate { get; set; }

        [Required(ErrorMessage = "Не указан агрегат документа на агрегат.")]
        public long? AggregateType_Id { get; set; }

        public virtual AggregateType AggregateType { get; set; }

        public long? CarOperation_Id { get; set; }

        public virtual CarOperation CarOperation { get; set; }
    }
}
