using System;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An issue of a transit plate with its car, owner and plate, for the transit lists and the
    /// printed transit document (database view TransitIssuanceView; the id is the issue
    /// operation's).
    /// </summary>
    public class TransitIssuanceView : DomainObject
    {
        public DateTime? OperationDate { get; set; }

        public DateTime? EndDate { get; set; }

        public long? Inspectorate_Id { get; set; }

        /// <summary>The owner the transit plate was issued to (the operation's person).</summary>
        public long? Person_Id { get; set; }

        public string InspectorateName { get; set; }

        public string InspectorName { get; set; }

        public string PersonName { get; set; }

        public string Address { get; set; }

        public string Name { get; set; }

        public string Mark { get; set; }

        public string OriginalFactory { get; set; }

        public int? IssueYear { get; set; }

        public string Color { get; set; }

        public string WorkNumber { get; set; }

        public string EngineNumber { get; set; }

        public string TransmissionNumber { get; set; }

        public string MainAxleNumber { get; set; }

        public string PsmSerie { get; set; }

        public int? PsmNumber { get; set; }

        public DateTime? PsmIssuedDate { get; set; }

        public string OwnershipDocument { get; set; }

        public string OwnershipDocumentSerie { get; set; }

        public string OwnershipDocumentNumber { get; set; }

        public DateTime? OwnershipDocumentIssueDate { get; set; }

        public string OwnershipDocumentIssued { get; set; }

        public string Destination { get; set; }

        public string Note { get; set; }

        public string SpecialDocumentSerie { get; set; }

        public int? SpecialDocumentNumber { get; set; }

        public int? SpecialDocumentCode { get; set; }

        /// <summary>The PSM number as printed: six digits with leading zeros, empty without a number.</summary>
        public string PsmNumberPrintText
        {
            get { return PsmNumber.HasValue ? PsmNumber.Value.ToString().PadLeft(6, '0') : string.Empty; }
        }

        /// <summary>The PSM as one text: serie and number.</summary>
        public string PsmText
        {
            get { return JoinNotEmpty(PsmSerie, PsmNumberPrintText); }
        }

        /// <summary>The ownership document as one text: its name, serie, number, issue date and issuer.</summary>
        public string OwnershipDocumentText
        {
            get
            {
                return JoinNotEmpty(OwnershipDocument, OwnershipDocumentSerie, OwnershipDocumentNumber,
                    OwnershipDocumentIssueDate.HasValue ? "от " + OwnershipDocumentIssueDate.Value.ToString("dd.MM.yyyy") : null,
                    OwnershipDocumentIssued);
            }
        }

        /// <summary>The transit plate as one text: number (four digits), serie and region code (two digits).</summary>
        public string SpecialDocument
        {
            get
            {
                return JoinNotEmpty(SpecialDocumentNumber.HasValue ? SpecialDocumentNumber.Value.ToString().PadLeft(4, '0') : null,
                    SpecialDocumentSerie,
                    SpecialDocumentCode.HasValue ? SpecialDocumentCode.Value.ToString().PadLeft(2, '0') : null);
            }
        }

        private static string JoinNotEmpty(params string[] parts)
        {
            return string.Join(" ", parts.Where(x => !string.IsNullOrWhiteSpace(x)));
        }
    }
}
