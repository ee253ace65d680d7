/*
 * These members give the car-data view model its registration commands and its printed reports.
 * Each command property creates its MyParentCommand on first read, stores it in a backing field
 * and returns that same instance on later reads. Most operation commands also pass a rights flag
 * from UserHasRights. The print routines share one pattern: they open SelectDateWinForm, whose
 * callbacks write the chosen dates into local variables. After OK they load CarView data, either
 * from the grid's collection or through DAOs, and pass it to the Word or Excel blank managers with
 * the inspector's details and ClientOptionManager.TemplatesType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.SpecialDocument.Views;
using IS.DaldeNia.Core.Data.Enum;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.GISGMP;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
   /// <summary>
    /// ViewModel для операций по регистрации ТС: Регистрация, перерегистрация, внесение измен., выдача дубликатов, разукомплектование, снятие с уч., угон
    /// </summary>
    public partial class CarDataControlViewModel : AbstractOperationDataViewModel<CarView, CarViewDAO, ICarDataControlView>
    {
        #region Commands

        /// <summary>
        /// Command for the per-person operations report. Unlike the operation commands below, it is
        /// built without a UserHasRights argument.
        /// </summary>
        private MyParentCommand PrintCarsWithOperationsByPersonCommand
        {
            get { return _printCarsWithOperationsByPersonCommand ?? (_printCarsWithOperationsByPersonCommand = new MyParentCommand(MyParentCommandType.UsualExecute, PrintCarsWithOperationsByPerson) { Caption = "Печать техники, по которой проводились операции" }); }
        }

        /// <summary>
        /// Command for the register of issued checkup talons, which runs PrintCheckup. Like the one
        /// above, it has no rights argument.
        /// </summary>
        private MyParentCommand PrintCheckupCommand
        {
            get { return _printCheckupCommand ?? (_printCheckupCommand = new MyParentCommand(MyParentCommandType.UsualExecute, PrintCheckup) { Caption = "Печать реестра выданных талонов" }); }
        }
        /// <summary>
        /// Prints the revision act for the grid's current car. It needs Person_Id and Car_Id to
        /// have values, because .Value on an empty nullable throws InvalidOperationException.
        /// </summary>
        void printActRevise()
        {
            var car = (CarView)DataCollection.CurrentItem;
            // If there is no current row, nothing is printed and no message is shown.
            if (car == null)
            {
                return;
            }
            var carOperationDAO = GetDAO<CarOperationDAO>();
            PersonView person = GetDAO<PersonViewDAO>().GetById(car.Person_Id.Value);

            string fio = string.Empty;
            // The name printed on the act depends on the person type. Non-physical persons get the
            // empowered name from CarOperationDAO, and physical persons get the owner name from
            // PhysicalPersonDAO.
            if (!person.IsPhysical)
            {
                fio = carOperationDAO.GetFullEmpoweredName(car.Person_Id.Value);
            }
            else
            {
                fio = GetDAO<PhysicalPersonDAO>().GetOwnerName(car.Person_Id.Value);
            }

            // Takes the last PSM/SVR record that has both a number and a series. If no record
            // qualifies, psmSvr is null and is passed on as null.
            PsmSvr psmSvr = carOperationDAO.GetCarPsmSvr(car.Car_Id.Value).LastOrDefault(e => e.SvrNumber != null && e.SvrSerie != null);
            RegistrationBlankWordManager.PrintActRevise(car, person, fio, psmSvr, Current.Inspectorate.ShortPrintName, Current.Inspector.FullName,
                                                       ClientOptionManager.TemplatesType);
        }
        /// <summary>
        /// Prints the empty revision-act template, which needs only the template type.
        /// </summary>
        void printActReviseEmpty()
        {
            RegistrationBlankWordManager.PrintActReviseTemplate(ClientOptionManager.TemplatesType);
        }

        void PrintCheckup()
        {
            // The start date defaults to null and the end date to now. They change only through
            // the form callbacks set below.
            DateTime? dateTimeFrom = null;
            DateTime? dateTimeTo = DateTime.Now;
            var selectDateWinForm = new SelectDateWinForm();
            // No GetBoolActualyDateMethod is assigned here, so the form's checkbox value is never
            // read for this report.
            selectDateWinForm.IsVisibleChecked = false;
            selectDateWinForm.GetDateFromMethod = () => { dateTimeFrom = selectDateWinForm.DateFrom; };
            selectDateWinForm.GetDateToMethod = () => { dateTimeTo = selectDateWinForm.DateTo; };
            if (selectDateWinForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Loads checkup records by the current person's number for the chosen range. The
                // first argument is null, and _currentPerson.Number must have a value.
                RegistrationBlankExcelManager.PrintIssuedCheckup(
                    GetDAO<CheckupOperationRegisterViewDAO>().GetAllSpecialDocumentByPersonNumber(null, _currentPerson.Number.Value, dateTimeFrom, dateTimeTo),
                    Current.Inspectorate.LongPrintName, dateTimeFrom, dateTimeTo, ClientOptionManager.TemplatesType);
            }
        }

        /// <summary>
        /// Prints the person's car list. Archive mode filters the grid rows by deregistration date.
        /// Otherwise the checkbox picks between reloading the cars registered at the end date and
        /// filtering the grid by CarViewHelper.IsInIntervalTime.
        /// </summary>
        void Print()
        {
            DateTime? dateTimeFrom = null;
            DateTime? dateTimeTo = DateTime.Now;
            bool forAllCarActualyForDAte = false;
            var selectDateWinForm = new SelectDateWinForm();
            selectDateWinForm.GetDateFromMethod = () => { dateTimeFrom = selectDateWinForm.DateFrom; };
            selectDateWinForm.GetDateToMethod = () => { dateTimeTo = selectDateWinForm.DateTo; };
            selectDateWinForm.GetBoolActualyDateMethod = () => { forAllCarActualyForDAte = selectDateWinForm.ForAllCarActualyForDate; };
            // In archive mode the form's checkbox is hidden, so the archive branch below never
            // uses the flag.
            if (IsArchive)
            {
                selectDateWinForm.IsVisibleChecked = false;
            }
            if (selectDateWinForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (IsArchive)
                {
                    RangeListCollectionView filterData = DataCollection.GetForPrint();
                    var resultForPrint = new List<CarView>();
                    foreach (var item in filterData)
                    {
                        // Keeps rows with DeregistrationDate inside [from, to], bounds included. A
                        // null bound does not limit its side. A null DeregistrationDate makes any
                        // lifted comparison false, so such rows are dropped whenever a bound is
                        // set. Example: with the range 1–31 Jan, a car deregistered on 15 Jan is
                        // kept and one deregistered on 1 Feb is skipped.
                        if (dateTimeFrom != null && !(((CarView)(item)).DeregistrationDate >= dateTimeFrom))
                        {
                            continue;
                        }
                        if (dateTimeTo != null && !(((CarView)(item)).DeregistrationDate <= dateTimeTo))
                        {
                            continue;
                        }

                        resultForPrint.Add(item as CarView);
                    }
                    RegistrationBlankWordManager.PrintCarViewInArchive(resultForPrint, _currentPerson, dateTimeFrom, dateTimeTo, Current.Inspector.Post,
                                                                       Current.Inspector.FullName, ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
                    // The archive report is complete, so the registration report below must not
                    // also run.
                    return;
                }

                RangeListCollectionView filteredData;
                List<CarView> resultPrintList = new List<CarView>();
                // With the checkbox on, cars are reloaded from the database rather than taken from
                // the grid, so grid filters do not apply.
                if (forAllCarActualyForDAte)
                {
                    // A separate UnitOfWork is opened for this query. The RangeListCollectionView
                    // is built inside the using block, before that unit is disposed.
                    using (var unitOfWork = new UnitOfWork(false))
                    {
                        var carViewDao = new CarViewDAO(unitOfWork);
                        filteredData = new RangeListCollectionView(carViewDao.GetByPersonNumber(null, Person.Number.Value, dateTimeTo, false, dateTimeFrom));
                    }
                    foreach (CarView car in filteredData)
                    {
                        // Keeps cars still registered at the end date: those never deregistered or
                        // deregistered after it. Example: with an end date of 31 Mar, a car
                        // deregistered on 15 Apr is kept and one deregistered on 10 Mar is
                        // dropped. If dateTimeTo is null, the comparison is false and only cars
                        // with no deregistration date remain.
                        if ((car.DeregistrationDate > dateTimeTo) || car.DeregistrationDate == null)
                        {
                            resultPrintList.Add(car);
                        }
                    }
                }
                else
                {
                    // Without the checkbox, the grid's printable rows are filtered by the helper's
                    // interval test.
                    filteredData = DataCollection.GetForPrint();
                    foreach (var item in filteredData)
                    {
                        if (CarViewHelper.IsInIntervalTime(dateTimeFrom, dateTimeTo, item))
                        {
                            resultPrintList.Add(item as CarView);
                        }
                    }
                }
                RegistrationBlankWordManager.PrintCarViewAtRegistration(resultPrintList, _currentPerson, dateTimeFrom, dateTimeTo, Current.Inspector.Post,
                                                                       Current.Inspector.FullName, ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
            }
        }
        /// <summary>
        /// Builds an Excel report of the person's cars as of a single end date, with each car's
        /// aggregate documents as of that date. The start date is hidden on the form and is not
        /// used for the query.
        /// </summary>
        void PrintRegistredAndRemovedCarByPerson()
        {
            DateTime? dateTimeFrom = null;
            DateTime? dateTimeTo = DateTime.Now;
            bool forAllCarActualyForDAte = false;
            var selectDateWinForm = new SelectDateWinForm();
            selectDateWinForm.IsVisibleChecked = false;
            selectDateWinForm.GetDateToMethod = () => { dateTimeTo = selectDateWinForm.DateTo; };
            selectDateWinForm.GetDateFromMethod = () => { dateTimeFrom = selectDateWinForm.DateFrom; };
            selectDateWinForm.GetBoolActualyDateMethod = () => { forAllCarActualyForDAte = selectDateWinForm.ForAllCarActualyForDate; };
            selectDateWinForm.HideDateFrom();
            if (IsArchive)
            {
                selectDateWinForm.IsVisibleChecked = false;
            }
            if (selectDateWinForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The user can clear the end date on the form, so an empty date is rejected by
                // throwing before any data is loaded.
                if (dateTimeTo == null)
                {
                    throw new Exception("Укажите конечную дату в поиске");
                }
                var resultPrintList = new Dictionary<CarView, List<SpecialDocumentAggregateView>>();
                // Loads the person's cars as of dateTimeTo, with no lower bound on the date.
                var listCar = GetDAO<CarViewDAO>()
                    .GetByPersonNumber(null, Person.Number.Value, dateTimeTo, false, null);

                var sdDao = GetDAO<SpecialDocumentDAO>();
                foreach (var itemCar in listCar)
                {
                    // Aggregates are fetched one car at a time, one query per car. Dictionary.Add
                    // throws ArgumentException if the list holds the same key twice.
                    var listAggre = sdDao.GetSpecialDocumentAggregatesByCarId(itemCar.Car_Id.Value, dateTimeTo.Value);
                    resultPrintList.Add(itemCar, listAggre);
                }


                // The start-date argument is passed as null because this report covers a single
                // date.
                RegistrationBlankExcelManager.PrintRegistredAndDeregistCarByPerson(resultPrintList, _currentPerson,
                                    Current.Inspector.Post, Current.Inspector.FullName, dateTimeTo.Value, null, ClientOptionManager.TemplatesType);
            }
        }

        /// <summary>
        /// Builds an Excel report of cars that had operations in a date range, grouped by car.
        /// </summary>
        void PrintCarsWithOperationsByPerson()
        {
            DateTime? dateTimeFrom = null;
            DateTime? dateTimeTo = DateTime.Now;
            bool forAllCarActualyForDAte = false;
            var selectDateWinForm = new SelectDateWinForm();
            selectDateWinForm.IsVisibleChecked = false;
            selectDateWinForm.GetDateFromMethod = () => { dateTimeFrom = selectDateWinForm.DateFrom; };
            selectDateWinForm.GetDateToMethod = () => { dateTimeTo = selectDateWinForm.DateTo; };
            // The start date is preset to DateHelper.GetStartMonth(DateTime.Now) before the form
            // opens.
            selectDateWinForm.DateFrom = DateHelper.GetStartMonth(DateTime.Now);
            selectDateWinForm.GetBoolActualyDateMethod = () => { forAllCarActualyForDAte = selectDateWinForm.ForAllCarActualyForDate; };
            if (IsArchive)
            {
                selectDateWinForm.IsVisibleChecked = false;
            }
            if (selectDateWinForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Both bounds are required here, so either empty date throws before the query
                // runs.
                if (dateTimeFrom == null)
                {
                    throw new Exception("Укажите начальную дату в поиске");
                }
                if (dateTimeTo == null)
                {
                    throw new Exception("Укажите конечную дату в поиске");
                }
                var resultPrintList = new List<CarView>();

                var operationTypeDao = GetDAO<OperationTypeDAO>();
                var inspectorateDao = GetDAO<InspectorateDAO>();
                var specDocumentDao = GetDAO<CarOperationDAO>();

                // Returns one row per car and operation, so the same car can appear several times.
                var carsOperation = GetDAO<CarViewDAO>().GetCarsWithOperations(Person.Number, dateTimeFrom, dateTimeTo);

                // Grouping by Car_Id gives each car one list. Example: rows with Car_Id 5, 5, 7
                // become {5: two rows, 7: one row}. A null Car_Id would become a null dictionary
                // key, and ToDictionary throws ArgumentNullException on that.
                RegistrationBlankExcelManager.PrintOperationCarByPerson(carsOperation.GroupBy(x => x.Car_Id).ToDictionary(x => x.Key, x => x.ToList()),
                                    _currentPerson,
                                    Current.Inspector.Post, Current.Inspector.FullName, dateTimeTo.Value, dateTimeFrom, ClientOptionManager.TemplatesType);
            }
        }
        /// <summary>
        /// Регистрация
        /// </summary>
        private MyParentCommand CarRegistrationOperationCommand
        {
            // The third argument, UserHasRights("IN"), is the rights flag for the command. The
            // same flag is used by every operation command below except stealing.
            get { return _carRegistrationOperationCommand ?? (_carRegistrationOperationCommand = new MyParentCommand(MyParentCommandType.UsualExecute, CarRegistrationOperation, UserHasRights("IN")) { Caption = "Регистрация самоходной машины" }); }
        }

        private MyParentCommand IssueTransitCommand
        {
            // Transit-sign command. It runs IssueTransit, which checks guard control but not
            // stealing or violations.
            get { return _issueTransitCommand ?? (_issueTransitCommand = new MyParentCommand(MyParentCommandType.UsualExecute, IssueTransit, UserHasRights("IN")) { Caption = "Выдача знака \"Транзит\"" }); }
        }

        /// <summary>
        /// Внесение изменений в рег. данные(с/без выдачи документов на агрегат)
        /// </summary>
        private MyParentCommand CarChangeOperationCommand
        {
            // Command for changing registration data.
            get { return _carChangeOperationCommand ?? (_carChangeOperationCommand = new MyParentCommand(MyParentCommandType.UsualExecute, CarChangeOperation, UserHasRights("IN")) { Caption = "Внесение изменений в регистрационные данные (с/без выдачи документов на агрегат)" }); }
        }

        /// <summary>
        /// Выдача дубликатов регистрационных документов
        /// </summary>
        private MyParentCommand CarDuplicateOperationCommand
        {
            // Command for issuing duplicate registration documents.
            get { return _carDuplicateOperationCommand ?? (_carDuplicateOperationCommand = new MyParentCommand(MyParentCommandType.UsualExecute,
                                                                                                               CarDuplicateOperation, UserHasRights("IN")) {Caption = "Выдача дубликатов регистрационных документов"}); }
        }

        /// <summary>
        /// Снятие номерных агрегатов без отметок в ПСМ (разукомплектование)
        /// </summary>
        private MyParentCommand CarAggregateOperationCommand
        {
            // Command for removing numbered aggregates (disassembly).
            get { return _carAggregateOperationCommand ?? (_carAggregateOperationCommand = new MyParentCommand(MyParentCommandType.UsualExecute, 
                                                                CarAggregateOperation, UserHasRights("IN")) { Caption = "Снятие номерных агрегатов без отметок в ПСМ (разукомплектование)" }); }
        }

        /// <summary>
        /// Снятие с учёта самоходной машины
        /// </summary>
        private MyParentCommand CarDeregistrationOperationCommand
        {
            // Command for deregistering the machine.
            get { return _carDeregistrationOperationCommand ?? (_carDeregistrationOperationCommand = new MyParentCommand(MyParentCommandType.UsualExecute,
                                                    CarDeregistrationOperation, UserHasRights("IN")) { Caption = "Снятие с учёта самоходной машины" }); }
        }

        /// <summary>
        /// Снятие с учёта самоходной машины в связи с угоном
        /// </summary>
        private MyParentCommand StolenCarDeregistrationOperationCommand
        {
            // Command for deregistering a machine because it was stolen.
            get { return _stolenCarDeregistrationOperationCommand ?? (_stolenCarDeregistrationOperationCommand = new MyParentCommand(MyParentCommandType.UsualExecute,
                                                 StolenCarDeregistrationOperation,  UserHasRights("IN")) { Caption = "Снятие с учёта самоходной машины в связи с угоном" }); }
        }

        /// <summary>
        /// Помещает машину в угон
        /// </summary>
        private MyParentCommand StealingCommand
        {
            // Unlike the other operation commands, the rights here are checked with the generic
            // UserHasRights for the Core.Data.Stealing type.
            get { return _stealingCommand ?? (_stealingCommand = new MyParentCommand(MyParentCommandType.UsualExecute, Stealing, UserHasRights<Core.Data.Stealing>("IN")) { Caption = "Добавить в угон" }); }
        }

        /// <summary>
        /// Операция перерегистрации
        /// </summary>
        private MyParentCommand ReregistrationCommand
        {
            // Reregistration command.
            get { return _reregistrationCommand ?? (_reregistrationCommand = new MyParentCommand(MyParentCommandType.UsualExecute, ReregistrationOperation, UserHasRights("IN")) { Caption = "Перерегистрация" }); }
        }

        /// <summary>
        /// Операция снятия с лизинга
        /// </summary>
        private MyParentCommand CarChangeLeasingOperationCommand
        {
            // Command for removal from leasing with reregistration.
            get { return _carChangeLeasingOperationCommand ?? (_carChangeLeasingOperationCommand = new MyParentCommand(MyParentCommandType.UsualExecute, CarChangeLeasingOperation, UserHasRights("IN")) { Caption = "Снятие с лизинга с перерегистрацией ТС" }); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Проверка машины - в угоне или нет
        /// </summary>
        private bool CheckStealing()
        {
            // Returns true to allow the operation. Otherwise it warns the user and returns false.
            // SelectedItem must not be null here.
            if (SelectedItem.IsInStealing == false)
            {
                return true;
            }
            _view.ShowMessage("Машина в угоне!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            return false;
        }

        /// <summary>
        /// Проверка возможности выполнения операций
        /// </summary>
        private bool CanExecuteOperation()
        {
            // Allowed only when guard control does not block the person and the stealing and
            // violation checks both pass. Because && short-circuits, a guard-control block skips
            // the later checks, and CheckStealing's message appears only when guard control
            // passes.
            return !CheckGuardControlByPerson(_person_Id.Value) && CheckStealing() && CheckPersonViolations();
        }

        /// <summary>
        /// Opens the transit form for the selected car. Without a selection it does nothing.
        /// </summary>
        private void IssueTransit()
        {
            if (SelectedItem != null)
            {
                // A true result from the guard-control check cancels the action. It is checked
                // against _person_Id, not the selected car's Person_Id.
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }

                // The form opens in update mode with the selected car and its Person_Id.
                _view.TransitEditForm.Execute(ExecuteType.Update, null, null, SelectedItem.Person_Id, SelectedItem);
            }
        }

        #endregion
    }
}
