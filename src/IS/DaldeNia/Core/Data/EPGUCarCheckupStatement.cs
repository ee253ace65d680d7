/*
 * Holds one check-up request as it arrived from the portal, as flat nullable fields with no logic
 * or validation. The Physical… fields describe a physical-person applicant and the Juridical…
 * fields an organisation, and IsPhysical tells which of the two sets applies. The Empowered…
 * fields describe the representative acting for the applicant. Dates are nullable, so a statement
 * whose dates were left unfilled still stores.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A statement asking for a technical check-up, received from the public services portal
    /// (EPGU): the applicant (a physical or juridical person), a representative, and the wanted
    /// check-up date.
    /// </summary>
    public class EPGUCarCheckupStatement : DomainObject
    {
        /// <summary>
        /// Identifier of the statement on the portal side, kept as text as received and held apart
        /// from the entity's own key.
        /// </summary>
        public string PguId { get; set; }

        public string MFCCode { get; set; }

        public DateTime? StatementDate { get; set; }

        public DateTime? CheckupDate { get; set; }

        /// <summary>
        /// Selects which applicant block is meaningful: true for the Physical… fields, false for
        /// the Juridical… ones. As a plain bool it reads false, the juridical case, when never set.
        /// </summary>
        public bool IsPhysical { get; set; }

        public string PhysicalSurname { get; set; }

        public string PhysicalFirstname { get; set; }

        public string PhysicalMiddlename { get; set; }

        public DateTime? PhysicalBirthDate { get; set; }

        public string PhysicalBirthplace { get; set; }

        /// <summary>
        /// A plain number with no navigation property, so nothing here ties it to a stored group.
        /// </summary>
        public long? PhysicalPersonGroup { get; set; }

        public string PhysicalInn { get; set; }

        public string PhysicalOgrn { get; set; }

        public string PhysicalPhone { get; set; }

        /// <summary>
        /// The identity document type is a numeric code rather than a reference, both here and for
        /// the representative below.
        /// </summary>
        public int? PhysicalIdentityDocumentType { get; set; }

        public string PhysicalIdentityDocumentNumber { get; set; }

        public string PhysicalIdentityDocumentIssued { get; set; }

        public DateTime? PhysicalIdentityDocumentIssueDate { get; set; }

        /// <summary>
        /// The address is split into index, region, district, city, village, street, house,
        /// building and apartment. Every part is free text, so house and apartment numbers may hold
        /// letters.
        /// </summary>
        public string PhysicalIndex { get; set; }

        public string PhysicalRegion { get; set; }

        public string PhysicalRegionDistrict { get; set; }

        public string PhysicalCity { get; set; }

        public string PhysicalVillage { get; set; }

        public string PhysicalStreet { get; set; }

        public string PhysicalHouseNumber { get; set; }

        public string PhysicalBuilding { get; set; }

        public string PhysicalApartmentNumber { get; set; }

        public string JuridicalName { get; set; }

        public string JuridicalInn { get; set; }

        public string JuridicalOgrn { get; set; }

        public string JuridicalPhone { get; set; }

        public string JuridicalIndex { get; set; }

        public string JuridicalRegion { get; set; }

        public string JuridicalRegionDistrict { get; set; }

        public string JuridicalCity { get; set; }

        public string JuridicalVillage { get; set; }

        public string JuridicalStreet { get; set; }

        public string JuridicalHouseNumber { get; set; }

        public string JuridicalBuilding { get; set; }

        public string JuridicalApartmentNumber { get; set; }

        public string EmpoweredSurname { get; set; }

        public string EmpoweredFirstname { get; set; }

        public string EmpoweredMiddlename { get; set; }

        public int? EmpoweredIdentityDocumentType { get; set; }

        public string EmpoweredIdentityDocumentNumber { get; set; }

        public string EmpoweredIdentityDocumentIssued { get; set; }

        public DateTime? EmpoweredIdentityDocumentIssueDate { get; set; }
    }
}
