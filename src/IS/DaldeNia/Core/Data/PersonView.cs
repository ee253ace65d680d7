using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Read model of an owner (Id = Person.Id) with the data printed on the forms: name, address,
    /// identity document, requisites of an organisation and the representative.
    /// </summary>
    public class PersonView : PersonViewPlatform
    {
        public long? Number { get; set; }

        /// <summary>Full name of a physical person, name of an organisation.</summary>
        public string Name { get; set; }

        public long? PhysicalPersonType_Id { get; set; }

        public string Inn { get; set; }

        public string Kpp { get; set; }

        /// <summary>OGRN of an organisation, OGRNIP of a sole trader.</summary>
        public string Ogrn { get; set; }

        /// <summary>Registration address, as Address.FullAddress.</summary>
        public string Address { get; set; }

        public string ZipCode { get; set; }

        public string RegionDistrict { get; set; }

        public string CityDistrict { get; set; }

        public string PhoneNumber { get; set; }

        public string Email { get; set; }

        public DateTime? BirthDate { get; set; }

        public string BirthPlace { get; set; }

        /// <summary>Identity document type name and number.</summary>
        public string IdentityDocument { get; set; }

        public string IdentityDocumentIssued { get; set; }

        public DateTime? IdentityDocumentIssueDate { get; set; }

        /// <summary>Code of the department that issued the identity document.</summary>
        public string IdentityDocumentIssuedCode { get; set; }

        /// <summary>Identity document type, number, issuer and issue date in one line.</summary>
        public string FullIdentituDocument { get; set; }

        /// <summary>Series and number of the person's tractor driver's licence.</summary>
        public string CertificateSerieNumber { get; set; }

        public string EmpoweredFullName { get; set; }

        public DateTime? EmpoweredBirthDate { get; set; }

        /// <summary>The representative's identity document type name and number.</summary>
        public string EmpoweredIdentityDocument { get; set; }

        public string EmpoweredIdentityDocumentIssued { get; set; }

        public DateTime? EmpoweredIdentityDocumentIssueDate { get; set; }

        /// <summary>The representative's identity document type, number, issuer and issue date in one line.</summary>
        public string EmpoweredIdentityDocumentText { get; set; }

        public string EmpoweredAuthorityDocumentType { get; set; }

        public string EmpoweredAuthorityDocumentNumber { get; set; }

        public string EmpoweredAuthorityDocumentIssued { get; set; }

        public DateTime? EmpoweredAuthorityDocumentBeginDate { get; set; }

        public DateTime? EmpoweredAuthorityDocumentEndDate { get; set; }

        /// <summary>The organisation is changing its legal form (JuridicalPerson.OrganizationTypeChange).</summary>
        public bool ChangingOrganizationType { get; set; }

        public bool HasNoGostax { get; set; }

        public long? Inspectorate_Id { get; set; }
    }
}
