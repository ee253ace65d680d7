/*
 * Holds a deregistration operation's data on top of the common Operation fields: the car and
 * reason links, two nullable flags, the representative's name and identity document as plain text,
 * and two document collections. Every own scalar and link property keeps its value in a private
 * field and writes it through the base class's SetProperty rather than assigning the field
 * directly. The full constructor fills inherited and own members in one pass. Nothing here
 * validates the values or relates them to each other.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// Removal of a car from the register: the reason, the representative and the documents presented.
    /// </summary>
    public class CarDeregistrationOperation : Operation
    {
        /// <summary>
        /// Backing fields, read only by the getters below and written only through SetProperty in
        /// the setters; writing a field directly would bypass whatever SetProperty does.
        /// </summary>
        private long? _carId;
        private Car _car;
        private long? _deregistrationReasonId;
        private DeregistrationReason _deregistrationReason;
        private bool? _otherRegion;
        private bool? _isExportedAbroad;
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
        /// Leaves every member null; only the two collections start out as empty lists.
        /// </summary>
        public CarDeregistrationOperation()
        {
        }

        /// <summary>An operation with all its fields given at once (built to print a statement without saving it).</summary>
        public CarDeregistrationOperation(DateTime? operationDate, string note, long? person_Id, long? operationType_Id,
            long? inspector_Id, long? deregistrationReason_Id, long? car_Id, long? inspectorate_Id, string epguStatement_Id,
            bool? isExportedAbroad, bool? otherRegion, string empoweredSurname, string empoweredFirstname,
            string empoweredMiddlename, long? empoweredIdentityDocumentType_Id, string empoweredIdentityDocumentNumber,
            string empoweredIdentityDocumentIssued, string empoweredAuthorityDocument,
            DateTime? empoweredIdentityDocumentIssueDate, OperationType operationType, Person person, Inspector inspector,
            DeregistrationReason deregistrationReason, Car car, IdentityDocumentType empoweredIdentityDocumentType)
        {
            // The first assignments fill members inherited from Operation (date, note, person,
            // type, inspector, inspectorate, EPGUStatement_Id); the rest are this class's own and
            // go through their setters, so through SetProperty.
            OperationDate = operationDate;
            Note = note;
            Person_Id = person_Id;
            OperationType_Id = operationType_Id;
            Inspector_Id = inspector_Id;
            DeregistrationReason_Id = deregistrationReason_Id;
            Car_Id = car_Id;
            // The inspectorate arrives only as an id, while person, type, inspector, reason, car
            // and document type arrive both as an id and as an object; the caller keeps each pair
            // referring to the same record.
            Inspectorate_Id = inspectorate_Id;
            EPGUStatement_Id = epguStatement_Id;
            IsExportedAbroad = isExportedAbroad;
            OtherRegion = otherRegion;
            EmpoweredSurname = empoweredSurname;
            EmpoweredFirstname = empoweredFirstname;
            EmpoweredMiddlename = empoweredMiddlename;
            EmpoweredIdentityDocumentType_Id = empoweredIdentityDocumentType_Id;
            EmpoweredIdentityDocumentNumber = empoweredIdentityDocumentNumber;
            EmpoweredIdentityDocumentIssued = empoweredIdentityDocumentIssued;
            // The parameter list puts empoweredAuthorityDocument before
            // empoweredIdentityDocumentIssueDate, unlike the property order, so positional
            // arguments must follow the parameter list.
            EmpoweredAuthorityDocument = empoweredAuthorityDocument;
            EmpoweredIdentityDocumentIssueDate = empoweredIdentityDocumentIssueDate;
            OperationType = operationType;
            Person = person;
            Inspector = inspector;
            DeregistrationReason = deregistrationReason;
            Car = car;
            EmpoweredIdentityDocumentType = empoweredIdentityDocumentType;
        }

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

        public long? DeregistrationReason_Id
        {
            get { return _deregistrationReasonId; }
            set { SetProperty(ref _deregistrationReasonId, value); }
        }

        public virtual DeregistrationReason DeregistrationReason
        {
            get { return _deregistrationReason; }
            set { SetProperty(ref _deregistrationReason, value); }
        }

        /// <summary>Whether the car leaves for another region.</summary>
        public bool? OtherRegion
        {
            // Nullable, so null stays distinct from false; the same holds for IsExportedAbroad.
            get { return _otherRegion; }
            set { SetProperty(ref _otherRegion, value); }
        }

        /// <summary>Whether the car is taken abroad.</summary>
        public bool? IsExportedAbroad
        {
            get { return _isExportedAbroad; }
            set { SetProperty(ref _isExportedAbroad, value); }
        }

        /// <summary>
        /// The representative's name and document fields are free text stored on the operation
        /// itself, not a link to a person record, so nothing here checks them against stored
        /// people.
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

        /// <summary>
        /// The representative's document type is held twice, as id and as object, like the other
        /// links; the number, issuer and date beside it are plain values.
        /// </summary>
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
        /// Both collections start as empty lists, so code can add to them on a new operation
        /// without a null check; assigning null to the property would undo that.
        /// </summary>
        public virtual ICollection<OwnershipDocument> OwnershipDocument { get; set; } = new List<OwnershipDocument>();

        public virtual ICollection<SubmittedDocument> SubmittedDocument { get; set; } = new List<SubmittedDocument>();
    }
}
