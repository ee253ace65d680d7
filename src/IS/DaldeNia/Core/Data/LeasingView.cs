using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the leasing register: one row per car operation that put a car under a leasing
    /// contract (Id = CarOperation.Id), with the contract, the lessor, the owner, the car and the
    /// removal of the leasing.
    /// </summary>
    public class LeasingView : DomainObject
    {
        /// <summary>The owner of the car (the operation's person).</summary>
        public long? Person_Id { get; set; }

        /// <summary>The inspectorate of the operation.</summary>
        public long? Inspectorate_Id { get; set; }

        public DateTime? OperationDate { get; set; }

        public string ContractNumber { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public bool? IsMortgagee { get; set; }

        public string LeasingCompanyName { get; set; }

        public string LeasingCompanyAddress { get; set; }

        public string PersonName { get; set; }

        public string PersonAddress { get; set; }

        public string CarName { get; set; }

        public string Mark { get; set; }

        public string IssuedGrz { get; set; }

        public string WorkNumberText { get; set; }

        public string EngineNumberText { get; set; }

        public string TransmissionNumberText { get; set; }

        public string MainAxleNumberText { get; set; }

        public string IssuedSvr { get; set; }

        public string CurrentPsm { get; set; }

        public DateTime? RemovalDate { get; set; }

        public string RemovalReason { get; set; }

        public string Note { get; set; }
    }
}
