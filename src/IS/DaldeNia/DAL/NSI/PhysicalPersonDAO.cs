using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.NSI
{
    public class PhysicalPersonDAO : AbstractDAO<PhysicalPerson>
    {
        public PhysicalPersonDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>The owner's name as printed on the acts: surname, first name and middle name.</summary>
        public string GetOwnerName(long id)
        {
            var person = GetById(id);
            return string.Join(" ", new[] { person.Surname, person.Firstname, person.Middlename }.Where(x => !string.IsNullOrWhiteSpace(x)));
        }

        /// <summary>
        /// Who acts for the person in an operation: the representative stated in the person's card,
        /// else the person himself (name and identity document).
        /// </summary>
        public void GetForEmpowered(long id, ref string name, ref string identityDocumentNumber, ref DateTime? identityDocumentIssueDate,
                                    ref string identityDocumentIssued, ref IdentityDocumentType identityDocumentType)
        {
            var person = GetById(id);
            if (!string.IsNullOrWhiteSpace(person.EmpoweredSurname))
            {
                name = string.Join(" ", new[] { person.EmpoweredSurname, person.EmpoweredFirstname, person.EmpoweredMiddlename }.Where(x => !string.IsNullOrWhiteSpace(x)));
                identityDocumentNumber = person.EmpoweredIdentityDocumentNumber;
                identityDocumentIssueDate = person.EmpoweredIdentityDocumentIssueDate;
                identityDocumentIssued = person.EmpoweredIdentityDocumentIssued;
                identityDocumentType = person.EmpoweredIdentityDocumentType;
                return;
            }
            name = person.Fullname;
            identityDocumentNumber = person.IdentityDocumentNumber;
            identityDocumentIssueDate = person.IdentityDocumentIssueDate;
            identityDocumentIssued = person.IdentityDocumentIssued;
            identityDocumentType = person.IdentityDocumentType;
        }
    }
}
