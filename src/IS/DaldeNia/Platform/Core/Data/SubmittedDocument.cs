/*
 * Describes a document presented for a CarOperation or a CarDeregistrationOperation, with its type
 * name, number, issuer and issue date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>A document submitted by the owner for a car operation or deregistration.</summary>
    public class SubmittedDocument : DomainObject
    {
        /// <summary>
        /// Only the type name is required; validation reports this message when it is missing.
        /// </summary>
        [Required(ErrorMessage = "Не указан тип предъявленного документа.")]
        public string SubmittedDocumentTypeName { get; set; }

        public string Number { get; set; }

        public string Issued { get; set; }

        public DateTime? IssueDate { get; set; }

        /// <summary>
        /// Both owner keys are nullable, so a document can hang off either kind of operation.
        /// </summary>
        public long? CarOperation_Id { get; set; }

        public virtual CarOperation CarOperation { get; set; }

        public long? CarDeregistrationOperation_Id { get; set; }

        public virtual CarDeregistrationOperation CarDeregistrationOperation { get; set; }
    }
}
