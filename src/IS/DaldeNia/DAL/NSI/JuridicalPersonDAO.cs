/*
 * Reads JuridicalPerson records through AbstractDAO and copies the empowered representative's name
 * and identity-document details from one record into the caller's variables.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class JuridicalPersonDAO : AbstractDAO<JuridicalPerson>
    {
        public JuridicalPersonDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The representative stated in the organisation's card: name and identity document.</summary>
        public void GetForEmpowered(long id, ref string name, ref string identityDocumentNumber, ref DateTime? identityDocumentIssueDate,
                                    ref string identityDocumentIssued, ref IdentityDocumentType identityDocumentType)
        {
            // One record is loaded and all five ref arguments are overwritten from it, so any
            // values the caller passed in are discarded.
            var person = GetById(id);
            name = person.FullEmpoweredName;
            identityDocumentNumber = person.EmpoweredIdentityDocumentNumber;
            identityDocumentIssueDate = person.EmpoweredIdentityDocumentIssueDate;
            identityDocumentIssued = person.EmpoweredIdentityDocumentIssued;
            identityDocumentType = person.EmpoweredIdentityDocumentType;
        }
    }
}
