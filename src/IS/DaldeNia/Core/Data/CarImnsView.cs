/*
 * Maps one row of a prepared data set into plain properties with no navigation objects and no
 * logic. Car, owner, documents and address arrive already flattened, many of them twice: as a raw
 * value and as a formatted "Text" string. Nothing here derives one form from the other, so the two
 * agree only as far as the source fills them. The one unstored property, IsChecked, lets a list
 * keep per-row selection on these same objects.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Row of the data sent to the tax service (IMNS) about registered machines: one row per
    /// registration, change or deregistration operation (Id = Operation.Id; a deregistration has
    /// OperationType_Id 14), with the car, its documents and the owner at that operation. The
    /// "...Text" columns hold the values formatted for the tax service files.
    /// </summary>
    public class CarImnsView : DomainObject
    {
        /// <summary>
        /// Links to the car and other records are bare ids here; no related object is loaded with
        /// the row.
        /// </summary>
        public long? Car_Id { get; set; }

        public long? Number { get; set; }

        public long? OperationType_Id { get; set; }

        /// <summary>
        /// OperationTypeForSort is a separate string column, so ordering by it can differ from
        /// ordering by OperationType_Id.
        /// </summary>
        public string OperationTypeForSort { get; set; }

        public string OperationTypeWithStealing { get; set; }

        /// <summary>
        /// Non-nullable flags, like IsExported, IsTrailer and IsPhysical, hold false on a new
        /// instance and cannot express an unknown value, unlike the nullable IsErrorCorrected and
        /// IsForeign.
        /// </summary>
        public bool OperationIsStealing { get; set; }

        public DateTime? OperationDate { get; set; }

        /// <summary>
        /// Each ...Text column pairs with a raw one where a raw one exists (OperationDate here);
        /// the string arrives ready and is not recomputed when the raw value changes.
        /// </summary>
        public string OperationDateText { get; set; }

        public DateTime? RegistrationDate { get; set; }

        public string RegistrationDateText { get; set; }

        public string ChangeDateText { get; set; }

        public string CheckupDateText { get; set; }

        public string DeregistrationDateText { get; set; }

        public long? DeregistrationReason_Id { get; set; }

        public string DeregistrationReason { get; set; }

        /// <summary>
        /// DateStealing and StealingDate, and likewise DateReturn and ReturnDate, are separate
        /// columns; nothing here ties either pair together.
        /// </summary>
        public DateTime? DateStealing { get; set; }

        public DateTime? StealingDate { get; set; }

        public string StealingDateText { get; set; }

        public DateTime? DateReturn { get; set; }

        public DateTime? ReturnDate { get; set; }

        public string ReturnDateText { get; set; }

        public bool IsExported { get; set; }

        /// <summary>The error the tax service reported for the operation (in its latest sending that came back with one) is marked corrected.</summary>
        public bool? IsErrorCorrected { get; set; }

        /// <summary>
        /// Document_Id is a string, not a numeric id like the other _Id columns.
        /// </summary>
        public string Document_Id { get; set; }

        public string InspectorateCode { get; set; }

        public string VIN { get; set; }

        /// <summary>
        /// VINText, EngineNumberText and the other unit-number Text columns stand beside raw
        /// columns or on their own: WorkNumber, TransmissionNumber and MainAxleNumber exist here
        /// only in Text form.
        /// </summary>
        public string VINText { get; set; }

        public string CarName { get; set; }

        public string Mark { get; set; }

        public long? MarkGroup_Id { get; set; }

        public string CarType { get; set; }

        public string CarType2018 { get; set; }

        public string Category { get; set; }

        public string MoverTypeName { get; set; }

        public bool IsTrailer { get; set; }

        public int? IssueYear { get; set; }

        public string Color { get; set; }

        public string EngineNumber { get; set; }

        public string EngineNumberText { get; set; }

        public string WorkNumberText { get; set; }

        public string TransmissionNumberText { get; set; }

        public string MainAxleNumberText { get; set; }

        /// <summary>
        /// Power comes in both units as separate values, each with its own Text form; no conversion
        /// between them happens here.
        /// </summary>
        public decimal? EnginePowerKW { get; set; }

        public string EnginePowerKWText { get; set; }

        public decimal? EnginePowerLS { get; set; }

        public string EnginePowerLSText { get; set; }

        public decimal? EngineVolume { get; set; }

        public string IssuedGrz { get; set; }

        public DateTime? GrzIssueDate { get; set; }

        public string GrzBefore { get; set; }

        public DateTime? GrzBeforeDate { get; set; }

        public string IssuedSvr { get; set; }

        public DateTime? SvrIssueDate { get; set; }

        public string SvrIssueDateText { get; set; }

        public string IssuedSvrBefore { get; set; }

        public DateTime? SvrIssueDateBefore { get; set; }

        public string IssuedPsm { get; set; }

        public string CurrentPsm { get; set; }

        public DateTime? CurrentPsmDate { get; set; }

        public string PsmBefore { get; set; }

        public DateTime? PsmBeforeDate { get; set; }

        public long? PersonGroup_Id { get; set; }

        /// <summary>
        /// The owner's columns cover both personal data (names, sex, birth, identity document) and
        /// organisation numbers (Kpp, Ogrn); the row carries both groups and nothing here empties
        /// either one.
        /// </summary>
        public bool IsPhysical { get; set; }

        public bool? IsForeign { get; set; }

        public string PersonName { get; set; }

        public string PersonAddress { get; set; }

        public string PersonImnsAddress { get; set; }

        public string Surname { get; set; }

        public string Firstname { get; set; }

        public string Middlename { get; set; }

        public bool? Sex { get; set; }

        public DateTime? BirthDate { get; set; }

        public string BirthDateText { get; set; }

        public string BirthPlace { get; set; }

        public string Citizenship { get; set; }

        /// <summary>
        /// Citizenship, country and identity document type come as nullable integer codes beside
        /// the text forms.
        /// </summary>
        public int? CitizenshipCode { get; set; }

        public int? CountryCode { get; set; }

        public int? IdentityDocumentTypeCode { get; set; }

        public string IdentityDocumentNumber { get; set; }

        public string IdentityDocumentSerieText { get; set; }

        public string IdentityDocumentNumberText { get; set; }

        public string IdentityDocumentIssued { get; set; }

        public DateTime? IdentityDocumentIssueDate { get; set; }

        public string IdentityDocumentIssueDateText { get; set; }

        public string Inn { get; set; }

        public string InnText { get; set; }

        public string Kpp { get; set; }

        public string KppText { get; set; }

        public string Ogrn { get; set; }

        public string OgrnText { get; set; }

        /// <summary>
        /// The address is split into parts here, next to the whole strings PersonAddress and
        /// PersonImnsAddress; the parts are not joined or checked against those.
        /// </summary>
        public string ZipCode { get; set; }

        public string Region { get; set; }

        public string RegionDistrict { get; set; }

        public string City { get; set; }

        public string CityDistrict { get; set; }

        public string Village { get; set; }

        public string Street { get; set; }

        public string HouseNumber { get; set; }

        public string Building { get; set; }

        public string ApartmentNumber { get; set; }

        /// <summary>The row is ticked in the list (screen state, not stored).</summary>
        [NotMapped]
        public bool IsChecked { get; set; }
    }
}
