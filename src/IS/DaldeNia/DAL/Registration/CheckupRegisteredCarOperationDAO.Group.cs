using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.DAL.Registration
{
    public partial class CheckupRegisteredCarOperationDAO
    {
        /// <summary>A new check-up in the unit of work (saved with the next Save).</summary>
        public CheckupRegisteredCarOperation Create()
        {
            var operation = new CheckupRegisteredCarOperation();
            Set.Add(operation);
            return operation;
        }

        /// <summary>
        /// Saves the check-ups of a group in one go with their blanks and fees (each as
        /// OperationStore stores one): those without an inspector are made by the inspector given,
        /// an owner without a number gets personNumber, the fees not paid yet are paid from the
        /// payment document given. isContinue marks check-ups saved before, stored the same way.
        /// The message tells of the number given, empty when none.
        /// </summary>
        public void Save(List<CheckupRegisteredCarOperation> operations, long inspectorId, bool isContinue, ref string message,
            long? personNumber, long? paymentDocument_Id)
        {
            var notes = new List<string>();
            foreach (var operation in operations)
            {
                var note = OperationStore.Store(_context, operation, false, inspectorId, personNumber, paymentDocument_Id, false);
                if (!string.IsNullOrEmpty(note) && !notes.Contains(note))
                    notes.Add(note);
            }
            _context.SaveChanges();
            message = string.Join(System.Environment.NewLine, notes);
        }
    }
}
