using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    /// <summary>
    /// Saving of an operation that is not a car operation (temporary registration, its check-up):
    /// the operation (with a temporary registration's check-ups) in the inspectorate that made it,
    /// with its blanks and fees, the owner's number, and the payment of the fees not paid yet (a
    /// temporary registration's with its check-ups') from the payment document given.
    /// </summary>
    internal static class OperationStore
    {
        /// <summary>Saves the operation (commit writes it at once); the message tells of the numbers given, empty when none.</summary>
        public static string Store(UnitOfWorkBase context, Platform.Core.Data.Operation operation, bool isEdit, long inspectorId, long? personNumber, long? paymentDocumentId, bool commit)
        {
            if (!isEdit)
                operation.Inspector_Id = operation.Inspector_Id ?? inspectorId;
            operation.Inspectorate_Id = operation.Inspectorate_Id ?? Current.Inspectorate_Id;
            var tempRegistration = operation as TempRegistrationOperation;
            if (tempRegistration != null)
                foreach (var checkup in tempRegistration.CheckupTempRegistrationOperation)
                    checkup.Inspectorate_Id = checkup.Inspectorate_Id ?? operation.Inspectorate_Id;
            if (context.Entry(operation).State == EntityState.Detached)
                context.DbSet<Platform.Core.Data.Operation>().Add(operation);
            var notes = new List<string>();
            var person = operation.Person ?? (operation.Person_Id == null ? null : context.DbSet<Person>().Find(operation.Person_Id.Value));
            if (person != null && person.Number == null && personNumber != null)
            {
                person.Number = personNumber;
                notes.Add("Владельцу присвоен номер " + personNumber + ".");
            }
            if (paymentDocumentId != null)
            {
                var document = context.DbSet<PaymentDocument>().Find(paymentDocumentId.Value);
                var paidActions = operation.PaidAction.ToList();
                if (tempRegistration != null)
                    paidActions.AddRange(tempRegistration.CheckupTempRegistrationOperation.SelectMany(x => x.PaidAction));
                foreach (var paidAction in paidActions.Where(x => x.Payment.Count == 0))
                {
                    paidAction.Payment.Add(new Core.Data.Payment { PaymentDocument = document, PaymentDocument_Id = document.Id, Price = paidAction.Price });
                    document.Rest -= paidAction.Price;
                }
            }
            if (commit)
                context.SaveChanges();
            return string.Join(Environment.NewLine, notes);
        }
    }
}
