using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.Platform.Core.Data
{
    /// <summary>
    /// Base of every operation of the office (registration, change, deregistration, check-up,
    /// temporary registration, pledge, transit, ...): its type, date, owner, inspector, the fees
    /// charged for it and the blanks issued by it. Raises PropertyChanged when a property set
    /// through <see cref="SetProperty{T}"/> changes.
    /// </summary>
    public class Operation : DomainObject, INotifyPropertyChanged
    {
        private DateTime? _operationDate;
        private long? _operationTypeId;
        private long? _personId;
        private long? _inspectorId;
        private long? _inspectorateId;
        private string _note;
        private string _epguStatementId;

        public event PropertyChangedEventHandler PropertyChanged;

        public DateTime? OperationDate
        {
            get { return _operationDate; }
            set { SetProperty(ref _operationDate, value); }
        }

        public long? OperationType_Id
        {
            get { return _operationTypeId; }
            set { SetProperty(ref _operationTypeId, value); }
        }

        public virtual OperationType OperationType { get; set; }

        /// <summary>The owner (physical or juridical person) the operation is made for.</summary>
        public long? Person_Id
        {
            get { return _personId; }
            set { SetProperty(ref _personId, value); }
        }

        public virtual Person Person { get; set; }

        public long? Inspector_Id
        {
            get { return _inspectorId; }
            set { SetProperty(ref _inspectorId, value); }
        }

        public virtual Inspector Inspector { get; set; }

        public long? Inspectorate_Id
        {
            get { return _inspectorateId; }
            set { SetProperty(ref _inspectorateId, value); }
        }

        public virtual Inspectorate Inspectorate { get; set; }

        public string Note
        {
            get { return _note; }
            set { SetProperty(ref _note, value); }
        }

        /// <summary>Id (PguId) of the EPGU statement the operation was made from, null if none.</summary>
        public string EPGUStatement_Id
        {
            get { return _epguStatementId; }
            set { SetProperty(ref _epguStatementId, value); }
        }

        /// <summary>The fees charged for the operation.</summary>
        public virtual ICollection<PaidAction> PaidAction { get; set; } = new List<PaidAction>();

        /// <summary>The blanks (special documents) issued or used by the operation.</summary>
        public virtual ICollection<OperationSpecialDocument> OperationSpecialDocument { get; set; } = new List<OperationSpecialDocument>();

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
