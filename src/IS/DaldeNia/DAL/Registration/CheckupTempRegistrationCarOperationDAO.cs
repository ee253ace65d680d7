using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Registration
{
    public partial class CheckupTempRegistrationCarOperationDAO : AbstractDAO<CheckupTempRegistrationCarOperation>
    {
        public CheckupTempRegistrationCarOperationDAO(UnitOfWorkBase context)
            : base(context)
        {
        }

        /// <summary>A new check-up in the unit of work (saved with the next Save).</summary>
        public CheckupTempRegistrationCarOperation Create()
        {
            var operation = new CheckupTempRegistrationCarOperation();
            Set.Add(operation);
            return operation;
        }

        /// <summary>
        /// Saves the check-ups (a group's) in one go with their blanks and fees: those without an
        /// inspector are made by the inspector given; an owner without a number gets personNumber;
        /// the fees not paid yet are paid from the payment document given. isContinue marks a
        /// check-up saved before for later completion, stored the same way. The message tells of
        /// the number given, empty when none.
        /// </summary>
        public void Save(List<CheckupTempRegistrationCarOperation> operations, long inspectorId, bool isContinue, ref string message,
            long? personNumber, long? paymentDocument_Id)
        {
            var notes = new List<string>();
            var document = paymentDocument_Id == null ? null : _context.DbSet<PaymentDocument>().Find(paymentDocument_Id.Value);
            foreach (var operation in operations)
            {
                operation.Inspector_Id = operation.Inspector_Id ?? inspectorId;
                operation.Inspectorate_Id = operation.Inspectorate_Id ?? Current.Inspectorate_Id;
                if (_context.Entry(operation).State == EntityState.Detached)
                    Set.Add(operation);
                var person = operation.Person ?? (operation.Person_Id == null ? null : _context.DbSet<Person>().Find(operation.Person_Id.Value));
                if (person != null && person.Number == null && personNumber != null)
                {
                    person.Number = personNumber;
                    notes.Add("Владельцу присвоен номер " + personNumber + ".");
                }
                if (document == null)
                    continue;
                foreach (var paidAction in operation.PaidAction.Where(x => x.Payment.Count == 0))
                {
                    paidAction.Payment.Add(new Core.Data.Payment { PaymentDocument = document, PaymentDocument_Id = document.Id, Price = paidAction.Price });
                    document.Rest -= paidAction.Price;
                }
            }
            _context.SaveChanges();
            message = string.Join(Environment.NewLine, notes);
        }

        /// <summary>The act number of the last check-up of the temporary registration, null when there is none.</summary>
        public string GetCheckupNumberOfAct(long tempRegistrationOperationId)
        {
            return Last(tempRegistrationOperationId).Select(x => x.NumberOfAct).FirstOrDefault();
        }

        /// <summary>The result note of the last check-up of the temporary registration, null when there is none.</summary>
        public string GetCheckupResultNote(long tempRegistrationOperationId)
        {
            return Last(tempRegistrationOperationId).Select(x => x.CheckupResultNote).FirstOrDefault();
        }

        /// <summary>The check-ups of the temporary registration, the latest first.</summary>
        private IQueryable<CheckupTempRegistrationCarOperation> Last(long tempRegistrationOperationId)
        {
            return Set.Where(x => x.TempRegistrationOperation_Id == tempRegistrationOperationId)
                .OrderByDescending(x => x.OperationDate).ThenByDescending(x => x.Id);
        }

        /// <summary>The last check-up of the temporary registration, null when there is none.</summary>
        public CheckupTempRegistrationCarOperation GetLastCheckupForCar(long tempRegistrationOperationId)
        {
            return Last(tempRegistrationOperationId).FirstOrDefault();
        }

        /// <summary>Saves the check-up with its blanks and fees (see OperationStore).</summary>
        public void Save(CheckupTempRegistrationCarOperation operation, long inspectorId, bool isEdit, ref string message, long? personNumber,
            long? paymentDocument_Id, long? charge_Id, long? oldCharge_Id, bool commit)
        {
            message = OperationStore.Store(_context, operation, isEdit, inspectorId, personNumber, paymentDocument_Id, commit);
        }
    }
}
