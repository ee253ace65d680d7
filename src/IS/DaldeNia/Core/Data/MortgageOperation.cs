/*
 * Holds one pledge operation as notifying properties: each property reads a private backing field
 * and writes it through the inherited SetProperty, so every value change takes that one path. The
 * data splits into the agreement (dates, price, term and transfer flags, contract number and
 * basis) and two matching blocks for the pledgor and the mortgagee. Each block has a certificate
 * series and number and a representative whose identity document type is given both as an id and
 * as an object. The pledged cars and the removals hang off two collections.
 * GetSpecialDocumentPrice derives the certificate fee from AgreementPrice alone.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Registration of a pledge (mortgage) of one car or of a group of cars, its duplicates and
    /// re-pledges: the agreement, the two parties and their representatives, the pledged cars.
    /// Raises PropertyChanged like every operation.
    /// </summary>
    public class MortgageOperation : Operation
    {
        /// <summary>
        /// Backing fields, one per notifying property below; code in this class that assigns them
        /// directly instead of through the property bypasses SetProperty.
        /// </summary>
        private DateTime? _agreementDate;
        private DateTime? _agreementEndDate;
        private DateTime? _agreementEndDateNew;
        private decimal? _agreementPrice;
        private bool _beforeExecution;
        private bool _carIsTransmitted;
        private string _mortgageContractNumber;
        private string _mortgageReasonIssue;
        private string _depositorSerie;
        /// <summary>
        /// Certificate numbers are nullable ints: null means none entered, and as numbers they
        /// cannot keep leading zeros.
        /// </summary>
        private int? _depositorNumber;
        private string _depositorEmpoweredName;
        private string _depositorEmpoweredIdentityDocumentNumber;
        private string _depositorEmpoweredIdentityDocumentIssued;
        private DateTime? _depositorEmpoweredIdentityDocumentIssueDate;
        /// <summary>
        /// Each identity document type is kept twice, as an id and as the object; their setters are
        /// independent, so changing one here leaves the other as it was.
        /// </summary>
        private long? _depositorEmpoweredIdentityDocumentTypeId;
        private IdentityDocumentType _depositorEmpoweredIdentityDocumentType;
        private long? _mortgageeId;
        private MortgageCompany _mortgagee;
        private string _mortgageeSerie;
        private int? _mortgageeNumber;
        private string _mortgageeEmpoweredName;
        private string _mortgageeEmpoweredIdentityDocumentNumber;
        private string _mortgageeEmpoweredIdentityDocumentIssued;
        private DateTime? _mortgageeEmpoweredIdentityDocumentIssueDate;
        private long? _mortgageeEmpoweredIdentityDocumentTypeId;
        private IdentityDocumentType _mortgageeEmpoweredIdentityDocumentType;

        /// <summary>Date the pledge agreement was concluded.</summary>
        public DateTime? AgreementDate
        {
            get { return _agreementDate; }
            // The field is passed by ref so SetProperty can write it itself; the same pattern
            // repeats in every setter below.
            set { SetProperty(ref _agreementDate, value); }
        }

        /// <summary>End of the agreement; null until the secured obligation is fulfilled.</summary>
        public DateTime? AgreementEndDate
        {
            get { return _agreementEndDate; }
            set { SetProperty(ref _agreementEndDate, value); }
        }

        /// <summary>The agreement's new end date, set by a re-pledge.</summary>
        public DateTime? AgreementEndDateNew
        {
            // Kept beside AgreementEndDate rather than overwriting it, so both end dates are held
            // at once.
            get { return _agreementEndDateNew; }
            set { SetProperty(ref _agreementEndDateNew, value); }
        }

        /// <summary>Price of the agreement (the pledged value).</summary>
        public decimal? AgreementPrice
        {
            get { return _agreementPrice; }
            set { SetProperty(ref _agreementPrice, value); }
        }

        /// <summary>The pledge lasts until the secured obligation is fulfilled.</summary>
        public bool BeforeExecution
        {
            // BeforeExecution and AgreementEndDate are separate fields; nothing in this class
            // clears one when the other is set.
            get { return _beforeExecution; }
            set { SetProperty(ref _beforeExecution, value); }
        }

        /// <summary>The car is handed over to the mortgagee (else it stays with the pledgor).</summary>
        public bool CarIsTransmitted
        {
            get { return _carIsTransmitted; }
            set { SetProperty(ref _carIsTransmitted, value); }
        }

        /// <summary>
        /// Number of the pledge agreement, kept as entered; this class checks no format.
        /// </summary>
        public string MortgageContractNumber
        {
            get { return _mortgageContractNumber; }
            set { SetProperty(ref _mortgageContractNumber, value); }
        }

        /// <summary>Basis of the pledge, "ДОГОВОР ЗАЛОГА" by default.</summary>
        public string MortgageReasonIssue
        {
            // This class assigns no initial value, so a new operation starts with null here.
            get { return _mortgageReasonIssue; }
            set { SetProperty(ref _mortgageReasonIssue, value); }
        }

        /// <summary>Series of the pledgor's certificate.</summary>
        public string DepositorSerie
        {
            get { return _depositorSerie; }
            set { SetProperty(ref _depositorSerie, value); }
        }

        /// <summary>Number of the pledgor's certificate.</summary>
        public int? DepositorNumber
        {
            get { return _depositorNumber; }
            set { SetProperty(ref _depositorNumber, value); }
        }

        /// <summary>Representative of the pledgor and his identity document.</summary>
        public string DepositorEmpoweredName
        {
            get { return _depositorEmpoweredName; }
            set { SetProperty(ref _depositorEmpoweredName, value); }
        }

        /// <summary>
        /// The pledgor representative's document: number, issuer and issue date, each optional and
        /// stored apart, followed by its type as id and as object.
        /// </summary>
        public string DepositorEmpoweredIdentityDocumentNumber
        {
            get { return _depositorEmpoweredIdentityDocumentNumber; }
            set { SetProperty(ref _depositorEmpoweredIdentityDocumentNumber, value); }
        }

        public string DepositorEmpoweredIdentityDocumentIssued
        {
            get { return _depositorEmpoweredIdentityDocumentIssued; }
            set { SetProperty(ref _depositorEmpoweredIdentityDocumentIssued, value); }
        }

        public DateTime? DepositorEmpoweredIdentityDocumentIssueDate
        {
            get { return _depositorEmpoweredIdentityDocumentIssueDate; }
            set { SetProperty(ref _depositorEmpoweredIdentityDocumentIssueDate, value); }
        }

        public long? DepositorEmpoweredIdentityDocumentType_Id
        {
            get { return _depositorEmpoweredIdentityDocumentTypeId; }
            set { SetProperty(ref _depositorEmpoweredIdentityDocumentTypeId, value); }
        }

        public virtual IdentityDocumentType DepositorEmpoweredIdentityDocumentType
        {
            get { return _depositorEmpoweredIdentityDocumentType; }
            set { SetProperty(ref _depositorEmpoweredIdentityDocumentType, value); }
        }

        /// <summary>The mortgagee (pledge holder).</summary>
        public long? Mortgagee_Id
        {
            get { return _mortgageeId; }
            set { SetProperty(ref _mortgageeId, value); }
        }

        /// <summary>
        /// The mortgagee is a MortgageCompany dictionary entry; Mortgagee_Id and this object are
        /// set separately.
        /// </summary>
        public virtual MortgageCompany Mortgagee
        {
            get { return _mortgagee; }
            set { SetProperty(ref _mortgagee, value); }
        }

        /// <summary>Series of the mortgagee's certificate.</summary>
        public string MortgageeSerie
        {
            get { return _mortgageeSerie; }
            set { SetProperty(ref _mortgageeSerie, value); }
        }

        /// <summary>Number of the mortgagee's certificate.</summary>
        public int? MortgageeNumber
        {
            get { return _mortgageeNumber; }
            set { SetProperty(ref _mortgageeNumber, value); }
        }

        /// <summary>Representative of the mortgagee and his identity document.</summary>
        public string MortgageeEmpoweredName
        {
            get { return _mortgageeEmpoweredName; }
            set { SetProperty(ref _mortgageeEmpoweredName, value); }
        }

        /// <summary>
        /// The same four document fields as for the pledgor's representative, here for the
        /// mortgagee's representative.
        /// </summary>
        public string MortgageeEmpoweredIdentityDocumentNumber
        {
            get { return _mortgageeEmpoweredIdentityDocumentNumber; }
            set { SetProperty(ref _mortgageeEmpoweredIdentityDocumentNumber, value); }
        }

        public string MortgageeEmpoweredIdentityDocumentIssued
        {
            get { return _mortgageeEmpoweredIdentityDocumentIssued; }
            set { SetProperty(ref _mortgageeEmpoweredIdentityDocumentIssued, value); }
        }

        public DateTime? MortgageeEmpoweredIdentityDocumentIssueDate
        {
            get { return _mortgageeEmpoweredIdentityDocumentIssueDate; }
            set { SetProperty(ref _mortgageeEmpoweredIdentityDocumentIssueDate, value); }
        }

        public long? MortgageeEmpoweredIdentityDocumentType_Id
        {
            get { return _mortgageeEmpoweredIdentityDocumentTypeId; }
            set { SetProperty(ref _mortgageeEmpoweredIdentityDocumentTypeId, value); }
        }

        public virtual IdentityDocumentType MortgageeEmpoweredIdentityDocumentType
        {
            get { return _mortgageeEmpoweredIdentityDocumentType; }
            set { SetProperty(ref _mortgageeEmpoweredIdentityDocumentType, value); }
        }

        /// <summary>
        /// The pledged cars; starts as an empty list so a new operation can take cars without a
        /// null check.
        /// </summary>
        public virtual ICollection<MortgagedCar> MortgagedCar { get; set; } = new List<MortgagedCar>();

        /// <summary>
        /// Removals recorded against this pledge, also initialised empty.
        /// </summary>
        public virtual ICollection<MortgageRemoval> MortgageRemoval { get; set; } = new List<MortgageRemoval>();

        /// <summary>Price of the pledge certificate: 0.01% of the agreement price, 0 without a price.</summary>
        public decimal GetSpecialDocumentPrice()
        {
            // 0.0001m is 0.01%: an agreement price of 250000 gives 250000 × 0.0001 = 25.0000,
            // since decimal keeps the four decimal places and no rounding is done here; a null
            // price gives 0.
            return AgreementPrice.HasValue ? AgreementPrice.Value * 0.0001m : 0m;
        }
    }
}
