using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// One row per deregistration (Id = CarDeregistrationOperation.Id) for the register of
    /// deregistrations. Read model of Data/Views/CarDeregistrationOperationView.sql.
    /// </summary>
    public class CarDeregistrationOperationView : DomainObject, IRegisterRow
    {
        /// <summary>The owner of the car taken off the register.</summary>
        public long? Person_Id { get; set; }
        /// <summary>The inspectorate that took the car off the register.</summary>
        public long? Inspectorate_Id { get; set; }
        public DateTime? OperationDate { get; set; }
        public string PersonName { get; set; }
        public string CarName { get; set; }
        public string Mark { get; set; }
        public int? IssueYear { get; set; }
        public string VIN { get; set; }
        /// <summary>The plate the car had (taken off with it).</summary>
        public string DiscardGRZ { get; set; }
        public string DeregistrationReason { get; set; }
        public string Note { get; set; }
    }
}
