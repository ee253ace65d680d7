/*
 * Prints the filled group declaration for the ticked cars, choosing a layout from the region's
 * print-form settings. The Belgorod and YANAO layouts load the first car's owner through
 * GeneralPersonBLL. Otherwise CarDataControlPrinter handles both EPGU and database data, named for
 * the region's zero inspectorate. PrintDeclaration2 is a second variant: it also loads a
 * PersonView for each selected car that has an owner, then sets the first car's owner to the
 * current person before delegating. Both generic paths pass showError to the printer as a
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using IS.DaldeNia.BLL.NSI;
using IS.DaldeNia.BLL.Registration.Checkup;
using IS.DaldeNia.Core.Configuration.Checkup;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Infrastructure;

namespace IS.DaldeNia.UI.Registration.ViewModels.Checkup
{
    public partial class PrintDeclarartionOnMoreCarViewModel
    {
        #region PrintDeclarationCommand

        public virtual ICommand PrintDeclarationCommand
        {
            get
            {
                return new RelayCommand(
                    PrintDeclaration);
            }
        }

        public void PrintDeclaration()
        {
            var cars = new List<CarView>();
            if (CarListBox != null)
            {
                foreach (var urc in CarListBox.Where(x => x.IsSelected))
                {
                    cars.Add(urc.Car);
                }
            }

            // Settings come from the current region code. Belgorod is checked first, so it wins if
            // both regional flags are on.
            BaseCheckupPrintFormDisplaySettings settings = new CheckupPrintFromSettingsFactory(Current.RegionCode).GetPrintDisplayFormSettings();

            // The regional branches read cars[0], so they print nothing unless at least one car
            // is selected (else the message says so, as in the generic layout) and it has an owner.
            if (settings.PrintCheckupMoreCarOperationCommandBelgorod.IsUsed)
            {
                if (cars.Count == 0) { showError(); return; }
                if (!cars[0].Person_Id.HasValue) return;
                GeneralPersonBLL personBLL = new GeneralPersonBLL(Current.UserRights, _context);
                // The first argument is false. The inspectorate name falls back to ShortPrintName
                // here, not LongPrintName.
                CarDataControlPrinter.PrintCheckupMoreCarBelgorod(false, cars, personBLL.GetPersonView(cars[0].Person_Id.Value), String.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.ShortPrintName : Current.Inspectorate.AccusativePrintName, ClientOptionManager.TemplatesType);
                
            }
            else if (settings.PrintCheckupMoreCarOperationCommandYANAO.IsUsed)
            {
                if (cars.Count == 0) { showError(); return; }
                if (!cars[0].Person_Id.HasValue) return;
                GeneralPersonBLL personBLL = new GeneralPersonBLL(Current.UserRights, _context);
                // Operation views are fetched for every selected car and go to the YANAO printer
                // with the current inspector.
                List<CheckupOperationView> opView = new CheckupOperationViewBLL(Current.UserRights, _context).GetListOperationViewForPrint(cars);
                CheckupPrintYNAOManagerBLL.PrintCheckupMoreCarYANAO(cars, personBLL.GetPersonView(cars[0].Person_Id.Value), opView, Current.Inspector, ClientOptionManager.TemplatesType);
            }
            else
            {
                // Names the region's zero inspectorate rather than Current.Inspectorate, using
                // AccusativePrintName or else Name. An empty car list is passed on as is, together
                // with showError.
                Platform.Core.Data.Inspectorate inspectorate = GetDAO<Platform.DAL.Common.InspectorateDAO>().GetZeroInspectorate(Current.RegionCode);
                CarDataControlPrinter.PrintDeclarationOnMoreCar(_fromEPGU, cars, new UnitOfWork(false), showError, ClientOptionManager.TemplatesType, _ePGUCarCheckupStatement,
                    _ePGUCheckupCarList, Current.Inspector.InitialsName,
                    String.IsNullOrWhiteSpace(inspectorate.AccusativePrintName) ? inspectorate.Name : inspectorate.AccusativePrintName);
            }
        }

        #endregion

        #region PrintDeclaration2Command

        public virtual ICommand PrintDeclaration2Command
        {
            get
            {
                return new RelayCommand(
                    PrintDeclaration2);
            }
        }

        public void PrintDeclaration2()
        {
            var cars = new List<CarView>();
            var persons = new List<PersonView>();
            if (CarListBox != null)
            {
                // Owners are read through their own UnitOfWork. Cars without Person_Id add
                // nothing, so persons can be shorter than cars and its indexes need not match,
                // while a shared owner is added once per car.
                PersonViewBLL personViewBLL = new PersonViewBLL(Current.UserRights, new UnitOfWork(false));
                foreach (var urc in CarListBox.Where(x => x.IsSelected))
                {
                    cars.Add(urc.Car);
                    if (urc.Car.Person_Id.HasValue)
                    {
                        persons.Add(personViewBLL.GetById(urc.Car.Person_Id.Value));
                    }
                }
            }

            // Runs after the owners were collected, so persons still holds the first car's stored
            // owner while cars[0] now carries _currentPerson. This also alters the CarView held in
            // CarListBox.
            if (cars.Count > 0) { cars[0].Person_Id = _currentPerson; }

            // The inspectorate name is AccusativePrintName or else LongPrintName, and the
            // RemoveCommas option is passed through.
            CarDataControlPrinter.PrintDeclarationOnMoreCar2(_fromEPGU,
                cars, persons, new UnitOfWork(false), showError, ClientOptionManager.TemplatesType, _ePGUCarCheckupStatement,
                    _ePGUCheckupCarList, Current.Inspector.InitialsName,
                    String.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.LongPrintName : Current.Inspectorate.AccusativePrintName, ClientOptionManager.RemoveCommas);
        }
        #endregion
    }
}
