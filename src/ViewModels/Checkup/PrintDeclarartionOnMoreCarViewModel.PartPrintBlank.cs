/*
 * Prints group-of-cars checkup documents from the cars ticked in CarListBox. Depending on
 * _fromEPGU, which the constructor sets, the data comes either from the EPGU statement fields or
 * from database person and checkup records. Each command property wraps one print method in a
 * fresh RelayCommand. The filled declaration collects act numbers per car, plus deduplicated
 * payment documents on the database path, and passes them to the UI.NSI.Print.Checkup helpers. The
 * execution statement builds a PersonView, made up from the statement on the EPGU path, for
 * RegistrationBlankWordManager. The empty blank only chooses between a physical and a juridical
 * template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.BLL.Registration.Checkup;
using IS.DaldeNia.Core.Configuration.Checkup;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.EPGU.Arguments;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Registration.Infrastructure;
using IS.DaldeNia.BLL.NSI;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.ViewModels.Checkup
{
    public partial class PrintDeclarartionOnMoreCarViewModel
    {
        #region PrintDeclarationInspectionCheckupPersonGroupCar3Command

        /// <summary>
        /// Getter builds a new RelayCommand on every read, bound to the filled group declaration
        /// print.
        /// </summary>
        public virtual ICommand PrintDeclarationInspectionCheckupPersonGroupCar3Command
        {
            get
            {
                return new RelayCommand(
                    PrintDeclarationInspectionCheckupPersonGroupCar3);
            }
        }

        #endregion

        #region PrintDeclarationInspectionCheckupPersonGroupCar3EmptyCommand

        /// <summary>
        /// Getter builds a new RelayCommand on every read, bound to printing the empty template.
        /// </summary>
        public virtual ICommand PrintDeclarationInspectionCheckupPersonGroupCar3EmptyCommand
        {
            get
            {
                return new RelayCommand(
                    PrintDeclarationInspectionCheckupPersonGroupCar3Empty);
            }
        }

        #endregion

        #region PrintStatementExecuteCheckupCommand

        /// <summary>
        /// Getter builds a new RelayCommand on every read, bound to the execution statement print.
        /// </summary>
        public virtual ICommand PrintStatementExecuteCheckupCommand
        {
            get
            {
                return new RelayCommand(
                    PrintStatementExecuteCheckup);
            }
        }

        #endregion

        public void PrintDeclarationInspectionCheckupPersonGroupCar3Empty()
        {
            // On the EPGU path the statement's flag decides. Otherwise the person is loaded and
            // tested for the PhysicalPerson subtype, so any other subtype, or a null result,
            // selects the juridical template.
            bool isPhysical = _fromEPGU ? _ePGUCarCheckupStatement.IsPhysical :
                GetDAO<PersonDAO>().GetById(_currentPerson) is PhysicalPerson;

            // Only the template path differs between the two cases, and no car or person data is
            // passed to the printer.
            UI.NSI.Print.Checkup.PrintDeclarationInspectionCheckupPersonGroupCarEmpty(isPhysical ? "Бланки\\Заявление на проведение ТО для физ. лиц на группу машин.dot" : "Бланки\\Заявление на проведение ТО для юр. лиц на группу машин.dot");
        }

        public void PrintDeclarationInspectionCheckupPersonGroupCar3()
        {
            var cars = new List<CarView>();
            // Only ticked rows count. A null CarListBox leaves the list empty, which leads to the
            // message below.
            if (CarListBox != null)
            {
                foreach (var urc in CarListBox.Where(x => x.IsSelected))
                {
                    cars.Add(urc.Car);
                }
            }
            if (cars.Count == 0)
            {
                _view.ShowMessage("Список машин не может быть пустым!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            if (_fromEPGU)
            {
                EPGUCarCheckupStatement statement = _ePGUCarCheckupStatement;
                CheckupOperationView _checkupOp;
                CheckupOperationViewDAO _checkupOpDAO = GetDAO<CheckupOperationViewDAO>();
                List<string> actNumbers = new List<string>();
                List<string> sbNumbers = new List<string>();

                // Collects one ActSerieNumber and one SerieNumber per car of the statement's EPGU
                // list, each looked up by the statement's PguId and the car's Id. A null value
                // becomes an empty string, so both lists stay index-aligned with that car list.
                foreach (EPGUCheckupCar epguCar in _ePGUCheckupCarList)
                {
                    _checkupOp = _checkupOpDAO.GetEPGUCheckupDocument(statement.PguId, epguCar.Id);
                    actNumbers.Add(_checkupOp.ActSerieNumber ?? string.Empty);
                    sbNumbers.Add(_checkupOp.SerieNumber ?? string.Empty);
                }

                string empoweredIdentityDocumentTypeName = string.Empty;
                // Only for a non-physical applicant is the empowered person's document type code
                // turned into a name. A physical applicant or a null code leaves an empty string.
                if (!statement.IsPhysical)
                {
                    EPGUCarCheckupStatementArgument arg = new EPGUCarCheckupStatementArgument(statement);
                    empoweredIdentityDocumentTypeName = arg.statement.EmpoweredIdentityDocumentType == null ? string.Empty :
                    GetDAO<IdentityDocumentTypeDAO>().GetIdentityDocumentTypeNameByCode(arg.statement.EmpoweredIdentityDocumentType.Value);
                }

                // This flag is always passed to the printer as false on the EPGU path.
                bool isPhysicalRegistrationAddressEqualsPhysicalAddress = false;

                // The full list of identity document types goes to the printer along with the act
                // and SerieNumber lists, and the RemoveCommas client option controls address
                // formatting.
                UI.NSI.Print.Checkup.PrintDeclarationInspectionCheckupPersonEPGU(statement, isPhysicalRegistrationAddressEqualsPhysicalAddress,
                    actNumbers, new IdentityDocumentTypeBLL(Current.UserRights, _context).GetAll(), sbNumbers, empoweredIdentityDocumentTypeName,
                    Current.Inspectorate, Current.Inspector, ClientOptionManager.RemoveCommas);
            }
            else
            {
                Person person = GetDAO<PersonDAO>().GetById(_currentPerson);
                List<Platform.Core.Data.PaymentDocument> documents = new List<Platform.Core.Data.PaymentDocument>();
                List<string> actNumbers = new List<string>();
                PaymentDocumentDAO documentDAO = GetDAO<PaymentDocumentDAO>();
                CheckupOperationViewDAO viewDAO = GetDAO<CheckupOperationViewDAO>();
                // For each selected car that has a checkup, the payment documents on that
                // operation are merged in and its ActSerieNumber is recorded. A car without a
                // checkup adds an empty string, so actNumbers has exactly one entry per car, in
                // selection order.
                foreach (CarView car in cars)
                {
                    if (car.CheckupId.HasValue)
                    {
                        long checkupId = Convert.ToInt64(car.CheckupId);
                        foreach (Platform.Core.Data.PaymentDocument document in documentDAO.GetOnOperation(checkupId))
                        {
                            // Deduplicates by Id. For example, one payment attached to both
                            // checkup 10 and checkup 11 is added once, not twice.
                            if (!documents.Exists(x => x.Id == document.Id)) { documents.Add(document); }
                        }
                        actNumbers.Add(viewDAO.GetById(checkupId).ActSerieNumber);
                    }
                    else
                    {
                        actNumbers.Add(string.Empty);
                    }
                }
                // The person's subtype picks the printer, and only the physical-person variant
                // receives the RemoveCommas option.
                if (person is PhysicalPerson)
                {
                    UI.NSI.Print.Checkup.PrintDeclarationInspectionCheckupPhysicalPersonGroupCar(
                        cars, person, documents, actNumbers, new IdentityDocumentTypeBLL(Current.UserRights, _context).GetAll(),
                        Current.Inspectorate, Current.Inspector, ClientOptionManager.RemoveCommas);
                }
                else
                {
                    UI.NSI.Print.Checkup.PrintDeclarationInspectionCheckupJuridicalPersonGroupCar(
                        cars, person, documents, actNumbers, new IdentityDocumentTypeBLL(Current.UserRights, _context).GetAll(),
                        Current.Inspectorate, Current.Inspector);
                }
            }
        }

        public void PrintStatementExecuteCheckup()
        {
            var cars = new List<CarView>();
            if (CarListBox != null)
            {
                foreach (var urc in CarListBox.Where(x => x.IsSelected))
                    cars.Add(urc.Car);
            }
            if (cars.Count > 0)
            {
                PersonView person = null; ;
                if (!_fromEPGU)
                {
                    // Only the first selected car's owner is loaded, with BUSINESS_ENTITY passed
                    // as the group. The owners of the other cars are not consulted.
                    person = GetDAO<PersonViewDAO>().GetById(cars[0].Person_Id.Value, Platform.Core.Data.Enums.PersonGroup.BUSINESS_ENTITY);
                }
                else
                {
                    // No database person exists on the EPGU path, so a PersonView is filled from
                    // the statement. PersonGroup_Id is set only for a non-physical applicant.
                    person = new PersonView();
                    if (!_ePGUCarCheckupStatement.IsPhysical)
                    {
                        person.PersonGroup_Id = (long)Platform.Core.Data.Enums.PersonGroup.BUSINESS_ENTITY;
                    }
                    string addressLine = null;
                    if (_ePGUCarCheckupStatement.IsPhysical)
                    {
                        // The slots are a leading empty slot, index, region, district, city, two
                        // empty slots, village, street, house, building and apartment. Null
                        // arguments format as empty. Example: index 123456, region R, city C,
                        // street S, house 5, apartment 7 and the rest null gives
                        // ",123456,R,,C,,,,S,5,,7".
                        addressLine = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}", string.Empty, _ePGUCarCheckupStatement.PhysicalIndex,
                        _ePGUCarCheckupStatement.PhysicalRegion, _ePGUCarCheckupStatement.PhysicalRegionDistrict, _ePGUCarCheckupStatement.PhysicalCity,
                        "", "", _ePGUCarCheckupStatement.PhysicalVillage, _ePGUCarCheckupStatement.PhysicalStreet, _ePGUCarCheckupStatement.PhysicalHouseNumber,
                        _ePGUCarCheckupStatement.PhysicalBuilding, _ePGUCarCheckupStatement.PhysicalApartmentNumber);
                    }
                    else
                    {
                        addressLine = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11}", string.Empty, _ePGUCarCheckupStatement.JuridicalIndex,
                        _ePGUCarCheckupStatement.JuridicalRegion, _ePGUCarCheckupStatement.JuridicalRegionDistrict, _ePGUCarCheckupStatement.JuridicalCity,
                        "", "", _ePGUCarCheckupStatement.JuridicalVillage, _ePGUCarCheckupStatement.JuridicalStreet, _ePGUCarCheckupStatement.JuridicalHouseNumber,
                        _ePGUCarCheckupStatement.JuridicalBuilding, _ePGUCarCheckupStatement.JuridicalApartmentNumber);
                    }
                    // Commas are removed from addressLine when the client option is enabled.
                    addressLine = ReportHelper.RemoveCommas(addressLine, ClientOptionManager.RemoveCommas);
                    person.Address = addressLine;
                    // Birth date and place come from the physical fields whatever the applicant
                    // type.
                    person.BirthDate = _ePGUCarCheckupStatement.PhysicalBirthDate;
                    person.BirthPlace = _ePGUCarCheckupStatement.PhysicalBirthplace;
                    if (_ePGUCarCheckupStatement.IsPhysical)
                    {
                        person.PhoneNumber = _ePGUCarCheckupStatement.PhysicalPhone;
                    }
                    else
                    {
                        person.PhoneNumber = _ePGUCarCheckupStatement.JuridicalPhone;
                    }
                    if (_ePGUCarCheckupStatement.IsPhysical)
                    {
                        // The empowered person's name wins when a surname is present. For example,
                        // surname A, no first name and middle name C gives "A  C" (two spaces);
                        // with first name B it gives "A B C".
                        if (_ePGUCarCheckupStatement.EmpoweredSurname != null)
                            person.Name = _ePGUCarCheckupStatement.EmpoweredSurname + " " + (_ePGUCarCheckupStatement.EmpoweredFirstname != null ? _ePGUCarCheckupStatement.EmpoweredFirstname + " " : " ") + (_ePGUCarCheckupStatement.EmpoweredMiddlename != null ? _ePGUCarCheckupStatement.EmpoweredMiddlename : "");
                        else
                            person.Name = (!string.IsNullOrEmpty(_ePGUCarCheckupStatement.PhysicalSurname) ? _ePGUCarCheckupStatement.PhysicalSurname : " ") + " " + (!string.IsNullOrEmpty(_ePGUCarCheckupStatement.PhysicalFirstname) ? _ePGUCarCheckupStatement.PhysicalFirstname + " " : " ") + (_ePGUCarCheckupStatement.PhysicalMiddlename != null ? _ePGUCarCheckupStatement.PhysicalMiddlename : " ");
                    }
                    else
                    {
                        // For a juridical applicant the name comes only from the empowered person,
                        // and it is null when there is no empowered surname.
                        if (_ePGUCarCheckupStatement.EmpoweredSurname != null)
                            person.Name = _ePGUCarCheckupStatement.EmpoweredSurname + " " + (_ePGUCarCheckupStatement.EmpoweredFirstname != null ? _ePGUCarCheckupStatement.EmpoweredFirstname + " " : " ") + (_ePGUCarCheckupStatement.EmpoweredMiddlename != null ? _ePGUCarCheckupStatement.EmpoweredMiddlename : " ");
                        else
                            person.Name = null;
                    }
                    // Writes the composed name onto the first selected CarView, the same object
                    // held in CarListBox, so the change outlives this call.
                    cars[0].PersonName = person.Name;
                    // Built even without an empowered person. With all three parts null it yields
                    // two spaces.
                    person.EmpoweredFullName = _ePGUCarCheckupStatement.EmpoweredSurname + " " + (_ePGUCarCheckupStatement.EmpoweredFirstname != null ? _ePGUCarCheckupStatement.EmpoweredFirstname + " " : " ") + (_ePGUCarCheckupStatement.EmpoweredMiddlename != null ? _ePGUCarCheckupStatement.EmpoweredMiddlename : "");
                }
                // The first argument is null. The inspectorate name is AccusativePrintName,
                // falling back to LongPrintName when that is blank or whitespace.
                RegistrationBlankWordManager.PrintStatementExecuteCheckup(
                    null, cars, person, (Current.Inspector.InitialsName),
                    String.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.LongPrintName : Current.Inspectorate.AccusativePrintName
                , ClientOptionManager.TemplatesType);
            }
            else
            {
                _view.ShowMessage("Не выбраны машины", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }


    }
}
