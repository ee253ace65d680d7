/*
 * Holds one flat record per temporary registration: the owner, the inspectorate, the registration
 * dates, the plate, the car's identity numbers, the discarded PSM and SVR, the OSAGO policy, the
 * temporary owner and one check-up. Every member is a plain auto-property with no logic and no
 * SetProperty call. So values are exactly what was loaded, and no field is derived from or kept in
 * step with another.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A temporary registration with its car, owner and last check-up, for the temporary
    /// registration lists and prints (database view TempRegistrationView; the id is the
    /// registration operation's).
    /// </summary>
    public class TempRegistrationView : DomainObject
    {
        public long? Person_Id { get; set; }

        public string PersonName { get; set; }

        public string PersonAddress { get; set; }

        public long? Inspectorate_Id { get; set; }

        /// <summary>
        /// InspectorateCode is a non-nullable int, so an unset value reads as 0 rather than null,
        /// unlike Inspectorate_Id.
        /// </summary>
        public int InspectorateCode { get; set; }

        public DateTime? OperationDate { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public DateTime? DeregistrationDate { get; set; }

        public string GRZNumber { get; set; }

        public string CarName { get; set; }

        public string Mark { get; set; }

        public long? MarkGroup_Id { get; set; }

        public string CarCategory { get; set; }

        public int? IssueYear { get; set; }

        public string Color { get; set; }

        /// <summary>
        /// Each identifying number has a plain property and a Text property, set independently;
        /// neither is computed from the other here.
        /// </summary>
        public string WorkNumber { get; set; }

        public string WorkNumberText { get; set; }

        public string EngineNumber { get; set; }

        public string EngineNumberText { get; set; }

        public string TransmissionNumber { get; set; }

        public string TransmissionNumberText { get; set; }

        public string MainAxleNumber { get; set; }

        public string MainAxleNumberText { get; set; }

        public string OtherAxleNumber { get; set; }

        public string OtherAxleNumbersText { get; set; }

        public string AllAxleNumbersText { get; set; }

        public string DiscardPsmSerie { get; set; }

        /// <summary>
        /// The document numbers here are int?, so leading zeros cannot be kept, while series and
        /// OsagoNumber stay strings.
        /// </summary>
        public int? DiscardPsmNumber { get; set; }

        public string DiscardSvrSerie { get; set; }

        public int? DiscardSvrNumber { get; set; }

        public string OsagoSerie { get; set; }

        public string OsagoNumber { get; set; }

        public DateTime? OsagoStartDate { get; set; }

        public DateTime? OsagoEndDate { get; set; }

        public string InsuranceCompanyName { get; set; }

        public string TempRegistrationOwnerName { get; set; }

        public string TempRegistrationOwnerAddress { get; set; }

        public string Note { get; set; }

        /// <summary>
        /// IsCheckup is a nullable bool, so null is a third state separate from false.
        /// </summary>
        public bool? IsCheckup { get; set; }

        public long? CheckupTempRegistration_Id { get; set; }

        public DateTime? CheckupDate { get; set; }

        public DateTime? NextCheckupDate { get; set; }

        public long? CheckupResult_Id { get; set; }

        public string CheckupResult { get; set; }

        public string CheckupSerie { get; set; }

        public int? CheckupNumber { get; set; }

        /// <summary>
        /// CheckupSerieWithNumber is its own stored value, so changing CheckupSerie or
        /// CheckupNumber does not update it.
        /// </summary>
        public string CheckupSerieWithNumber { get; set; }

        public string ActSerieNumber { get; set; }

        public string Note_Checkup { get; set; }
    }
}
