using System;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A technical check-up of a registered or a temporarily registered car with its car, owner,
    /// result and documents (database view CheckupOperationView; the id is the check-up
    /// operation's).
    /// </summary>
    public class CheckupOperationView : DomainObject
    {
        public long? OperationType_Id { get; set; }

        public DateTime? OperationDate { get; set; }

        public DateTime? NextCheckupDate { get; set; }

        public long? CheckupResultId { get; set; }

        public string ResultName { get; set; }

        public string SerieNumber { get; set; }

        public string ActSerieNumber { get; set; }

        public string NumberOfAct { get; set; }

        public string SpecialMarks { get; set; }

        public string Note { get; set; }

        public long? Inspectorate_Id { get; set; }

        public int? InspectorateCode { get; set; }

        public bool IsTempRegistration { get; set; }

        public long? TempRegistration_Id { get; set; }

        public bool IsCheckupForOtherInsp { get; set; }

        public long? Car_Id { get; set; }

        public string Mark { get; set; }

        public string Grz { get; set; }

        public string GrzSerie { get; set; }

        public int? GrzNumber { get; set; }

        public int? GrzCode { get; set; }

        public long? Person_Id { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }

        public string PhoneNumber { get; set; }

        public string SpecialDocumentSerie { get; set; }

        public int? SpecialDocumentNumber { get; set; }

        /// <summary>Marks the row for deletion in the check-up register (not stored).</summary>
        [NotMapped]
        public bool IsDeleted { get; set; }

        /// <summary>The act of this check-up, filled by the DAO that reads it (not stored).</summary>
        [NotMapped]
        public OperationSpecialDocument LastAct { get; set; }

        /// <summary>The check-up certificate (ticket) of this check-up, filled by the DAO that reads it (not stored).</summary>
        [NotMapped]
        public OperationSpecialDocument LastCertificate { get; set; }
    }
}
