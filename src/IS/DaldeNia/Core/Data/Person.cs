using System;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An owner or applicant: the common part of a physical person (<see cref="PhysicalPerson"/>)
    /// and a juridical person (<see cref="JuridicalPerson"/>), with the representative acting for
    /// it (the "empowered" person) and the power of attorney.
    /// </summary>
    public class Person : DomainObject
    {
        /// <summary>The person's number in the register of owners.</summary>
        public long? Number { get; set; }

        /// <summary>Organisation name, or the trade name of a sole trader.</summary>
        public string Name { get; set; }

        public string Inn { get; set; }

        public string PhoneNumber { get; set; }

        public string Email { get; set; }

        /// <summary>The person does not pay the state fee (gostax).</summary>
        public bool HasNoGostax { get; set; }

        /// <summary>Registration address.</summary>
        public long? Address_Id { get; set; }

        public virtual Address Address { get; set; }

        /// <summary>Actual address as a KLADR line, when it differs from the registration address.</summary>
        public string FactualAdres { get; set; }

        /// <summary>The inspectorate the person was entered by.</summary>
        public long? Inspectorate_Id { get; set; }

        public virtual Inspectorate Inspectorate { get; set; }

        public string EmpoweredSurname { get; set; }

        public string EmpoweredFirstname { get; set; }

        public string EmpoweredMiddlename { get; set; }

        public DateTime? EmpoweredBirthDate { get; set; }

        public long? EmpoweredIdentityDocumentType_Id { get; set; }

        public virtual IdentityDocumentType EmpoweredIdentityDocumentType { get; set; }

        public string EmpoweredIdentityDocumentNumber { get; set; }

        public string EmpoweredIdentityDocumentIssued { get; set; }

        public DateTime? EmpoweredIdentityDocumentIssueDate { get; set; }

        /// <summary>Kind of the authority document (power of attorney, order, ...).</summary>
        public string EmpoweredAuthorityDocumentType { get; set; }

        public string EmpoweredAuthorityDocumentNumber { get; set; }

        public string EmpoweredAuthorityDocumentIssued { get; set; }

        public DateTime? EmpoweredAuthorityDocumentIssueDate { get; set; }

        public DateTime? EmpoweredAuthorityDocumentBeginDate { get; set; }

        public DateTime? EmpoweredAuthorityDocumentEndDate { get; set; }

        /// <summary>The name printed for the person: the organisation name here, the full name of a physical person.</summary>
        [NotMapped]
        public virtual string Fullname
        {
            get { return Name; }
        }

        [NotMapped]
        public string FullAddress
        {
            get { return Address?.FullAddress; }
        }

        [NotMapped]
        public Region Region
        {
            get { return Address?.Region; }
        }

        [NotMapped]
        public string RegionDistrict
        {
            get { return Address?.RegionDistrict; }
        }

        [NotMapped]
        public string CityDistrict
        {
            get { return Address?.CityDistrict; }
        }

        [NotMapped]
        public string City
        {
            get { return Address?.City; }
        }

        [NotMapped]
        public string Village
        {
            get { return Address?.Village; }
        }

        [NotMapped]
        public string Street
        {
            get { return Address?.Street; }
        }

        [NotMapped]
        public string HouseNumber
        {
            get { return Address?.HouseNumber; }
        }

        [NotMapped]
        public string Building
        {
            get { return Address?.Building; }
        }

        [NotMapped]
        public string ApartmentNumber
        {
            get { return Address?.ApartmentNumber; }
        }
    }
}
