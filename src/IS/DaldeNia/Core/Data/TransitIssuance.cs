/*
 * Describes one transit plate issue as an Operation subclass: the car's description, its PSM, its
 * ownership document, the destination and the plate's end date. Every property stores its value in
 * a private backing field and writes through SetProperty with that field passed by ref, so
 * whatever the base does on assignment applies to each of them alike. No property checks or
 * derives anything from another, so ranges and consistency must be enforced by whoever fills the
 * object.
 */
using System;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// An issue of a transit plate for driving a car to another place: the car as shown, its PSM
    /// and ownership document, the destination and the plate's end date. Stored in its own table
    /// TransitIssuance beside the Operation row.
    /// </summary>
    public class TransitIssuance : Operation
    {
        /// <summary>
        /// Backing fields are only written through the property setters; assigning them directly
        /// would skip SetProperty.
        /// </summary>
        private string _name;
        private long? _markOriginFactory_Id;
        private MarkOriginFactory _markOriginFactory;
        private int? _issueYear;
        private string _color;
        private string _workNumber;
        private string _engineNumber;
        private string _transmissionNumber;
        private string _mainAxleNumber;
        private string _psmSerie;
        private int? _psmNumber;
        private DateTime? _psmIssuedDate;
        private string _ownershipDocument;
        private string _ownershipDocumentSerie;
        private string _ownershipDocumentNumber;
        private DateTime? _ownershipDocumentIssueDate;
        private string _ownershipDocumentIssued;
        private string _destination;
        private DateTime? _endDate;

        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        /// <summary>
        /// The foreign key and the MarkOriginFactory object below have separate backing fields;
        /// setting one here does not change the other, so a caller must keep them matching.
        /// </summary>
        public long? MarkOriginFactory_Id
        {
            get { return _markOriginFactory_Id; }
            set { SetProperty(ref _markOriginFactory_Id, value); }
        }

        /// <summary>
        /// Virtual, so a derived type may override the navigation property.
        /// </summary>
        public virtual MarkOriginFactory MarkOriginFactory
        {
            get { return _markOriginFactory; }
            set { SetProperty(ref _markOriginFactory, value); }
        }

        /// <summary>
        /// No range check on the year; any int, or null, is accepted.
        /// </summary>
        public int? IssueYear
        {
            get { return _issueYear; }
            set { SetProperty(ref _issueYear, value); }
        }

        public string Color
        {
            get { return _color; }
            set { SetProperty(ref _color, value); }
        }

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

        public string PsmSerie
        {
            get { return _psmSerie; }
            set { SetProperty(ref _psmSerie, value); }
        }

        /// <summary>
        /// Stored as int?, so a PSM number with leading zeros loses them, while PsmSerie keeps its
        /// text as given.
        /// </summary>
        public int? PsmNumber
        {
            get { return _psmNumber; }
            set { SetProperty(ref _psmNumber, value); }
        }

        public DateTime? PsmIssuedDate
        {
            get { return _psmIssuedDate; }
            set { SetProperty(ref _psmIssuedDate, value); }
        }

        /// <summary>Name of the ownership document (its type, as text).</summary>
        public string OwnershipDocument
        {
            get { return _ownershipDocument; }
            set { SetProperty(ref _ownershipDocument, value); }
        }

        public string OwnershipDocumentSerie
        {
            get { return _ownershipDocumentSerie; }
            set { SetProperty(ref _ownershipDocumentSerie, value); }
        }

        public string OwnershipDocumentNumber
        {
            get { return _ownershipDocumentNumber; }
            set { SetProperty(ref _ownershipDocumentNumber, value); }
        }

        /// <summary>
        /// The ownership document's series, number, date and issuer are four independent values;
        /// none is required, and none is checked against the others.
        /// </summary>
        public DateTime? OwnershipDocumentIssueDate
        {
            get { return _ownershipDocumentIssueDate; }
            set { SetProperty(ref _ownershipDocumentIssueDate, value); }
        }

        public string OwnershipDocumentIssued
        {
            get { return _ownershipDocumentIssued; }
            set { SetProperty(ref _ownershipDocumentIssued, value); }
        }

        public string Destination
        {
            get { return _destination; }
            set { SetProperty(ref _destination, value); }
        }

        /// <summary>
        /// Nullable and not compared with PsmIssuedDate or any other date in this class.
        /// </summary>
        public DateTime? EndDate
        {
            get { return _endDate; }
            set { SetProperty(ref _endDate, value); }
        }
    }
}
