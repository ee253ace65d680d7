using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the register of aggregate documents shown at a car operation: one row per car
    /// operation (Id = CarOperation.Id) with the document that was presented.
    /// </summary>
    public class ShownAggregateDocumentRegisterView : DomainObject, IRegisterRow
    {
        /// <summary>The owner of the operation.</summary>
        public long? Person_Id { get; set; }
        /// <summary>The inspectorate that made the operation.</summary>
        public long? Inspectorate_Id { get; set; }
        public DateTime? OperationDate { get; set; }
        public string DocumentName { get; set; }
        public string IssuedAggregateDocument { get; set; }
        public string Issued { get; set; }
        public DateTime? IssueDate { get; set; }
        public string CarName { get; set; }
        public string Mark { get; set; }
        public string AggregateName { get; set; }
        public string IssuedGrz { get; set; }
        public string PersonName { get; set; }
        public string Note { get; set; }
    }
}
