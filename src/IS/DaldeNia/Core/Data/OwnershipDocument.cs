/*
 * Holds one ownership document, which can be tied to the car it belongs to, to the deregistration
 * at which it was presented, or to both, through two optional links. Every property stores into a
 * private field through SetProperty, which raises PropertyChanged only when the value actually
 * changes, so setting an equal value raises nothing. The Required attributes feed data-annotation
 * validation with the messages shown to the user. Number carries no such attribute, so a document
 * without a number passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>
    /// A document of ownership of a car (sale contract, act of transfer, ...), kept with the car
    /// or presented at its deregistration. Raises PropertyChanged when a property changes.
    /// </summary>
    public class OwnershipDocument : DomainObject, INotifyPropertyChanged
    {
        private string _ownershipDocumentTypeName;
        private string _number;
        private string _issued;
        private DateTime? _issueDate;
        private bool _isMain;
        private long? _carId;
        private Car _car;
        private long? _carDeregistrationOperationId;
        private CarDeregistrationOperation _carDeregistrationOperation;

        /// <summary>
        /// Raised after the field is updated, so a handler reading the property sees the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Name of the document's type (a name of OwnershipDocumentType).</summary>
        [Required(ErrorMessage = "Не указан тип документа на право собственности.")]
        public string OwnershipDocumentTypeName
        {
            get { return _ownershipDocumentTypeName; }
            set { SetProperty(ref _ownershipDocumentTypeName, value); }
        }

        public string Number
        {
            get { return _number; }
            set { SetProperty(ref _number, value); }
        }

        /// <summary>Who issued (concluded) the document.</summary>
        [Required(ErrorMessage = "Не указано, кем выдан документ на право собственности.")]
        public string Issued
        {
            get { return _issued; }
            set { SetProperty(ref _issued, value); }
        }

        /// <summary>
        /// Nullable so an empty editor can hold it, while Required still rejects a null on
        /// validation.
        /// </summary>
        [Required(ErrorMessage = "Не указана дата выдачи документа на право собственности.")]
        public DateTime? IssueDate
        {
            get { return _issueDate; }
            set { SetProperty(ref _issueDate, value); }
        }

        /// <summary>The car's main ownership document (printed on the statements).</summary>
        public bool IsMain
        {
            get { return _isMain; }
            set { SetProperty(ref _isMain, value); }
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

        public long? CarDeregistrationOperation_Id
        {
            get { return _carDeregistrationOperationId; }
            set { SetProperty(ref _carDeregistrationOperationId, value); }
        }

        public virtual CarDeregistrationOperation CarDeregistrationOperation
        {
            get { return _carDeregistrationOperation; }
            set { SetProperty(ref _carDeregistrationOperation, value); }
        }

        /// <summary>
        /// Compares with the type's default equality comparer: strings by value, and Car and
        /// CarDeregistrationOperation by whatever equality those types define. CallerMemberName
        /// supplies the property name, so the setters pass only the field and the value.
        /// </summary>
        private void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
