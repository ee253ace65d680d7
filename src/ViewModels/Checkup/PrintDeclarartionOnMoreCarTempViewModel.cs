/*
 * Lets the user tick several temporarily registered cars of one person and print group checkup
 * declarations for them. The constructor reads the cars and the person id from the properties
 * array the form is opened with, and wraps each car in an unticked list item. Each print method
 * gathers the ticked cars in list order and shows a message instead of printing when none is
 * ticked. The commands hand that list to different printers: a region-configured or generic
 * declaration, a variant with the inspectorate name, a form filled with checkup and payment data
 * per car, or an empty template chosen by the person's kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.BLL.NSI;
using IS.DaldeNia.Core.Configuration.Checkup;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Infrastructure;

namespace IS.DaldeNia.UI.Registration.ViewModels.Checkup
{
    public class PrintDeclarartionOnMoreCarTempViewModel : AbstractEditViewModel<Core.Data.CheckupTempRegistrationCarOperation, DAL.Registration.CheckupTempRegistrationCarOperationDAO, IEditView>
    {
        /// <summary>
        /// Id of the person whose cars are listed, read from properties[1]. It is used by the empty
        /// template and the filled group form.
        /// </summary>
        protected long? _person_Id;

        /// <summary>
        /// Expects properties[1] to be a long? person id and properties[2] to be a
        /// List&lt;TempRegistrationView&gt; or null. For example, a list of three cars gives three
        /// unticked items.
        /// </summary>
        public PrintDeclarartionOnMoreCarTempViewModel(IEditView view, object[] properties)
        {
            _view = view;

            // With no car list, CarListBox stays null. Each print method then finds no ticked cars
            // and shows the message.
            if (properties[2] != null)
            {
                List<TempRegistrationView> tempRegList = (List<TempRegistrationView>)properties[2];

                CarListBox = new List<CarListBoxItemTemp>();

                foreach (var item in tempRegList)
                {
                    CarListBox.Add(new CarListBoxItemTemp(item, false));
                }
            }

            _person_Id = (long?)properties[1];
        }

        /// <summary>
        /// One item per car passed in, in the same order. That order is also the order in which
        /// ticked cars reach the printers.
        /// </summary>
        public List<CarListBoxItemTemp> CarListBox { get; set; }
        
        private bool _checkAll;
        /// <summary>
        /// Setting true ticks every car and false unticks every car. The flag is stored even when
        /// there is no list.
        /// </summary>
        public bool CheckAll
        {
            get { return _checkAll; }
            set
            {
                if (CarListBox != null)
                {
                    foreach (var item in CarListBox)
                    {
                        // Items that already have the wanted state are left alone.
                        if (item.IsSelected != value)
                        {
                            item.IsSelected = value;
                        }
                    }

                    // Raised once after all items are changed, so the bound list redraws with the
                    // new tick marks.
                    OnPropertyChanged(() => CarListBox);
                }

                _checkAll = value;
                OnPropertyChanged(() => CheckAll);
            }
        }

        /// <summary>
        /// Prints one declaration for all ticked cars. The region's print settings choose between
        /// the YANAO printer and the generic one.
        /// </summary>
        public void PrintDeclaration()
        {
            List<TempRegistrationView> items = new List<TempRegistrationView>();

            if (CarListBox != null)
            {
                foreach (var item in CarListBox.Where(x => x.IsSelected))
                {
                    items.Add(item.Car);
                }
            }
            if (items.Count > 0)
            {
                // Settings are looked up by the current region code each time a print runs.
                var operConfigs = new CheckupPrintFromSettingsFactory(Platform.DAL.Common.Current.RegionCode).GetPrintDisplayFormSettings();

                if (operConfigs.PrintCheckupMoreCarOperationCommandYANAO.IsUsed)
                {
                    // The YANAO printer also needs the owner's person view, taken from the
                    // Person_Id of the first ticked car.
                    BLL.NSI.GeneralPersonBLL generalPersonBLL = new BLL.NSI.GeneralPersonBLL(Platform.DAL.Common.Current.UserRights, _context);

                    CheckupPrintYNAOManagerBLL.PrintCheckupTempRegistrationMoreCarYANAO(
                        items,
                        generalPersonBLL.GetPersonView((long)items[0].Person_Id),
                        Platform.DAL.Common.Current.Inspector,
                        Common.ClientOptionManager.TemplatesType);
                }
                else
                {
                    CarDataControlPrinter.PrintDeclarationOnMoreCar(items, new DAL.Common.UnitOfWork(false), Common.ClientOptionManager.TemplatesType);
                }
            }
            else
            {
                _view.ShowMessage("Не выбраны машины", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Like PrintDeclaration but always uses the second generic template. It also passes the
        /// inspectorate name and the comma option.
        /// </summary>
        public void PrintDeclaration2()
        {
            List<TempRegistrationView> items = new List<TempRegistrationView>();

            if (CarListBox != null)
            {
                foreach (var item in CarListBox.Where(x => x.IsSelected))
                {
                    items.Add(item.Car);
                }
            }
            if (items.Count > 0)
            {
                // The inspectorate name used is AccusativePrintName. When that is null or
                // whitespace, LongPrintName is used instead.
                CarDataControlPrinter.PrintDeclarationOnMoreCar2(
                    items,
                    new DAL.Common.UnitOfWork(false), (string.IsNullOrWhiteSpace(Platform.DAL.Common.Current.Inspectorate.AccusativePrintName) ? Platform.DAL.Common.Current.Inspectorate.LongPrintName : Platform.DAL.Common.Current.Inspectorate.AccusativePrintName),
                    ClientOptionManager.RemoveCommas, Common.ClientOptionManager.TemplatesType);
            }
            else
            {
                _view.ShowMessage("Не выбраны машины", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Prints a blank group-car form without filling any car data. A PhysicalPerson gets the
        /// template for physical persons, and any other person kind gets the legal-entity template.
        /// </summary>
        public void PrintDeclarationInspectionCheckupPersonGroupCar3Empty()
        {
            PersonDAO personDAO = GetDAO<PersonDAO>();

            IS.DaldeNia.UI.Common.Helpers.WordHelper.PrintEmptyTemplate((personDAO.GetById(Convert.ToInt64(_person_Id)) is Core.Data.PhysicalPerson) ?
                @"Бланки\Заявление на проведение ТО для физ. лиц на группу машин.dot" :
                @"Бланки\Заявление на проведение ТО для юр. лиц на группу машин.dot", null);


        }

        /// <summary>
        /// Prints the group-car form with data from each ticked car's checkup operation and the
        /// payment documents linked to it.
        /// </summary>
        public void PrintDeclarationInspectionCheckupPersonGroupCar3()
        {
            List<TempRegistrationView> items = new List<TempRegistrationView>();

            if (CarListBox != null)
            {
                foreach (var item in CarListBox.Where(x => x.IsSelected))
                {
                    items.Add(item.Car);
                }
            }
            if (items.Count > 0)
            {
                CheckupTempRegistrationCarOperation CheckupTempRegistrationCarOperation;
                List<string> checkupIds = new List<string>();
                List<string> documentIds = new List<string>();
                List<Platform.Core.Data.PaymentDocument> lsPaymentDocument = new List<Platform.Core.Data.PaymentDocument>();

                // Every ticked car adds exactly one entry to checkupIds and one to documentIds, so
                // both lists stay aligned by index with items.
                foreach (var car in items)
                {
                    CheckupTempRegistrationCarOperation = null;
                    try
                    {
                        CheckupTempRegistrationCarOperation = GetDAO<CheckupTempRegistrationCarOperationDAO>().GetById(Convert.ToInt64(car.CheckupTempRegistration_Id));//выбираем инф-ию о ТО
                    }
                    catch (Exception e)
                    {
                        // A failed lookup for any car stops the whole print, and nothing is
                        // printed.
                        throw new Exception("Произошла ошибка при печати заявления ТО др. инсп. на группу машин: ", e);
                    }

                    // A missing operation or serial number is recorded as an empty string, which
                    // keeps the lists aligned.
                    checkupIds.Add(CheckupTempRegistrationCarOperation?.CheckupSerieNumber ?? string.Empty);
                    documentIds.Add(CheckupTempRegistrationCarOperation?.ActCheckupSerieNumber ?? string.Empty);

                    if (CheckupTempRegistrationCarOperation?.PaidAction != null && CheckupTempRegistrationCarOperation.PaidAction.Count > 0)
                    {
                        // Only the Operation_Id of the first paid action is used to find payment
                        // documents.
                        foreach (Platform.Core.Data.PaymentDocument document in GetDAO<PaymentDocumentDAO>().GetOnOperation(Convert.ToInt64(CheckupTempRegistrationCarOperation.PaidAction.ElementAt(0).Operation_Id)))
                        {
                            // A document shared by several cars is kept once, matched by Id, so
                            // the form lists each payment only once.
                            if (!lsPaymentDocument.Exists(x => x.Id == document.Id))
                                lsPaymentDocument.Add(document);
                        }
                    }
                }

                var person = GetDAO<PersonDAO>().GetById(Convert.ToInt64(_person_Id));
              
                    IS.DaldeNia.UI.NSI.Print.Checkup.PrintDeclarationInspectionCheckupPersonGroupCarOther(
                        items,
                        checkupIds,
                        person,
                        lsPaymentDocument,
                        documentIds,
                        new IdentityDocumentTypeBLL(Platform.DAL.Common.Current.UserRights, _context).GetAll(),
                        Platform.DAL.Common.Current.Inspectorate,
                        Platform.DAL.Common.Current.Inspector,
                        ClientOptionManager.RemoveCommas);
                
            }
            else
            {
                _view.ShowMessage("Не выбраны машины", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        public virtual ICommand PrintDeclarationCommand
        {
            get
            {
                // Each read of a command property builds a new RelayCommand around the matching
                // print method.
                return new RelayCommand(PrintDeclaration);
            }
        }

        public virtual ICommand PrintDeclaration2Command
        {
            get
            {
                return new RelayCommand(PrintDeclaration2);
            }
        }

        public virtual ICommand PrintDeclarationInspectionCheckupPersonGroupCar3Command
        {
            get
            {
                return new RelayCommand(PrintDeclarationInspectionCheckupPersonGroupCar3);
            }
        }

        public virtual ICommand PrintDeclarationInspectionCheckupPersonGroupCar3EmptyCommand
        {
            get
            {
                return new RelayCommand(PrintDeclarationInspectionCheckupPersonGroupCar3Empty);
            }
        }


        public override ICommand CancelCommand
        {
            get
            {
                // Closing passes null as the result, so the caller gets no item back.
                return new RelayCommand(() =>
                {
                    RaiseExecutionFinishedEvent(null);
                });
            }
        }
    }
}
