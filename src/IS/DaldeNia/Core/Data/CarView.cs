/*
 * Each instance is one flat, read-only row loaded from the database view, and most members are
 * plain columns. The text and rounded members that the view computes are kept in backing fields.
 * While such a field is null, the getter derives the value from the raw columns through NumberText
 * or JoinParts, so a CarView filled in memory prints the same text as a row read from the view. A
 * value that was loaded or set wins over the derivation, and setting it back to null restores the
 * derivation. Derived values are recomputed on every read, so they follow later changes to the raw
 * columns.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// One row per registration of a car (Id = the registering CarOperation, operation type 8): the
    /// owner, the car's data as of the last operation of that registration, the plate, PSM and SVR, the
    /// deregistration, constraints, leasing, pledge, stealing, check-up and policy. Read model of
    /// Data/Views/CarView.sql, for the car lists and the printed documents.
    /// </summary>
    public class CarView : DomainObject
    {
        public long? Car_Id { get; set; }

        public long? Person_Id { get; set; }

        public string PersonName { get; set; }

        public string PersonAddress { get; set; }

        public string PersonPhoneNumber { get; set; }

        public long? PersonNumber { get; set; }

        public long? PersonGroup_Id { get; set; }

        public string PersonGroupName { get; set; }

        public string Inn { get; set; }

        public string Kpp { get; set; }

        public string Ogrn { get; set; }

        public string ActivityTypeName { get; set; }

        public string Mark { get; set; }

        public string CarName { get; set; }

        /// <summary>The car's name and make as the view joins them; a CarView made in memory gets it from its CarName and Mark.</summary>
        public string CarNameAndMark { get { return _carNameAndMark ?? JoinParts(CarName, Mark); } set { _carNameAndMark = value; } }

        /// <summary>
        /// Null until the view's column is loaded or the property is set. While it is null, the
        /// getter joins CarName and Mark and skips empty parts: CarName "T-150" with Mark null
        /// gives "T-150", and both empty give null.
        /// </summary>
        private string _carNameAndMark;

        public long? MarkGroup_Id { get; set; }

        public string MarkGroupName { get; set; }

        public string MoverType { get; set; }

        public string VIN { get; set; }

        public string VINText { get; set; }

        public int? IssueYear { get; set; }

        public int? InUse { get; set; }

        public string Color { get; set; }

        public string Category { get; set; }

        public string WorkNumber { get; set; }

        /// <summary>
        /// The numbers as the blanks print them, computed by the view (CarValidate.EmptyNumber for a
        /// blank number); a CarView made in memory for a print (an operation dialog's CarAsView) gets
        /// them from its numbers the same way.
        /// </summary>
        public string WorkNumberText { get { return _workNumberText ?? NumberText(WorkNumber); } set { _workNumberText = value; } }

        /// <summary>
        /// Null until loaded or set. While it is null, WorkNumberText returns
        /// NumberText(WorkNumber), and the engine, transmission, main axle and other axle texts
        /// below follow the same rule with their own numbers.
        /// </summary>
        private string _workNumberText;

        public string EngineNumber { get; set; }

        /// <summary>
        /// Same fallback as WorkNumberText, applied to EngineNumber.
        /// </summary>
        public string EngineNumberText { get { return _engineNumberText ?? NumberText(EngineNumber); } set { _engineNumberText = value; } }

        private string _engineNumberText;

        public string TransmissionNumber { get; set; }

        public string TransmissionNumberText { get { return _transmissionNumberText ?? NumberText(TransmissionNumber); } set { _transmissionNumberText = value; } }

        private string _transmissionNumberText;

        public string MainAxleNumber { get; set; }

        public string MainAxleNumberText { get { return _mainAxleNumberText ?? NumberText(MainAxleNumber); } set { _mainAxleNumberText = value; } }

        private string _mainAxleNumberText;

        public string OtherAxleNumbers { get; set; }

        public string OtherAxleNumbersText { get { return _otherAxleNumbersText ?? NumberText(OtherAxleNumbers); } set { _otherAxleNumbersText = value; } }

        private string _otherAxleNumbersText;

        /// <summary>
        /// Stored column only. The AllAxleNumbersText fallback never reads it and rebuilds the text
        /// from MainAxleNumber and OtherAxleNumbers instead.
        /// </summary>
        public string AllAxleNumbers { get; set; }

        /// <summary>
        /// The fallback keeps the main and other axle numbers that are not blank, trims them and
        /// joins them with ", ": " 12 " and "34, 56" give "12, 34, 56". With both blank the joined
        /// text is empty, so NumberText returns CarValidate.EmptyNumber.
        /// </summary>
        public string AllAxleNumbersText { get { return _allAxleNumbersText ?? NumberText(string.Join(", ", new[] { MainAxleNumber, OtherAxleNumbers }.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim()))); } set { _allAxleNumbersText = value; } }

        private string _allAxleNumbersText;

        public string EngineModel { get; set; }

        public string EngineType { get; set; }

        public int? EngineCount { get; set; }

        public decimal? EngineVolume { get; set; }

        public decimal? EnginePowerKW { get; set; }

        public decimal? EnginePowerLS { get; set; }

        /// <summary>The view's rounded powers and dimensions; a CarView made in memory computes them the same way.</summary>
        public decimal? EnginePowerKWRounded { get { return _enginePowerKWRounded ?? (EnginePowerKW.HasValue ? Math.Round(EnginePowerKW.Value, 2) : (decimal?)null); } set { _enginePowerKWRounded = value; } }

        /// <summary>
        /// While this field is null, the getter rounds EnginePowerKW to two decimals with
        /// Math.Round's default midpoint-to-even rule: 55.125 gives 55.12 and 55.135 gives 55.14. A
        /// missing power gives null.
        /// </summary>
        private decimal? _enginePowerKWRounded;

        /// <summary>
        /// Same two-decimal rounding as EnginePowerKWRounded, applied to EnginePowerLS.
        /// </summary>
        public decimal? EnginePowerLSRounded { get { return _enginePowerLSRounded ?? (EnginePowerLS.HasValue ? Math.Round(EnginePowerLS.Value, 2) : (decimal?)null); } set { _enginePowerLSRounded = value; } }

        private decimal? _enginePowerLSRounded;

        public decimal? MaxAdmissibleMass { get; set; }

        public decimal? Mass { get; set; }

        public decimal? MaxSpeed { get; set; }

        public int? Length { get; set; }

        public int? Width { get; set; }

        public int? Height { get; set; }

        /// <summary>
        /// The fallback joins only the dimensions that have values with "x", in Length, Width,
        /// Height order. Length 5000, Width null, Height 3000 gives "5000x3000", and none gives
        /// null; a missing dimension leaves no placeholder.
        /// </summary>
        public string Dimensions { get { return _dimensions ?? (Length.HasValue || Width.HasValue || Height.HasValue ? string.Join("x", new[] { Length, Width, Height }.Where(x => x.HasValue)) : null); } set { _dimensions = value; } }

        private string _dimensions;

        public string OriginFactory { get; set; }

        public string OriginFactoryName { get; set; }

        public string OriginFactoryAddress { get; set; }

        public string FactoryCountry { get; set; }

        public string CertificateNumber { get; set; }

        public string CertificateIssued { get; set; }

        public DateTime? CertificateIssueDate { get; set; }

        public string IssuedGrz { get; set; }

        public string GrzSerie { get; set; }

        public int? GrzNumber { get; set; }

        public int? GrzRegion { get; set; }

        /// <summary>
        /// The plate and the PSM as the view joins them from their parts; a CarView made in memory for a
        /// print (an operation dialog's CarAsView) joins them the same way.
        /// </summary>
        public string GrzSerieNumber { get { return _grzSerieNumber ?? (GrzNumber.HasValue ? JoinParts(GrzNumber.Value.ToString("0000"), GrzSerie, GrzRegion?.ToString("00")) : null); } set { _grzSerieNumber = value; } }

        /// <summary>
        /// While null, the getter builds the plate only when GrzNumber is set: the number padded to
        /// four digits, then the series, then the region padded to two digits, with empty parts
        /// skipped. 12, "AB", 7 give "0012 AB 07", and a null GrzNumber gives null even when series
        /// and region are set.
        /// </summary>
        private string _grzSerieNumber;

        /// <summary>
        /// Unlike GrzSerieNumber, this has no fallback and holds only what the view supplies or a
        /// caller sets.
        /// </summary>
        public string GrzSerieNumberText { get; set; }

        public DateTime? GrzIssueDate { get; set; }

        public string SubtypeType { get; set; }

        public string IssuedPsm { get; set; }

        public string IssuedPsmText { get; set; }

        public string CurrentPsm { get; set; }

        public string CurrentPsmSerie { get; set; }

        public int? CurrentPsmNumber { get; set; }

        public string PsmSerie { get; set; }

        public int? PsmNumber { get; set; }

        /// <summary>
        /// The fallback is the series, then the number padded to six digits: "AB" and 1234 give "AB
        /// 001234". A number without a series gives the padded number alone, and neither part gives
        /// null.
        /// </summary>
        public string PSMSerieNumber { get { return _psmSerieNumber ?? JoinParts(PsmSerie, PsmNumber?.ToString("000000")); } set { _psmSerieNumber = value; } }

        private string _psmSerieNumber;

        public DateTime? PsmIssueDate { get; set; }

        public string DiscardPsm { get; set; }

        public string DiscardPsmSerie { get; set; }

        public int? DiscardPsmNumber { get; set; }

        public string DiscardPsmIssued { get; set; }

        public DateTime? DiscardPsmIssueDate { get; set; }

        public string IssuedSvr { get; set; }

        public string CurrentSvr { get; set; }

        public string SvrSerie { get; set; }

        public int? SvrNumber { get; set; }

        public string SvrIssue { get; set; }

        public DateTime? SvrIssueDate { get; set; }

        public string DiscardSvr { get; set; }

        public string DiscardSvrText { get; set; }

        public string DiscardSvrSerie { get; set; }

        public int? DiscardSvrNumber { get; set; }

        public string DiscardSvrIssued { get; set; }

        public DateTime? DiscardSvrIssueDate { get; set; }

        public string SpecialNotes { get; set; }

        public string SvrNotes { get; set; }

        public string Note { get; set; }

        public string NoteText { get; set; }

        public string OwnershipDocument { get; set; }

        public string AggregateDocument { get; set; }

        public long? Number { get; set; }

        public DateTime? OperationDate { get; set; }

        public DateTime? RegistrationDate { get; set; }

        public DateTime? RegistrationEndDate { get; set; }

        public DateTime? ChangeDate { get; set; }

        public string ChangeReason { get; set; }

        public DateTime? DeregistrationDate { get; set; }

        public bool IsReregistration { get; set; }

        public bool? IsArchive { get; set; }

        public bool? IsActiveCarOperation { get; set; }

        public string Inspectorate { get; set; }

        public string InspectorateCode { get; set; }

        public string InspectorName { get; set; }

        public bool? IsInConstraint { get; set; }

        public string ConstraintTypeName { get; set; }

        public string ConstraintReason { get; set; }

        public bool? IsInLeasing { get; set; }

        public string LeasingContractNumber { get; set; }

        public DateTime? LeasingStartDate { get; set; }

        public DateTime? LeasingEndDate { get; set; }

        public bool? IsInMortgage { get; set; }

        public DateTime? MortgageCarRemovalDate { get; set; }

        public bool? IsInStealing { get; set; }

        public bool IsGetByGRZ { get; set; }

        public string GetByGRZReason { get; set; }

        public long? CheckupId { get; set; }

        public DateTime? CheckupDate { get; set; }

        public DateTime? NextCheckupDate { get; set; }

        public string CheckupNumberOfAct { get; set; }

        public string CheckupSerieNumber { get; set; }

        public long? CheckupResultId { get; set; }

        public string CheckupResult { get; set; }

        public bool? HasNoCheckup { get; set; }

        public bool IsNotCheckUp { get; set; }

        public string Osago { get; set; }

        public string OsagoSerie { get; set; }

        public string OsagoNumber { get; set; }

        public string InsuranceCompanyName { get; set; }

        public bool? UtilizationTax { get; set; }

        public string UtilizationTaxNumber { get; set; }

        public string UtilizationTaxType { get; set; }

        public string UtilizationTaxText { get; set; }

        /// <summary>Whether the row is ticked in the list (not stored).</summary>
        [NotMapped]
        public bool IsChecked { get; set; }

        public DateTime? OsagoStartDate { get; set; }

        public DateTime? OsagoEndDate { get; set; }

        public bool? IsActive { get; set; }

        /// <summary>
        /// Shared by every number-text fallback: null, empty or whitespace-only input returns
        /// CarValidate.EmptyNumber, and any other input comes back trimmed at both ends.
        /// </summary>
        private static string NumberText(string number)
        {
            return string.IsNullOrWhiteSpace(number) ? CarValidate.EmptyNumber : number.Trim();
        }

        /// <summary>The parts that are not empty, joined by spaces (null for none), as the view's CONCAT_WS.</summary>
        private static string JoinParts(params string[] parts)
        {
            // IsNullOrEmpty is used rather than IsNullOrWhiteSpace, so a part made of spaces is
            // kept: " " and "X" give "  X" with two spaces.
            var text = string.Join(" ", parts.Where(x => !string.IsNullOrEmpty(x)));
            // An all-empty input joins to "", which becomes null so callers see no value rather
            // than an empty string.
            return text.Length > 0 ? text : null;
        }
    }
}
