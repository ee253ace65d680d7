/*
 * Edits one owner in a flat set of properties that the window binds to. The constructor either
 * loads the stored entity and copies it in through Fill, or sets defaults for a new person. Save
 * checks the input with Validate, creates the entity for a new person and numbers it, then copies
 * the properties back through Write and commits. It then reloads the row as a PersonView through a
 * separate unit of work and raises ExecutionFinished. Once an entity exists, its kind can no
 * longer change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// The person edit window's view model: a physical person (names, birth, identity document)
    /// or a juridical person (name, KPP, OGRN) with the INN, the address and the contacts. A new
    /// person gets the next number of the register of owners; the caller gets the saved person
    /// as its PersonView.
    /// </summary>
    public class PersonEditViewModel : AbstractViewModel, IAbstractEditViewModel<PersonView>
    {
        private readonly IEditView _view;
        private readonly ExecuteType _executeType;
        /// <summary>
        /// Null while creating, until Save adds the new entity. CanChangeKind and Save both branch
        /// on it.
        /// </summary>
        private Person _person;
        /// <summary>
        /// For a stored person, Fill sets this from the entity's runtime type. For a new person it
        /// comes from the constructor argument and later from IsJuridical.
        /// </summary>
        private bool _isJuridical;

        /// <param name="executeType">Create, Update or ReadOnly.</param>
        /// <param name="item">The person to edit (by its id); null to create one.</param>
        /// <param name="view">The window.</param>
        /// <param name="isJuridical">For a new person: whether it is a juridical one.</param>
        public PersonEditViewModel(ExecuteType executeType, PersonView item, IEditView view, bool isJuridical = false)
        {
            _executeType = executeType;
            _view = view;
            IsReadOnly = executeType == ExecuteType.ReadOnly;
            // The lookup lists are read once, at construction. Ordering the document types by Id
            // makes the first one the default for a new person.
            IdentityDocumentTypes = GetDAO<IdentityDocumentTypeDAO>().GetAll().OrderBy(x => x.Id).ToList();
            Regions = _context.DbSet<Region>().OrderBy(x => x.Name).ToList();
            PhysicalPersonTypes = _context.DbSet<PhysicalPersonType>().OrderBy(x => x.Id).ToList();
            // A missing item counts as creation even when executeType says Update, so _person
            // stays null.
            if (executeType == ExecuteType.Create || item == null)
            {
                _isJuridical = isJuridical;
                PhysicalPersonType_Id = PhysicalPersonTypeConsts.PrivatePerson;
                // Null when there are no document types.
                IdentityDocumentType_Id = IdentityDocumentTypes.Select(x => (long?)x.Id).FirstOrDefault();
                Region_Id = Current.Region == null ? (long?)null : Current.Region.Id;
            }
            else
            {
                _person = GetDAO<PersonDAO>().GetById(item.Id);
                Fill();
            }
        }

        public event AfterExecuteAction<PersonView> ExecutionFinished;

        public event Action Cancelled;

        protected override IView View
        {
            get { return _view; }
        }

        protected override string TableName
        {
            get { return "Person"; }
        }

        public bool IsReadOnly { get; private set; }

        /// <summary>The saved person as the lists show it (null before the save).</summary>
        public PersonView Model { get; private set; }

        /// <summary>Whether the kind of the person may still be chosen (only for a new one).</summary>
        public bool CanChangeKind
        {
            get { return _person == null && !IsReadOnly; }
        }

        /// <summary>A juridical person (organisation) rather than a physical one.</summary>
        public bool IsJuridical
        {
            get { return _isJuridical; }
            set
            {
                // The kind is fixed once an entity exists or in read-only mode, and such writes
                // are dropped silently. Writing the current value raises no change notice.
                if (!CanChangeKind || _isJuridical == value) return;
                _isJuridical = value;
                OnPropertyChanged("IsJuridical");
            }
        }

        public List<IdentityDocumentType> IdentityDocumentTypes { get; private set; }

        public List<Region> Regions { get; private set; }

        public List<PhysicalPersonType> PhysicalPersonTypes { get; private set; }

        #region Fields

        public string Surname { get; set; }
        public string Firstname { get; set; }
        public string Middlename { get; set; }
        public DateTime? BirthDate { get; set; }
        public string Birthplace { get; set; }
        public long? PhysicalPersonType_Id { get; set; }
        public string Ogrnip { get; set; }
        public long? IdentityDocumentType_Id { get; set; }
        public string IdentityDocumentNumber { get; set; }
        public string IdentityDocumentIssued { get; set; }
        public DateTime? IdentityDocumentIssueDate { get; set; }
        public string IdentityDocumentIssuedCode { get; set; }

        /// <summary>Name of the organisation.</summary>
        public string Name { get; set; }
        public string Kpp { get; set; }
        public string Ogrn { get; set; }

        public string Inn { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }

        public string ZipCode { get; set; }
        public long? Region_Id { get; set; }
        public string RegionDistrict { get; set; }
        public string City { get; set; }
        public string Village { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string Building { get; set; }
        public string ApartmentNumber { get; set; }

        #endregion

        public ICommand SaveAndExitCommand
        {
            // A new command is built on each read. It is enabled only outside read-only mode, and
            // Save's result is dropped.
            get { return new MyCommand(() => Save(), !IsReadOnly) { Caption = "OK" }; }
        }

        public ICommand CancelCommand
        {
            // Only raises Cancelled; nothing is saved or reverted here.
            get { return new MyCommand(() => Cancelled?.Invoke(), true) { Caption = "Отмена" }; }
        }

        /// <summary>Reads the fields of the stored person.</summary>
        private void Fill()
        {
            // Kind comes from the runtime type. A person that is neither physical nor juridical
            // gets only the INN, the contacts and the address.
            _isJuridical = _person is JuridicalPerson;
            Inn = _person.Inn;
            PhoneNumber = _person.PhoneNumber;
            Email = _person.Email;
            var physical = _person as PhysicalPerson;
            if (physical != null)
            {
                Surname = physical.Surname;
                Firstname = physical.Firstname;
                Middlename = physical.Middlename;
                BirthDate = physical.BirthDate;
                Birthplace = physical.Birthplace;
                PhysicalPersonType_Id = physical.PhysicalPersonType_Id;
                Ogrnip = physical.Ogrnip;
                IdentityDocumentType_Id = physical.IdentityDocumentType_Id;
                IdentityDocumentNumber = physical.IdentityDocumentNumber;
                IdentityDocumentIssued = physical.IdentityDocumentIssued;
                IdentityDocumentIssueDate = physical.IdentityDocumentIssueDate;
                IdentityDocumentIssuedCode = physical.IdentityDocumentIssuedCode;
            }
            var juridical = _person as JuridicalPerson;
            if (juridical != null)
            {
                Name = juridical.Name;
                Kpp = juridical.Kpp;
                Ogrn = juridical.Ogrn;
            }
            var address = _person.Address;
            if (address != null)
            {
                ZipCode = address.ZipCode;
                Region_Id = address.Region_Id;
                RegionDistrict = address.RegionDistrict;
                City = address.City;
                Village = address.Village;
                Street = address.Street;
                HouseNumber = address.HouseNumber;
                Building = address.Building;
                ApartmentNumber = address.ApartmentNumber;
            }
        }

        /// <summary>The first thing that keeps the person from being saved, null when there is none.</summary>
        public string Validate()
        {
            if (IsJuridical)
            {
                if (string.IsNullOrWhiteSpace(Name))
                    return "Не указано наименование организации.";
            }
            else
            {
                if (string.IsNullOrWhiteSpace(Surname))
                    return "Не указана фамилия.";
                if (string.IsNullOrWhiteSpace(Firstname))
                    return "Не указано имя.";
                // Lifted comparison: a null date compares false and passes.
                if (BirthDate > DateTime.Today)
                    return "Дата рождения не может быть позже сегодняшнего дня.";
                if (IdentityDocumentIssueDate > DateTime.Today)
                    return "Дата выдачи документа не может быть позже сегодняшнего дня.";
            }
            // A juridical INN must have 10 digits and a physical one 12. Blank input skips the
            // check. For example, "1234567890" passes for an organisation, but for a physical
            // person it returns "ИНН физического лица состоит из 12 цифр."
            var innLength = IsJuridical ? 10 : 12;
            var inn = (Inn ?? string.Empty).Trim();
            if (inn.Length > 0 && (inn.Length != innLength || !inn.All(char.IsDigit)))
                return string.Format("ИНН {0} состоит из {1} цифр.", IsJuridical ? "организации" : "физического лица", innLength);
            return null;
        }

        /// <summary>Checks and saves the person; the window is told the work is done.</summary>
        public bool Save()
        {
            var error = Validate();
            if (error != null)
            {
                _view.ShowMessage(error, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            try
            {
                if (_person == null)
                {
                    // The entity's kind follows IsJuridical at the moment of saving. The
                    // inspectorate is set only here, when the entity is created.
                    _person = IsJuridical ? (Person)new JuridicalPerson() : new PhysicalPerson();
                    _person.Inspectorate_Id = Current.Inspectorate_Id;
                    _context.DbSet<Person>().Add(_person);
                }
                // Runs for any person that has no number, a stored one too. The new number is the
                // highest number in the whole set plus one, so 1 when none is numbered, and 42
                // when the maximum is 41.
                if (_person.Number == null)
                    _person.Number = (_context.DbSet<Person>().Max(x => x.Number) ?? 0) + 1;
                // Write must run before SaveChanges. An exception from either one is shown to the
                // user, and the method returns false without raising the event.
                Write();
                _context.SaveChanges();
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage("Ошибка при сохранении.", ex);
                return false;
            }
            // Read through a separate unit of work, so the view is built from the committed row.
            // Model stays null until this point.
            Model = new PersonViewDAO(new DAL.Common.UnitOfWork()).GetById(_person.Id);
            ExecutionFinished?.Invoke(Model);
            return true;
        }

        /// <summary>Writes the fields into the person and its address.</summary>
        private void Write()
        {
            _person.Inn = Trim(Inn);
            _person.PhoneNumber = Trim(PhoneNumber);
            _person.Email = Trim(Email);
            var physical = _person as PhysicalPerson;
            if (physical != null)
            {
                physical.Surname = Trim(Surname);
                physical.Firstname = Trim(Firstname);
                physical.Middlename = Trim(Middlename);
                physical.BirthDate = BirthDate;
                physical.Birthplace = Trim(Birthplace);
                physical.PhysicalPersonType_Id = PhysicalPersonType_Id;
                // The OGRNIP is kept only for the IP person type and is cleared for any other
                // type.
                physical.Ogrnip = PhysicalPersonType_Id == PhysicalPersonTypeConsts.IP ? Trim(Ogrnip) : null;
                physical.IdentityDocumentType_Id = IdentityDocumentType_Id;
                physical.IdentityDocumentNumber = Trim(IdentityDocumentNumber);
                physical.IdentityDocumentIssued = Trim(IdentityDocumentIssued);
                physical.IdentityDocumentIssueDate = IdentityDocumentIssueDate;
                physical.IdentityDocumentIssuedCode = Trim(IdentityDocumentIssuedCode);
            }
            var juridical = _person as JuridicalPerson;
            if (juridical != null)
            {
                juridical.Name = Trim(Name);
                juridical.Kpp = Trim(Kpp);
                juridical.Ogrn = Trim(Ogrn);
            }
            var parts = new[] { ZipCode, RegionDistrict, City, Village, Street, HouseNumber, Building, ApartmentNumber };
            // A new person with no region and only blank address fields gets no Address. An
            // existing address is always rewritten, blanks included.
            if (_person.Address == null && Region_Id == null && parts.All(string.IsNullOrWhiteSpace))
                return;
            var address = _person.Address ?? (_person.Address = new Address());
            address.ZipCode = Trim(ZipCode);
            address.Region_Id = Region_Id;
            address.RegionDistrict = Trim(RegionDistrict);
            address.City = Trim(City);
            address.Village = Trim(Village);
            address.Street = Trim(Street);
            address.HouseNumber = Trim(HouseNumber);
            address.Building = Trim(Building);
            address.ApartmentNumber = Trim(ApartmentNumber);
        }

        private static string Trim(string value)
        {
            // Blank input becomes null rather than an empty string, so cleared fields are stored
            // as null.
            return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
        }
    }
}
