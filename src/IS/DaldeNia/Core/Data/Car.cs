using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A registered machine: its make, VIN and year, the documents it was presented with at
    /// registration, its operations and policies. Raises PropertyChanged when a property changes.
    /// </summary>
    public class Car : DomainObject, INotifyPropertyChanged
    {
        private long? _markId;
        private Mark _mark;
        private long? _markOriginFactoryCertificateId;
        private MarkOriginFactoryCertificate _markOriginFactoryCertificate;
        private long? _leasingId;
        private Leasing _leasing;
        private long? _number;
        private string _name;
        private string _vin;
        private int? _issueYear;
        private long? _markOriginFactoryId;
        private MarkOriginFactory _markOriginFactory;
        private int? _inUse;
        private bool _isNotCheckUp;
        private bool _isReregistration;
        private bool _isGetByGRZ;
        private string _getByGRZReason;
        private string _discardGRZ;
        private string _discardPsmSerie;
        private int? _discardPsmNumber;
        private string _discardPsmIssued;
        private DateTime? _discardPsmIssueDate;
        private string _discardSvrSerie;
        private int? _discardSvrNumber;
        private string _discardSvrIssued;
        private DateTime? _discardSvrIssueDate;
        private string _discardTransitSerie;
        private int? _discardTransitNumber;
        private int? _discardTransitCode;
        private string _discardTransitIssued;
        private DateTime? _discardTransitIssueDate;

        private const string NoNumber = "ОТСУТСТВУЕТ";

        /// <summary>
        /// Pattern of a standard plate number: four digits, two letters and the region code, one
        /// space between each two (e.g. "1234 АВ 31"): its callers split it at the spaces or by position.
        /// </summary>
        public const string GrzMask = @"^\d{4} [А-ЯA-Z]{2} \d{2,3}$";

        [Required(ErrorMessage = "Не указана марка машины.")]
        public long? Mark_Id
        {
            get { return _markId; }
            set { SetProperty(ref _markId, value); }
        }

        public virtual Mark Mark
        {
            get { return _mark; }
            set { SetProperty(ref _mark, value); }
        }

        public long? MarkOriginFactoryCertificate_Id
        {
            get { return _markOriginFactoryCertificateId; }
            set { SetProperty(ref _markOriginFactoryCertificateId, value); }
        }

        public virtual MarkOriginFactoryCertificate MarkOriginFactoryCertificate
        {
            get { return _markOriginFactoryCertificate; }
            set { SetProperty(ref _markOriginFactoryCertificate, value); }
        }

        public long? Leasing_Id
        {
            get { return _leasingId; }
            set { SetProperty(ref _leasingId, value); }
        }

        public virtual Leasing Leasing
        {
            get { return _leasing; }
            set { SetProperty(ref _leasing, value); }
        }

        /// <summary>Registration number of the car in the office's register.</summary>
        public long? Number
        {
            get { return _number; }
            set { SetProperty(ref _number, value); }
        }

        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        public string VIN
        {
            get { return _vin; }
            set { SetProperty(ref _vin, value); }
        }

        [Required(ErrorMessage = "Не указан год выпуска машины.")]
        public int? IssueYear
        {
            get { return _issueYear; }
            set { SetProperty(ref _issueYear, value); }
        }

        /// <summary>
        /// The maker (the make's factory) chosen for the car; its certificate is
        /// MarkOriginFactoryCertificate.
        /// </summary>
        public long? MarkOriginFactory_Id
        {
            get { return _markOriginFactoryId; }
            set { SetProperty(ref _markOriginFactoryId, value); }
        }

        public virtual MarkOriginFactory MarkOriginFactory
        {
            get { return _markOriginFactory; }
            set { SetProperty(ref _markOriginFactory, value); }
        }

        public int? InUse
        {
            get { return _inUse; }
            set { SetProperty(ref _inUse, value); }
        }

        public bool IsNotCheckUp
        {
            get { return _isNotCheckUp; }
            set { SetProperty(ref _isNotCheckUp, value); }
        }

        public bool IsReregistration
        {
            get { return _isReregistration; }
            set { SetProperty(ref _isReregistration, value); }
        }

        /// <summary>
        /// Whether the car's plate is withdrawn (edited by the plate withdrawal window, shown as
        /// CarView.IsGetByGRZ).
        /// </summary>
        public bool IsGetByGRZ
        {
            get { return _isGetByGRZ; }
            set { SetProperty(ref _isGetByGRZ, value); }
        }

        /// <summary>Why the plate was withdrawn.</summary>
        public string GetByGRZReason
        {
            get { return _getByGRZReason; }
            set { SetProperty(ref _getByGRZReason, value); }
        }

        /// <summary>Plate the car was presented with.</summary>
        public string DiscardGRZ
        {
            get { return _discardGRZ; }
            set { SetProperty(ref _discardGRZ, value); }
        }

        public string DiscardPsmSerie
        {
            get { return _discardPsmSerie; }
            set { SetProperty(ref _discardPsmSerie, value); }
        }

        public int? DiscardPsmNumber
        {
            get { return _discardPsmNumber; }
            set { SetProperty(ref _discardPsmNumber, value); }
        }

        public string DiscardPsmIssued
        {
            get { return _discardPsmIssued; }
            set { SetProperty(ref _discardPsmIssued, value); }
        }

        public DateTime? DiscardPsmIssueDate
        {
            get { return _discardPsmIssueDate; }
            set { SetProperty(ref _discardPsmIssueDate, value); }
        }

        public string DiscardSvrSerie
        {
            get { return _discardSvrSerie; }
            set { SetProperty(ref _discardSvrSerie, value); }
        }

        public int? DiscardSvrNumber
        {
            get { return _discardSvrNumber; }
            set { SetProperty(ref _discardSvrNumber, value); }
        }

        public string DiscardSvrIssued
        {
            get { return _discardSvrIssued; }
            set { SetProperty(ref _discardSvrIssued, value); }
        }

        public DateTime? DiscardSvrIssueDate
        {
            get { return _discardSvrIssueDate; }
            set { SetProperty(ref _discardSvrIssueDate, value); }
        }

        public string DiscardTransitSerie
        {
            get { return _discardTransitSerie; }
            set { SetProperty(ref _discardTransitSerie, value); }
        }

        public int? DiscardTransitNumber
        {
            get { return _discardTransitNumber; }
            set { SetProperty(ref _discardTransitNumber, value); }
        }

        public int? DiscardTransitCode
        {
            get { return _discardTransitCode; }
            set { SetProperty(ref _discardTransitCode, value); }
        }

        public string DiscardTransitIssued
        {
            get { return _discardTransitIssued; }
            set { SetProperty(ref _discardTransitIssued, value); }
        }

        public DateTime? DiscardTransitIssueDate
        {
            get { return _discardTransitIssueDate; }
            set { SetProperty(ref _discardTransitIssueDate, value); }
        }

        public virtual ICollection<CarOperation> CarOperation { get; set; } = new List<CarOperation>();

        public virtual ICollection<OwnershipDocument> OwnershipDocument { get; set; } = new List<OwnershipDocument>();

        public virtual ICollection<Osago> Osago { get; set; } = new List<Osago>();

        /// <summary>
        /// Whether the car has an engine: its make gives an engine type. Setting it (to any value)
        /// tells the bindings to read it again, e.g. after the make changed.
        /// </summary>
        [NotMapped]
        public bool HasEngine
        {
            get { return Mark?.EngineType_Id != null; }
            set { OnPropertyChanged(); }
        }

        /// <summary>
        /// The car's main policy, the one the registration dialog shows and records: the first one
        /// of Osago (a policy just added to none included); those added later on the OSAGO tab stay
        /// as they are.
        /// </summary>
        [NotMapped]
        public Osago MainOsago => Osago.FirstOrDefault();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Whether a unit number is given: not empty and not the word printed for a missing number.</summary>
        public static bool IsAggregateNumber(string number)
        {
            return !IsNotAggregateNumber(number);
        }

        /// <summary>Whether a unit number is missing: empty or the word printed for a missing number.</summary>
        public static bool IsNotAggregateNumber(string number)
        {
            return string.IsNullOrWhiteSpace(number)
                || string.Equals(number.Trim(), NoNumber, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Whether the presented PSM is not filled in (neither its series nor its number).</summary>
        public bool CheckPSM()
        {
            return string.IsNullOrWhiteSpace(DiscardPsmSerie) && !DiscardPsmNumber.HasValue;
        }

        /// <summary>Whether the presented SVR is filled in (its series or its number).</summary>
        public bool CheckSVR()
        {
            return !string.IsNullOrWhiteSpace(DiscardSvrSerie) || DiscardSvrNumber.HasValue;
        }

        /// <summary>Raises PropertyChanged for the named property.</summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Stores the value and raises PropertyChanged when it differs from the old one.</summary>
        protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            OnPropertyChanged(propertyName);
        }
    }
}
