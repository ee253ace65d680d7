/*
 * Holds one registration request from the portal as flat nullable fields, with the ownership
 * documents and the number-unit documents in two child collections. Only Category is linked to a
 * stored entity, through Category_Id. Make, factory, colour, insurer and leasing company stay free
 * text as typed.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A statement asking for the registration of a car, received from the public services portal
    /// (EPGU): the car, its documents, insurance and leasing as the applicant entered them.
    /// </summary>
    public class EPGUCarRegistrationStatement : DomainObject
    {
        public string PguId { get; set; }

        public string CarName { get; set; }

        public string Mark { get; set; }

        public string OriginFactory { get; set; }

        /// <summary>
        /// IssueYear is text here, unlike the int? year of the stored registrations, so a value
        /// typed on the portal is kept even when it is not a number.
        /// </summary>
        public string IssueYear { get; set; }

        public string VIN { get; set; }

        public string Grz { get; set; }

        public string WorkNumber { get; set; }

        public string EngineNumber { get; set; }

        public string TransmissionNumber { get; set; }

        public string MainAxleNumber { get; set; }

        public string OtherAxleNumbers { get; set; }

        public string Color { get; set; }

        /// <summary>
        /// Category_Id carries the link to Category, and a null id leaves the statement without a
        /// category.
        /// </summary>
        public long? Category_Id { get; set; }

        public virtual Category Category { get; set; }

        public string EngineModelName { get; set; }

        /// <summary>
        /// Engine power is kept in two separate fields. Nothing here derives one from the other, so
        /// both are stored as entered and may differ.
        /// </summary>
        public decimal? EnginePowerKW { get; set; }

        public decimal? EnginePowerLS { get; set; }

        public decimal? EngineVolume { get; set; }

        public string PsmSerie { get; set; }

        public string PsmNumber { get; set; }

        public string PsmIssued { get; set; }

        public DateTime? PsmIssueDate { get; set; }

        public string SvrSerie { get; set; }

        public string SvrNumber { get; set; }

        public string SvrIssued { get; set; }

        public DateTime? SvrIssueDate { get; set; }

        public string OsagoSerie { get; set; }

        public string OsagoNumber { get; set; }

        public DateTime? OsagoStartDate { get; set; }

        public DateTime? OsagoEndDate { get; set; }

        public string OsagoInsuranceCompany { get; set; }

        public string LeasingNumber { get; set; }

        public string LeasingCompany { get; set; }

        public DateTime? LeasingBeginDate { get; set; }

        public DateTime? LeasingEndDate { get; set; }

        public string LeasingRegion { get; set; }

        /// <summary>
        /// Both collections start as empty lists, so a new statement can have documents added
        /// without a null check.
        /// </summary>
        public virtual ICollection<EPGUOwnershipDocument> EPGUOwnershipDocument { get; set; } = new List<EPGUOwnershipDocument>();

        public virtual ICollection<EPGUAggregateDocument> EPGUAggregateDocument { get; set; } = new List<EPGUAggregateDocument>();
    }
}
