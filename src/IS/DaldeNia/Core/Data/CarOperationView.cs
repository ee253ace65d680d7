using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// One row per car operation (Id = CarOperation.Id) for the register of car operations. Read model
    /// of Data/Views/CarOperationView.sql.
    /// </summary>
    public class CarOperationView : DomainObject, IRegisterRow
    {
        /// <summary>The owner of the operation.</summary>
        public long? Person_Id { get; set; }
        /// <summary>The inspectorate that made the operation.</summary>
        public long? Inspectorate_Id { get; set; }
        public DateTime? OperationDate { get; set; }

        public string OperationName { get; set; }

        public string PersonName { get; set; }

        public string MarkGroupName { get; set; }

        public string CarName { get; set; }

        public string Mark { get; set; }

        public int? IssueYear { get; set; }

        public string VIN { get; set; }

        public string WorkNumber { get; set; }

        public string EngineNumber { get; set; }

        public string TransmissionNumber { get; set; }

        public string MainAxleNumber { get; set; }

        public string OtherAxleNumbers { get; set; }

        public string Color { get; set; }

        public string EngineModel { get; set; }

        public decimal? EnginePowerLS { get; set; }

        public decimal? EnginePowerKW { get; set; }

        public decimal? EngineVolume { get; set; }

        public string CurrentPsm { get; set; }

        public string CurrentGRZ { get; set; }

        public string CurrentSVR { get; set; }
    }
}
