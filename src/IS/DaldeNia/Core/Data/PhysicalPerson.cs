using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A physical person owner: a private person or a sole trader (see PhysicalPersonType).</summary>
    public class PhysicalPerson : Person
    {
        public string Surname { get; set; }

        public string Firstname { get; set; }

        public string Middlename { get; set; }

        /// <summary>True for a man, false for a woman.</summary>
        public bool? Sex { get; set; }

        public DateTime? BirthDate { get; set; }

        public string Birthplace { get; set; }

        public long? IdentityDocumentType_Id { get; set; }

        public virtual IdentityDocumentType IdentityDocumentType { get; set; }

        public string IdentityDocumentNumber { get; set; }

        public string IdentityDocumentIssued { get; set; }

        public DateTime? IdentityDocumentIssueDate { get; set; }

        /// <summary>Code of the department that issued the identity document.</summary>
        public string IdentityDocumentIssuedCode { get; set; }

        public long? Citizenship_Id { get; set; }

        public virtual Country Citizenship { get; set; }

        /// <summary>Private person or sole trader (<see cref="Consts.PhysicalPersonTypeConsts"/>).</summary>
        public long? PhysicalPersonType_Id { get; set; }

        public virtual PhysicalPersonType PhysicalPersonType { get; set; }

        /// <summary>State registration number of a sole trader.</summary>
        public string Ogrnip { get; set; }

        /// <summary>Series and number of the person's tractor driver's licence.</summary>
        public string CertificateSerieNumber { get; set; }

        /// <summary>"Surname Firstname Middlename".</summary>
        [NotMapped]
        public override string Fullname
        {
            get { return string.Join(" ", new[] { Surname, Firstname, Middlename }.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim())); }
        }
    }
}
