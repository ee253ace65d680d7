using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the register of documents issued for freed numbered aggregates: one row per car
    /// operation (Id = CarOperation.Id) that issued an aggregate document.
    /// </summary>
    public class AggregateDocumentRegisterView : DomainObject, IRegisterRow
    {
        /// <summary>The owner of the operation.</summary>
        public long? Person_Id { get; set; }
        /// <summary>The inspectorate that made the operation.</summary>
        public long? Inspectorate_Id { get; set; }
        public DateTime? OperationDate { get; set; }
        public string IssuedAggregateDocument { get; set; }
        public string CarName { get; set; }
        public string Mark { get; set; }
        public string AggregateName { get; set; }
        public string IssuedGrz { get; set; }
        public string PersonName { get; set; }
        public string Note { get; set; }
    }
}
