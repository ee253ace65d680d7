/*
 * Holds the state of a car as recorded by one operation, on top of the common Operation fields,
 * and adds a few helpers that work on that state. Every stored property keeps its value in a
 * private field written through the base class's SetProperty; only the ReissueGRZ setter does
 * more, splitting the typed plate into its parts. Power is stored in both kW and horsepower as
 * independent values; the rounded views and GetKW/GetLs round or convert on read without changing
 * what is stored. CopyTo carries the car state into another operation, leaving the target's
 * representative, documents and reissue data untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An operation on a registered car (registration, change of data, duplicate, ...): the car's data
    /// as of the operation, the plate, PSM and SVR, the representative and the documents presented.
    /// </summary>
    public class CarOperation : Operation
    {
        /// <summary>
        /// Backing fields for the properties below; change them only through the properties, so
        /// that each write passes through SetProperty.
        /// </summary>
        private long? _carId;
        private Car _car;
        private long? _categoryId;
        private Category _category;
        private long? _engineTypeId;
        private EngineType _engineType;
        private string _color;
        private string _workNumber;
        private string _engineNumber;
        private string _transmissionNumber;
        private string _mainAxleNumber;
        private string _otherAxleNumbers;
        private string _engineModelName;
        private int? _engineCount;
        private decimal? _engineVolume;
        private decimal? _enginePowerKW;
        private decimal? _enginePowerLS;
        private bool _isLsDifferent;
        private decimal? _maxAdmissibleMass;
        private string _grzSerie;
        private int? _grzNumber;
        private int? _grzCode;
        private string _subtypeTypeGRZ;
        private string _preGrz;
        private string _reissueGRZ;
        private string _reissueGRZSerie;
        private int? _reissueGRZNumber;
        private int? _reissueGRZCode;
        private string _psmSerie;
        private int? _psmNumber;
        private string _psmIssue;
        private DateTime? _psmIssueDate;
        private string _electronicPassportNumber;
        private string _svrSerie;
        private int? _svrNumber;
        private string _svrIssue;
        private DateTime? _svrIssueDate;
        private string _specialNotes;
        private string _svrNotes;
        private string _changeReason;
        private DateTime? _registrationEndDate;
        private bool? _utilizationTax;
        private string _utilizationTaxNumber;
        private string _utilizationTaxType;
        private bool? _withoutRecourseLimitation;
        private string _empoweredSurname;
        private string _empoweredFirstname;
        private string _empoweredMiddlename;
        private long? _empoweredIdentityDocumentTypeId;
        private IdentityDocumentType _empoweredIdentityDocumentType;
        private string _empoweredIdentityDocumentNumber;
        private string _empoweredIdentityDocumentIssued;
        private DateTime? _empoweredIdentityDocumentIssueDate;
        private string _empoweredAuthorityDocument;

        /// <summary>
        /// Kilowatts per horsepower, used by GetKW (multiply) and GetLs (divide).
        /// </summary>
        private const decimal KWPerLS = 0.7355m;

        public long? Car_Id
        {
            get { return _carId; }
            set { SetProperty(ref _carId, value); }
        }

        public virtual Car Car
        {
            get { return _car; }
            set { SetProperty(ref _car, value); }
        }

        public long? Category_Id
        {
            get { return _categoryId; }
            set { SetProperty(ref _categoryId, value); }
        }

        public virtual Category Category
        {
            get { return _category; }
            set { SetProperty(ref _category, value); }
        }

        public long? EngineType_Id
        {
            get { return _engineTypeId; }
            set { SetProperty(ref _engineTypeId, value); }
        }

        public virtual EngineType EngineType
        {
            get { return _engineType; }
            set { SetProperty(ref _engineType, value); }
        }

        /// <summary>
        /// Required makes DataAnnotations validation reject a null, empty or whitespace-only
        /// colour; WorkNumber below is required the same way, while the other unit numbers may stay
        /// empty.
        /// </summary>
        [Required(ErrorMessage = "Не указан цвет машины.")]
        public string Color
        {
            get { return _color; }
            set { SetProperty(ref _color, value); }
        }

        [Required(ErrorMessage = "Не указан заводской номер машины (рамы).")]
        public string WorkNumber
        {
            get { return _workNumber; }
            set { SetProperty(ref _workNumber, value); }
        }

        public string EngineNumber
        {
            get { return _engineNumber; }
            set { SetProperty(ref _engineNumber, value); }
        }

        public string TransmissionNumber
        {
            get { return _transmissionNumber; }
            set { SetProperty(ref _transmissionNumber, value); }
        }

        public string MainAxleNumber
        {
            get { return _mainAxleNumber; }
            set { SetProperty(ref _mainAxleNumber, value); }
        }

        public string OtherAxleNumbers
        {
            get { return _otherAxleNumbers; }
            set { SetProperty(ref _otherAxleNumbers, value); }
        }

        public string EngineModelName
        {
            get { return _engineModelName; }
            set { SetProperty(ref _engineModelName, value); }
        }

        public int? EngineCount
        {
            get { return _engineCount; }
            set { SetProperty(ref _engineCount, value); }
        }

        public decimal? EngineVolume
        {
            get { return _engineVolume; }
            set { SetProperty(ref _engineVolume, value); }
        }

        /// <summary>
        /// EnginePowerKW and EnginePowerLS are stored separately; setting one never updates the
        /// other, and GetKW/GetLs convert only on demand.
        /// </summary>
        public decimal? EnginePowerKW
        {
            get { return _enginePowerKW; }
            set { SetProperty(ref _enginePowerKW, value); }
        }

        public decimal? EnginePowerLS
        {
            get { return _enginePowerLS; }
            set { SetProperty(ref _enginePowerLS, value); }
        }

        /// <summary>Whether the horsepower figure is kept as recorded instead of converted from kW.</summary>
        public bool IsLsDifferent
        {
            get { return _isLsDifferent; }
            set { SetProperty(ref _isLsDifferent, value); }
        }

        public decimal? MaxAdmissibleMass
        {
            get { return _maxAdmissibleMass; }
            set { SetProperty(ref _maxAdmissibleMass, value); }
        }

        /// <summary>
        /// The current plate is kept only as three parts (series, number, region code); no combined
        /// text is stored for it, unlike PreGrz and ReissueGRZ.
        /// </summary>
        public string GrzSerie
        {
            get { return _grzSerie; }
            set { SetProperty(ref _grzSerie, value); }
        }

        public int? GrzNumber
        {
            get { return _grzNumber; }
            set { SetProperty(ref _grzNumber, value); }
        }

        public int? GrzCode
        {
            get { return _grzCode; }
            set { SetProperty(ref _grzCode, value); }
        }

        public string SubtypeTypeGRZ
        {
            get { return _subtypeTypeGRZ; }
            set { SetProperty(ref _subtypeTypeGRZ, value); }
        }

        /// <summary>The plate before this operation, for the printed forms.</summary>
        public string PreGrz
        {
            get { return _preGrz; }
            set { SetProperty(ref _preGrz, value); }
        }

        /// <summary>
        /// A plate issued again without a blank, as typed ("1234 АВ 31"), and its parts, which
        /// follow the text (none for a plate of another shape, a non-standard one).
        /// </summary>
        public string ReissueGRZ
        {
            get { return _reissueGRZ; }
            set
            {
                // The text is stored first and kept even when it doesn't parse; the three parts
                // are then recomputed on every set, whatever SetProperty decided.
                SetProperty(ref _reissueGRZ, value);
                // The pattern wants exactly four digits, two capital letters (Cyrillic А–Я or
                // Latin A–Z) and two or three digits, with at most one whitespace character in
                // each gap; there is no case-insensitive option, so lower-case letters fail, and
                // null is matched as an empty string, which also fails.
                var parts = System.Text.RegularExpressions.Regex.Match(value ?? "", @"^(\d{4})\s?([А-ЯA-Z]{2})\s?(\d{2,3})$");
                // For "1234 АВ 31" this gives number 1234, series "АВ" and code 31, and
                // "1234АВ123" gives code 123; on no match all three parts become null, clearing
                // any earlier values.
                ReissueGRZNumber = parts.Success ? int.Parse(parts.Groups[1].Value) : (int?)null;
                ReissueGRZSerie = parts.Success ? parts.Groups[2].Value : null;
                ReissueGRZCode = parts.Success ? int.Parse(parts.Groups[3].Value) : (int?)null;
            }
        }

        /// <summary>
        /// These parts are normally set by the ReissueGRZ setter; setting one directly does not
        /// change ReissueGRZ, and the next ReissueGRZ set overwrites all three.
        /// </summary>
        public string ReissueGRZSerie
        {
            get { return _reissueGRZSerie; }
            set { SetProperty(ref _reissueGRZSerie, value); }
        }

        public int? ReissueGRZNumber
        {
            get { return _reissueGRZNumber; }
            set { SetProperty(ref _reissueGRZNumber, value); }
        }

        public int? ReissueGRZCode
        {
            get { return _reissueGRZCode; }
            set { SetProperty(ref _reissueGRZCode, value); }
        }

        /// <summary>
        /// PSM and SVR each come as series, number, issuer and issue date, and the number is a
        /// nullable int that stays null when not filled.
        /// </summary>
        public string PsmSerie
        {
            get { return _psmSerie; }
            set { SetProperty(ref _psmSerie, value); }
        }

        public int? PsmNumber
        {
            get { return _psmNumber; }
            set { SetProperty(ref _psmNumber, value); }
        }

        public string PsmIssue
        {
            get { return _psmIssue; }
            set { SetProperty(ref _psmIssue, value); }
        }

        public DateTime? PsmIssueDate
        {
            get { return _psmIssueDate; }
            set { SetProperty(ref _psmIssueDate, value); }
        }

        public string ElectronicPassportNumber
        {
            get { return _electronicPassportNumber; }
            set { SetProperty(ref _electronicPassportNumber, value); }
        }

        public string SvrSerie
        {
            get { return _svrSerie; }
            set { SetProperty(ref _svrSerie, value); }
        }

        public int? SvrNumber
        {
            get { return _svrNumber; }
            set { SetProperty(ref _svrNumber, value); }
        }

        public string SvrIssue
        {
            get { return _svrIssue; }
            set { SetProperty(ref _svrIssue, value); }
        }

        public DateTime? SvrIssueDate
        {
            get { return _svrIssueDate; }
            set { SetProperty(ref _svrIssueDate, value); }
        }

        public string SpecialNotes
        {
            get { return _specialNotes; }
            set { SetProperty(ref _specialNotes, value); }
        }

        public string SvrNotes
        {
            get { return _svrNotes; }
            set { SetProperty(ref _svrNotes, value); }
        }

        public string ChangeReason
        {
            get { return _changeReason; }
            set { SetProperty(ref _changeReason, value); }
        }

        /// <summary>
        /// RegistrationEndDate, like the other nullable values here, stays null when not filled;
        /// nothing in this class checks it against the operation date.
        /// </summary>
        public DateTime? RegistrationEndDate
        {
            get { return _registrationEndDate; }
            set { SetProperty(ref _registrationEndDate, value); }
        }

        /// <summary>
        /// UtilizationTax is a nullable flag kept apart from its number and type strings; nothing
        /// here requires the strings when the flag is set.
        /// </summary>
        public bool? UtilizationTax
        {
            get { return _utilizationTax; }
            set { SetProperty(ref _utilizationTax, value); }
        }

        public string UtilizationTaxNumber
        {
            get { return _utilizationTaxNumber; }
            set { SetProperty(ref _utilizationTaxNumber, value); }
        }

        public string UtilizationTaxType
        {
            get { return _utilizationTaxType; }
            set { SetProperty(ref _utilizationTaxType, value); }
        }

        public bool? WithoutRecourseLimitation
        {
            get { return _withoutRecourseLimitation; }
            set { SetProperty(ref _withoutRecourseLimitation, value); }
        }

        /// <summary>
        /// The representative's data is free text on the operation, not a link to a person record;
        /// CopyTo does not carry it, so each operation keeps its own.
        /// </summary>
        public string EmpoweredSurname
        {
            get { return _empoweredSurname; }
            set { SetProperty(ref _empoweredSurname, value); }
        }

        public string EmpoweredFirstname
        {
            get { return _empoweredFirstname; }
            set { SetProperty(ref _empoweredFirstname, value); }
        }

        public string EmpoweredMiddlename
        {
            get { return _empoweredMiddlename; }
            set { SetProperty(ref _empoweredMiddlename, value); }
        }

        public long? EmpoweredIdentityDocumentType_Id
        {
            get { return _empoweredIdentityDocumentTypeId; }
            set { SetProperty(ref _empoweredIdentityDocumentTypeId, value); }
        }

        public virtual IdentityDocumentType EmpoweredIdentityDocumentType
        {
            get { return _empoweredIdentityDocumentType; }
            set { SetProperty(ref _empoweredIdentityDocumentType, value); }
        }

        public string EmpoweredIdentityDocumentNumber
        {
            get { return _empoweredIdentityDocumentNumber; }
            set { SetProperty(ref _empoweredIdentityDocumentNumber, value); }
        }

        public string EmpoweredIdentityDocumentIssued
        {
            get { return _empoweredIdentityDocumentIssued; }
            set { SetProperty(ref _empoweredIdentityDocumentIssued, value); }
        }

        public DateTime? EmpoweredIdentityDocumentIssueDate
        {
            get { return _empoweredIdentityDocumentIssueDate; }
            set { SetProperty(ref _empoweredIdentityDocumentIssueDate, value); }
        }

        public string EmpoweredAuthorityDocument
        {
            get { return _empoweredAuthorityDocument; }
            set { SetProperty(ref _empoweredAuthorityDocument, value); }
        }

        /// <summary>
        /// Both collections start as empty lists on a new object, and CopyTo does not carry them to
        /// the target.
        /// </summary>
        public virtual ICollection<AggregateDocument> AggregateDocument { get; set; } = new List<AggregateDocument>();

        public virtual ICollection<SubmittedDocument> SubmittedDocument { get; set; } = new List<SubmittedDocument>();

        /// <summary>The main and the other axle numbers together, for the printed forms.</summary>
        [NotMapped]
        public string AllAxleNumbersText
        {
            // Blank parts are dropped before joining: main "A1" with other "B2, B3" gives "A1, B2,
            // B3", main alone gives "A1", and both blank give an empty string.
            get { return string.Join(", ", new[] { MainAxleNumber, OtherAxleNumbers }.Where(x => !string.IsNullOrWhiteSpace(x))); }
        }

        /// <summary>Engine power in kW rounded to two decimals; setting it sets EnginePowerKW.</summary>
        [NotMapped]
        public decimal? EnginePowerKWRounded
        {
            // Math.Round on a decimal sends a midpoint to the even digit: 73.545 gives 73.54 and
            // 73.555 gives 73.56; null stays null.
            get { return EnginePowerKW.HasValue ? Math.Round(EnginePowerKW.Value, 2) : (decimal?)null; }
            // The setter stores the value unrounded, so a binding that writes back the shown
            // figure replaces the full-precision value with the rounded one.
            set { EnginePowerKW = value; }
        }

        /// <summary>Engine power in horsepower rounded to two decimals; setting it sets EnginePowerLS.</summary>
        [NotMapped]
        public decimal? EnginePowerLSRounded
        {
            // Uses the same midpoint-to-even rounding as the kW view, applied to EnginePowerLS.
            get { return EnginePowerLS.HasValue ? Math.Round(EnginePowerLS.Value, 2) : (decimal?)null; }
            set { EnginePowerLS = value; }
        }

        /// <summary>Engine power in kW converted from EnginePowerLS (1 hp = 0.7355 kW), null without it.</summary>
        public decimal? GetKW()
        {
            // Reads only EnginePowerLS, regardless of IsLsDifferent or the stored kW: 100 hp gives
            // 73.550, and 101 hp gives 74.2855, rounded to 74.286.
            return EnginePowerLS.HasValue ? Math.Round(EnginePowerLS.Value * KWPerLS, 3) : (decimal?)null;
        }

        /// <summary>Engine power in horsepower converted from EnginePowerKW (1 hp = 0.7355 kW), null without it.</summary>
        public decimal? GetLs()
        {
            // Reads only EnginePowerKW and rounds to three decimals: 75 kW gives 101.971 hp. Round
            // trips drift: 101 hp goes to 74.286 kW and comes back as 101.001.
            return EnginePowerKW.HasValue ? Math.Round(EnginePowerKW.Value / KWPerLS, 3) : (decimal?)null;
        }

        /// <summary>
        /// Copies the car's data as of this operation (category, units, engine, plate, PSM, SVR and
        /// notes) into another operation on the same car, e.g. a new change operation.
        /// </summary>
        public void CopyTo(CarOperation target)
        {
            // Plain assignments through the target's setters, one field at a time; the target's
            // inherited operation fields, representative, ChangeReason, PreGrz, reissue plate and
            // document collections are left as they were.
            target.Car_Id = Car_Id;
            target.Category_Id = Category_Id;
            // Navigation objects are copied by reference, so both operations then point at the
            // same Category and EngineType instances, and each id stays paired with its object.
            target.Category = Category;
            target.EngineType_Id = EngineType_Id;
            target.EngineType = EngineType;
            target.Color = Color;
            // Color and WorkNumber are copied as they are, so a blank value in the source leaves
            // the target failing the same Required check.
            target.WorkNumber = WorkNumber;
            target.EngineNumber = EngineNumber;
            target.TransmissionNumber = TransmissionNumber;
            target.MainAxleNumber = MainAxleNumber;
            target.OtherAxleNumbers = OtherAxleNumbers;
            target.EngineModelName = EngineModelName;
            target.EngineCount = EngineCount;
            target.EngineVolume = EngineVolume;
            // Both powers are copied as stored, with no conversion, so the target keeps any
            // difference between them along with the IsLsDifferent flag.
            target.EnginePowerKW = EnginePowerKW;
            target.EnginePowerLS = EnginePowerLS;
            target.IsLsDifferent = IsLsDifferent;
            target.MaxAdmissibleMass = MaxAdmissibleMass;
            // The plate parts carry over; PreGrz is not copied, so the target keeps whatever it
            // already held there.
            target.GrzSerie = GrzSerie;
            target.GrzNumber = GrzNumber;
            target.GrzCode = GrzCode;
            target.SubtypeTypeGRZ = SubtypeTypeGRZ;
            target.PsmSerie = PsmSerie;
            target.PsmNumber = PsmNumber;
            target.PsmIssue = PsmIssue;
            target.PsmIssueDate = PsmIssueDate;
            target.ElectronicPassportNumber = ElectronicPassportNumber;
            target.SvrSerie = SvrSerie;
            target.SvrNumber = SvrNumber;
            target.SvrIssue = SvrIssue;
            target.SvrIssueDate = SvrIssueDate;
            target.SpecialNotes = SpecialNotes;
            target.SvrNotes = SvrNotes;
            // Copying ends with the registration and tax fields; the nullable flags move across
            // with null kept as null.
            target.RegistrationEndDate = RegistrationEndDate;
            target.UtilizationTax = UtilizationTax;
            target.UtilizationTaxNumber = UtilizationTaxNumber;
            target.UtilizationTaxType = UtilizationTaxType;
            target.WithoutRecourseLimitation = WithoutRecourseLimitation;
        }
    }
}
