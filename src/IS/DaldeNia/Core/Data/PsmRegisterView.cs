using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the register of issued passports of self-propelled machines (PSM):
    /// one row per car operation (Id = CarOperation.Id) that issued one.
    /// </summary>
    public class PsmRegisterView : DomainObject, IRegisterRow
    {
        /// <summary>The owner of the operation.</summary>
        public long? Person_Id { get; set; }
        /// <summary>The inspectorate that made the operation.</summary>
        public long? Inspectorate_Id { get; set; }
        public DateTime? OperationDate { get; set; }
        public string CarName { get; set; }
        public string Mark { get; set; }
        public int? IssueYear { get; set; }
        public string EngineNumberText { get; set; }
        public string WorkNumberText { get; set; }
        public string TransmissionNumberText { get; set; }
        public string MainAxleNumberText { get; set; }
        public string Color { get; set; }
        public string IssuedPsm { get; set; }
        public string IssuedGrz { get; set; }
        public string PersonName { get; set; }
        public string Note { get; set; }
    }
}
