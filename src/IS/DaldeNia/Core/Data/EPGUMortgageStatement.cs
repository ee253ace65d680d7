/*
 * Holds a pledge statement from the portal: the agreement's number and dates, the pledgee's name,
 * and the person acting for the pledgee with an identity document. All of these are nullable flat
 * fields without logic.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A statement about a pledge of cars received from the public services portal (EPGU).
    /// </summary>
    public class EPGUMortgageStatement : DomainObject
    {
        public string PguId { get; set; }

        public DateTime? StatementDate { get; set; }

        public string AgreementNumber { get; set; }

        public DateTime? AgreementDate { get; set; }

        public DateTime? AgreementEndDate { get; set; }

        public string MortgageeName { get; set; }

        public string MortgageeEmpoweredSurname { get; set; }

        public string MortgageeEmpoweredFirstname { get; set; }

        public string MortgageeEmpoweredMiddlename { get; set; }

        /// <summary>
        /// Unlike its neighbours this field has no Mortgagee prefix, but it pairs with the
        /// Mortgagee…IdentityDocument number, issuer and date that follow.
        /// </summary>
        public int? EmpoweredIdentityDocumentType { get; set; }

        public string MortgageeEmpoweredIdentityDocumentNumber { get; set; }

        public string MortgageeEmpoweredIdentityDocumentIssued { get; set; }

        public DateTime? MortgageeEmpoweredIdentityDocumentIssueDate { get; set; }
    }
}
