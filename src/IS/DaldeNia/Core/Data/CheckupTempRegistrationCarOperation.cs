using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A technical check-up of a temporarily registered car: its result, the next check-up date,
    /// the act and the fee waivers. Stored in its own table CheckupTempRegistrationCarOperation
    /// beside the Operation row.
    /// </summary>
    public class CheckupTempRegistrationCarOperation : Operation
    {
        private long? _tempRegistrationOperation_Id;
        private TempRegistrationOperation _tempRegistrationOperation;
        private long? _checkupResult_Id;
        private CheckupResult _checkupResult;
        private string _checkupResultNote;
        private DateTime? _nextCheckupDate;
        private string _numberOfAct;
        private string _specialMarks;
        private bool? _checkupTax;
        private bool? _isIssueAct;
        private bool? _isNewTechnic;
        private bool _isNotGetTax;
        private bool _isNotGetGosTax;
        private bool _isNotGetGosTaxAct;
        private bool? _isNotGetAllTax;
        private int? _percentDiscountGP;
        private int? _percentDiscountSB;

        public long? TempRegistrationOperation_Id
        {
            get { return _tempRegistrationOperation_Id; }
            set { SetProperty(ref _tempRegistrationOperation_Id, value); }
        }

        public virtual TempRegistrationOperation TempRegistrationOperation
        {
            get { return _tempRegistrationOperation; }
            set { SetProperty(ref _tempRegistrationOperation, value); }
        }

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

        public bool? IsNotGetAllTax
        {
            get { return _isNotGetAllTax; }
            set { SetProperty(ref _isNotGetAllTax, value); }
        }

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

        /// <summary>The check-up certificate (ticket) issued by the check-up, null if none.</summary>
        [NotMapped]
        public OperationSpecialDocument Checkup
        {
            get { return OperationSpecialDocument?.FirstOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup); }
        }

        /// <summary>The certificate of this check-up, written off when a later check-up replaces it.</summary>
        [NotMapped]
        public OperationSpecialDocument LastCertificate
        {
            get { return Checkup; }
        }

        /// <summary>
        /// The act of this check-up (a check-up act or a part-time worker's certificate), written off
        /// when a later check-up replaces it.
        /// </summary>
        [NotMapped]
        public OperationSpecialDocument LastAct
        {
            get
            {
                return OperationSpecialDocument?.FirstOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.ActCheckup
                    || x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.CertificatePartTimeWorker);
            }
        }

        /// <summary>Serie of the check-up certificate, null without one.</summary>
        public string CheckupSerie
        {
            get { return Checkup?.SpecialDocument?.SpecialDocumentBlock?.Serie; }
        }

        /// <summary>Number of the check-up certificate, null without one.</summary>
        public int? CheckupNumber
        {
            get { return Checkup?.SpecialDocument?.Number; }
        }

        /// <summary>Serie and number of the check-up certificate as one text, null without one.</summary>
        public string CheckupSerieNumber
        {
            get { return Checkup?.SpecialDocument?.SerieNumber; }
        }

        /// <summary>Serie and number of the check-up act as one text, null without one.</summary>
        public string ActCheckupSerieNumber
        {
            get { return LastAct?.SpecialDocument?.SerieNumber; }
        }
    }
}
