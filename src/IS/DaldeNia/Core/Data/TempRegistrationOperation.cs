/*
 * Holds a temporary registration as an Operation with fields of its own: the car as its documents
 * show it, the documents handed in, insurance, owner or leasing, the stock act, and the check-ups
 * made under it. Each property stores into a private field through the inherited SetProperty.
 * GetAsCarView turns the stored car fields into a CarView for printing, parsing the plate text
 * into number, serie and region. NumberText puts a fixed word where a unit number is blank.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A temporary registration of a car registered in another region: the car's data as shown, its
    /// owner or leasing, its dates and its check-ups. Stored in its own table
    /// TempRegistrationOperation beside the Operation row.
    /// </summary>
    public class TempRegistrationOperation : Operation
    {
        /// <summary>
        /// Backing fields for the properties below; writing a field directly bypasses SetProperty.
        /// </summary>
        private string _name;
        private string _markName;
        private string _carNameName;
        private long? _markGroup_Id;
        private MarkGroup _markGroup;
        private long? _category_Id;
        private Category _category;
        private int? _issueYear;
        private string _grzNumber;
        private string _workNumber;
        private string _engineNumber;
        private string _transmissionNumber;
        private string _mainAxleNumber;
        private string _otherAxleNumber;
        private string _color;
        private DateTime? _endDate;
        private DateTime? _deregistrationDate;
        private string _discardSvrSerie;
        private int? _discardSvrNumber;
        private DateTime? _discardSvrIssueDate;
        private string _discardSvrIssued;
        private string _discardPsmSerie;
        private int? _discardPsmNumber;
        private DateTime? _discardPsmIssuedDate;
        private string _discardPsmIssued;
        private string _osagoSerie;
        private string _osagoNumber;
        private DateTime? _osagoStartDate;
        private DateTime? _osagoEndDate;
        private long? _insuranceCompany_Id;
        private InsuranceCompany _insuranceCompany;
        private long? _tempRegistrationOwner_Id;
        private TempRegistrationOwner _tempRegistrationOwner;
        private long? _tempRegistrationLeasing_Id;
        private TempRegistrationLeasing _tempRegistrationLeasing;
        private bool? _isCheckup;
        private bool _isNotGetGosTax;
        private int? _percentDiscountGP;
        private int? _percentDiscountSB;
        private string _stockedActSerie;
        private int? _stockedActNumber;
        private long? _stockedActType_Id;
        private Subtype _stockedActType;

        /// <summary>
        /// GetAsCarView copies Name into CarView.CarName and MarkName into CarView.Mark;
        /// CarNameName is not copied there.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        public string MarkName
        {
            get { return _markName; }
            set { SetProperty(ref _markName, value); }
        }

        public string CarNameName
        {
            get { return _carNameName; }
            set { SetProperty(ref _carNameName, value); }
        }

        /// <summary>
        /// MarkGroup and Category are each linked by id and by object, but GetAsCarView copies only
        /// MarkGroup_Id and never the category.
        /// </summary>
        public long? MarkGroup_Id
        {
            get { return _markGroup_Id; }
            set { SetProperty(ref _markGroup_Id, value); }
        }

        public virtual MarkGroup MarkGroup
        {
            get { return _markGroup; }
            set { SetProperty(ref _markGroup, value); }
        }

        public long? Category_Id
        {
            get { return _category_Id; }
            set { SetProperty(ref _category_Id, value); }
        }

        public virtual Category Category
        {
            get { return _category; }
            set { SetProperty(ref _category, value); }
        }

        /// <summary>
        /// An int?, unlike the text year of the portal statements, and copied as is to
        /// CarView.IssueYear.
        /// </summary>
        public int? IssueYear
        {
            get { return _issueYear; }
            set { SetProperty(ref _issueYear, value); }
        }

        /// <summary>
        /// The plate as free text. GetAsCarView copies it whole to IssuedGrz and splits it only
        /// when it matches the plate pattern, so any other layout leaves the parsed plate fields
        /// unset.
        /// </summary>
        public string GRZNumber
        {
            get { return _grzNumber; }
            set { SetProperty(ref _grzNumber, value); }
        }

        /// <summary>
        /// Each unit number goes to the CarView twice: raw, and through NumberText. A blank one
        /// therefore stays null or blank in the raw field and reads as the fixed word in the …Text
        /// field.
        /// </summary>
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

        /// <summary>
        /// Singular here, but copied into CarView.OtherAxleNumbers and its Text field.
        /// </summary>
        public string OtherAxleNumber
        {
            get { return _otherAxleNumber; }
            set { SetProperty(ref _otherAxleNumber, value); }
        }

        public string Color
        {
            get { return _color; }
            set { SetProperty(ref _color, value); }
        }

        public DateTime? EndDate
        {
            get { return _endDate; }
            set { SetProperty(ref _endDate, value); }
        }

        /// <summary>
        /// DeregistrationDate and EndDate are separate values; nothing in this class compares them
        /// or derives one from the other.
        /// </summary>
        public DateTime? DeregistrationDate
        {
            get { return _deregistrationDate; }
            set { SetProperty(ref _deregistrationDate, value); }
        }

        /// <summary>
        /// The Discard… fields describe the registration certificate and machine passport handed
        /// in. Their numbers are int?, so leading zeros are not kept.
        /// </summary>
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

        public DateTime? DiscardSvrIssueDate
        {
            get { return _discardSvrIssueDate; }
            set { SetProperty(ref _discardSvrIssueDate, value); }
        }

        public string DiscardSvrIssued
        {
            get { return _discardSvrIssued; }
            set { SetProperty(ref _discardSvrIssued, value); }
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

        public DateTime? DiscardPsmIssuedDate
        {
            get { return _discardPsmIssuedDate; }
            set { SetProperty(ref _discardPsmIssuedDate, value); }
        }

        public string DiscardPsmIssued
        {
            get { return _discardPsmIssued; }
            set { SetProperty(ref _discardPsmIssued, value); }
        }

        public string OsagoSerie
        {
            get { return _osagoSerie; }
            set { SetProperty(ref _osagoSerie, value); }
        }

        public string OsagoNumber
        {
            get { return _osagoNumber; }
            set { SetProperty(ref _osagoNumber, value); }
        }

        public DateTime? OsagoStartDate
        {
            get { return _osagoStartDate; }
            set { SetProperty(ref _osagoStartDate, value); }
        }

        public DateTime? OsagoEndDate
        {
            get { return _osagoEndDate; }
            set { SetProperty(ref _osagoEndDate, value); }
        }

        public long? InsuranceCompany_Id
        {
            get { return _insuranceCompany_Id; }
            set { SetProperty(ref _insuranceCompany_Id, value); }
        }

        public virtual InsuranceCompany InsuranceCompany
        {
            get { return _insuranceCompany; }
            set { SetProperty(ref _insuranceCompany, value); }
        }

        /// <summary>
        /// Owner and leasing are two optional links, and this class neither requires one of them
        /// nor forbids both.
        /// </summary>
        public long? TempRegistrationOwner_Id
        {
            get { return _tempRegistrationOwner_Id; }
            set { SetProperty(ref _tempRegistrationOwner_Id, value); }
        }

        public virtual TempRegistrationOwner TempRegistrationOwner
        {
            get { return _tempRegistrationOwner; }
            set { SetProperty(ref _tempRegistrationOwner, value); }
        }

        public long? TempRegistrationLeasing_Id
        {
            get { return _tempRegistrationLeasing_Id; }
            set { SetProperty(ref _tempRegistrationLeasing_Id, value); }
        }

        public virtual TempRegistrationLeasing TempRegistrationLeasing
        {
            get { return _tempRegistrationLeasing; }
            set { SetProperty(ref _tempRegistrationLeasing, value); }
        }

        /// <summary>
        /// A nullable flag, so an unset value stays distinct from false.
        /// </summary>
        public bool? IsCheckup
        {
            get { return _isCheckup; }
            set { SetProperty(ref _isCheckup, value); }
        }

        public bool IsNotGetGosTax
        {
            get { return _isNotGetGosTax; }
            set { SetProperty(ref _isNotGetGosTax, value); }
        }

        /// <summary>
        /// The two discount percentages are int? with no range check here, so values outside 0 to
        /// 100 are stored as given.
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

        public string StockedActSerie
        {
            get { return _stockedActSerie; }
            set { SetProperty(ref _stockedActSerie, value); }
        }

        public int? StockedActNumber
        {
            get { return _stockedActNumber; }
            set { SetProperty(ref _stockedActNumber, value); }
        }

        public long? StockedActType_Id
        {
            get { return _stockedActType_Id; }
            set { SetProperty(ref _stockedActType_Id, value); }
        }

        public virtual Subtype StockedActType
        {
            get { return _stockedActType; }
            set { SetProperty(ref _stockedActType, value); }
        }

        /// <summary>
        /// Check-ups made under this registration. The list starts empty, so a new operation can
        /// take items at once.
        /// </summary>
        public virtual ICollection<CheckupTempRegistrationCarOperation> CheckupTempRegistrationOperation { get; set; } = new List<CheckupTempRegistrationCarOperation>();

        /// <summary>
        /// The registration's car as a CarView, for the printed forms that take one: names, year, plate
        /// (a plate "1234 AB 31" gives number 1234, serie AB and region 31), unit numbers (a missing one
        /// reads "ОТСУТСТВУЕТ" in the ...Text fields, as in TempRegistrationView), colour and owner.
        /// </summary>
        public static CarView GetAsCarView(TempRegistrationOperation operation)
        {
            // Reads operation without a null check, so a null argument throws at the first member
            // read. Only the car fields listed here and Person_Id from the Operation base are
            // carried over; dates, insurance and documents are not copied.
            var carView = new CarView
            {
                Person_Id = operation.Person_Id,
                CarName = operation.Name,
                Mark = operation.MarkName,
                MarkGroup_Id = operation.MarkGroup_Id,
                IssueYear = operation.IssueYear,
                Color = operation.Color,
                IssuedGrz = operation.GRZNumber,
                WorkNumber = operation.WorkNumber,
                WorkNumberText = NumberText(operation.WorkNumber),
                EngineNumber = operation.EngineNumber,
                EngineNumberText = NumberText(operation.EngineNumber),
                TransmissionNumber = operation.TransmissionNumber,
                TransmissionNumberText = NumberText(operation.TransmissionNumber),
                MainAxleNumber = operation.MainAxleNumber,
                MainAxleNumberText = NumberText(operation.MainAxleNumber),
                OtherAxleNumbers = operation.OtherAxleNumber,
                OtherAxleNumbersText = NumberText(operation.OtherAxleNumber)
            };
            // The pattern requires four digits, an optional space, two characters that are neither
            // digits nor whitespace, an optional space, and two or three digits, filling the whole
            // text. A null plate is matched as empty and so fails. For example, "1234AB77" parses
            // like "1234 AB 77", while "1234  AB 77" with two spaces does not match.
            var plate = Regex.Match(operation.GRZNumber ?? string.Empty, @"^(\d{4})\s?([^\s\d]{2})\s?(\d{2,3})$");
            if (plate.Success)
            {
                // The number becomes an int, so leading zeros drop: "0123 AB 31" gives GrzNumber
                // 123, GrzSerie AB and GrzRegion 31.
                carView.GrzNumber = int.Parse(plate.Groups[1].Value);
                carView.GrzSerie = plate.Groups[2].Value;
                // A three-digit region such as 777 is accepted as well as a two-digit one.
                carView.GrzRegion = int.Parse(plate.Groups[3].Value);
            }
            // On no match, GrzNumber, GrzSerie and GrzRegion keep CarView's defaults, while
            // IssuedGrz still holds the raw text.
            return carView;
        }

        /// <summary>
        /// Called only from GetAsCarView. Whitespace-only input counts as missing, and any other
        /// value is returned unchanged, without trimming.
        /// </summary>
        private static string NumberText(string number)
        {
            return string.IsNullOrWhiteSpace(number) ? "ОТСУТСТВУЕТ" : number;
        }
    }
}
