using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A juridical person owner (an organisation), with its head and its representative.</summary>
    public class JuridicalPerson : Person
    {
        public string Kpp { get; set; }

        public string Ogrn { get; set; }

        /// <summary>Date of the state registration of the organisation.</summary>
        public DateTime? RegistrationDate { get; set; }

        /// <summary>The organisation is changing its legal form, so registration operations stay allowed.</summary>
        public bool OrganizationTypeChange { get; set; }

        public string SupervisorSurname { get; set; }

        public string SupervisorFirstname { get; set; }

        public string SupervisorMiddlename { get; set; }

        /// <summary>The representative's "Surname Firstname Middlename".</summary>
        [NotMapped]
        public string FullEmpoweredName
        {
            get { return string.Join(" ", new[] { EmpoweredSurname, EmpoweredFirstname, EmpoweredMiddlename }.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim())); }
        }

        /// <summary>The representative's identity document: type, number, issuer and issue date.</summary>
        [NotMapped]
        public string FullEmpoweredIdentituDocument
        {
            get
            {
                var parts = new[]
                {
                    EmpoweredIdentityDocumentType?.Name,
                    EmpoweredIdentityDocumentNumber,
                    EmpoweredIdentityDocumentIssued,
                    EmpoweredIdentityDocumentIssueDate?.ToString("dd.MM.yyyy")
                };
                return string.Join(" ", parts.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()));
            }
        }
    }
}
