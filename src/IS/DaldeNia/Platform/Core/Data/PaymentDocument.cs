using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>A document a person paid with (receipt, payment order): its sum and what is left of it.</summary>
    public class PaymentDocument : DomainObject
    {
        [Required(ErrorMessage = "Не указан номер платёжного документа.")]
        public string Number { get; set; }

        [Required(ErrorMessage = "Не указана дата платежа.")]
        public DateTime? PaymentDate { get; set; }

        [Required(ErrorMessage = "Не указана сумма платёжного документа.")]
        public decimal? MoneySum { get; set; }

        /// <summary>The sum not yet spent on fees; negative when overspent.</summary>
        public decimal? Rest { get; set; }

        [Required(ErrorMessage = "Не указан вид платёжного документа.")]
        public long? PaymentDocumentType_Id { get; set; }

        public virtual PaymentDocumentType PaymentDocumentType { get; set; }

        public virtual ICollection<Payment> Payment { get; set; } = new List<Payment>();

        /// <summary>The short name of the document's type, for printed payment lists.</summary>
        [NotMapped]
        public string TypeStr
        {
            get { return PaymentDocumentType?.ShortName; }
        }
    }
}
