/*
 * Operation subtype for a technical check-up. It points to the CarOperation of the registered car
 * and records the result, the next date, the act number, the inspector who did the check-up, and a
 * set of fee flags and discount percentages. Every setter goes through the base class's
 * SetProperty, so assigning a backing field directly skips that step. The check-up ticket and act
 * are not columns: they are looked up by type id among the operation's special documents each time
 * they are read.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A technical check-up of a registered car: its result, the next check-up date, the act and
    /// the fee waivers. Stored in its own table CheckupRegisteredCarOperation beside the Operation
    /// row.
    /// </summary>
    public class CheckupRegisteredCarOperation : Operation
    {
        /// <summary>
        /// Backing fields for the mapped properties below. Each is written only through SetProperty
        /// in its setter.
        /// </summary>
        private long? _carOperation_Id;
        private CarOperation _carOperation;
        private long? _checkupResult_Id;
        private CheckupResult _checkupResult;
        private string _checkupResultNote;
        private DateTime? _nextCheckupDate;
        private string _numberOfAct;
        private string _specialMarks;
        private long? _checkupPerformedInspector_Id;
        private Inspector _checkupPerformedInspector;
        private bool? _checkupTax;
        private bool? _isIssueAct;
        private bool? _isNewTechnic;
        private bool _isNotGetTax;
        private bool _isNotGetGosTax;
        private bool _isNotGetGosTaxAct;
        private bool? _isNotGetAllTax;
        private bool _isCheckupInOtherRegion;
        private int? _percentDiscountGP;
        private int? _percentDiscountSB;
        private long? _usmtCheckupOperationCar_Id;
        private string _inspectionAgency;
        private string _inspectionCertificateSeries;
        private string _inspectionCertificateNumber;

        /// <summary>
        /// Key of the registering CarOperation. It is set separately from the CarOperation
        /// navigation, and nothing in this class keeps the two in step.
        /// </summary>
        public long? CarOperation_Id
        {
            get { return _carOperation_Id; }
            set { SetProperty(ref _carOperation_Id, value); }
        }

        public virtual CarOperation CarOperation
        {
            get { return _carOperation; }
            set { SetProperty(ref _carOperation, value); }
        }

        /// <summary>
        /// Key of the CheckupResult row. CheckupResultConsts names the ids of those rows.
        /// </summary>
        public long? CheckupResult_Id
        {
            get { return _checkupResult_Id; }
            set { SetProperty(ref _checkupResult_Id, value); }
        }

        public virtual CheckupResult CheckupResult
        {
            get { return _checkupResult; }
            set { SetProperty(ref _checkupResult, value); }
        }

        public string CheckupResultNote
        {
            get { return _checkupResultNote; }
            set { SetProperty(ref _checkupResultNote, value); }
        }

        public DateTime? NextCheckupDate
        {
            get { return _nextCheckupDate; }
            set { SetProperty(ref _nextCheckupDate, value); }
        }

        public string NumberOfAct
        {
            get { return _numberOfAct; }
            set { SetProperty(ref _numberOfAct, value); }
        }

        public string SpecialMarks
        {
            get { return _specialMarks; }
            set { SetProperty(ref _specialMarks, value); }
        }

        public long? CheckupPerformedInspector_Id
        {
            get { return _checkupPerformedInspector_Id; }
            set { SetProperty(ref _checkupPerformedInspector_Id, value); }
        }

        public virtual Inspector CheckupPerformedInspector
        {
            get { return _checkupPerformedInspector; }
            set { SetProperty(ref _checkupPerformedInspector, value); }
        }

        /// <summary>
        /// CheckupTax, IsIssueAct and IsNewTechnic are nullable, so readers must treat null (never
        /// set) as different from false.
        /// </summary>
        public bool? CheckupTax
        {
            get { return _checkupTax; }
            set { SetProperty(ref _checkupTax, value); }
        }

        public bool? IsIssueAct
        {
            get { return _isIssueAct; }
            set { SetProperty(ref _isIssueAct, value); }
        }

        public bool? IsNewTechnic
        {
            get { return _isNewTechnic; }
            set { SetProperty(ref _isNewTechnic, value); }
        }

        public bool IsNotGetTax
        {
            get { return _isNotGetTax; }
            set { SetProperty(ref _isNotGetTax, value); }
        }

        public bool IsNotGetGosTax
        {
            get { return _isNotGetGosTax; }
            set { SetProperty(ref _isNotGetGosTax, value); }
        }

        public bool IsNotGetGosTaxAct
        {
            get { return _isNotGetGosTaxAct; }
            set { SetProperty(ref _isNotGetGosTaxAct, value); }
        }

        /// <summary>
        /// Only this waiver is nullable; IsNotGetTax, IsNotGetGosTax and IsNotGetGosTaxAct are
        /// plain bools, so this is the one that needs a null check.
        /// </summary>
        public bool? IsNotGetAllTax
        {
            get { return _isNotGetAllTax; }
            set { SetProperty(ref _isNotGetAllTax, value); }
        }

        public bool IsCheckupInOtherRegion
        {
            get { return _isCheckupInOtherRegion; }
            set { SetProperty(ref _isCheckupInOtherRegion, value); }
        }

        /// <summary>
        /// Stored as given, with no range check in this class. Null means no percentage was
        /// entered, and the same holds for PercentDiscountSB.
        /// </summary>
        public int? PercentDiscountGP
        {
            get { return _percentDiscountGP; }
            set { SetProperty(ref _percentDiscountGP, value); }
        }

        public int? PercentDiscountSB
        {
            get { return _percentDiscountSB; }
            set { SetProperty(ref _percentDiscountSB, value); }
        }

        /// <summary>
        /// Id of the check-up of this car recorded by the USMT service, null if none.
        /// </summary>
        public long? USMTCheckupOperationCar_Id
        {
            get { return _usmtCheckupOperationCar_Id; }
            set { SetProperty(ref _usmtCheckupOperationCar_Id, value); }
        }

        /// <summary>
        /// InspectionAgency and the certificate series and number below are three free-text strings
        /// that are neither validated nor joined here.
        /// </summary>
        public string InspectionAgency
        {
            get { return _inspectionAgency; }
            set { SetProperty(ref _inspectionAgency, value); }
        }

        public string InspectionCertificateSeries
        {
            get { return _inspectionCertificateSeries; }
            set { SetProperty(ref _inspectionCertificateSeries, value); }
        }

        public string InspectionCertificateNumber
        {
            get { return _inspectionCertificateNumber; }
            set { SetProperty(ref _inspectionCertificateNumber, value); }
        }

        /// <summary>The check-up certificate (ticket) issued by the check-up, null if none.</summary>
        [NotMapped]
        public OperationSpecialDocument Checkup
        {
            // Searches the operation's special documents on every read and returns the first one
            // with the check-up type id. A null collection gives null through the ?. operator, and
            // when two such documents exist only the first in collection order is returned.
            get { return OperationSpecialDocument?.FirstOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup); }
        }

        /// <summary>The check-up act issued by the check-up, null if none.</summary>
        [NotMapped]
        public OperationSpecialDocument ActCheckup
        {
            // Same lookup as Checkup, but with the act type id. It has no setter, so the act can
            // change only through the OperationSpecialDocument collection itself.
            get { return OperationSpecialDocument?.FirstOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.ActCheckup); }
        }
    }
}
