using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>A document a person paid with (receipt, payment order): its sum and what is left of it.</summary>
    public class PaymentDocument : DomainObject
    {
        public string Number { get; set; }

        public DateTime? PaymentDate { get; set; }

        public decimal? MoneySum { get; set; }

        /// <summary>The sum not yet spent on fees; negative when overspent.</summary>
        public decimal? Rest { get; set; }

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
