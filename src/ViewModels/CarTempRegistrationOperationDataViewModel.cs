/*
 * Shows one person's temporarily registered vehicles, with a nested view model that lists the
 * checkup operations of the selected vehicle. The outer model loads rows by person number and
 * archive flag. It recounts the person's summary figures through the get/set delegates, copies the
 * rows into the inner model's CarListBox, and passes the selected row to it through
 * TempRegistrationId, CurrentPersonId and TempCarView. The inner model rebuilds its toolbar and
 * reloads checkups when the selection changes. After creating, editing or deleting a checkup it
 * reloads the outer list through RefreshParent or by calling the outer RefreshCollection. The
 * inner model must be built before the first RefreshCollection, because refreshing calls into it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using IS.DaldeNia.BLL.NSI;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.NSI;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.Core.Configuration.Checkup;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Infrastructure;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.SpecialDocument.Helpers;
using IS.DaldeNia.Platform.Common;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// View-модель операций временного учета машин.
    /// </summary>
    public partial class CarTempRegistrationOperationDataViewModel : AbstractOperationDataViewModel<TempRegistrationView,
                                                                                            TempRegistrationOperation,
                                                                                            TempRegistrationViewDAO,
                                                                                            ITempRegistrationOperationDataView>
    {
        /// <summary>
        /// Supplies the summary object whose counters this view model rewrites. Callers read it,
        /// change it and pass it back through SetPersonViewSummury, so both delegates must refer to
        /// the same summary owner.
        /// </summary>
        public delegate PersonSummuryView GetPersonViewSummury();

        /// <summary>
        /// Receives the changed summary after every recount or adjustment; the view model keeps no
        /// copy of its own between calls.
        /// </summary>
        public delegate void SetPersonViewSummury(PersonSummuryView item);

        #region Конструктор

        private PersonView _currentPerson;
        /// <summary>
        /// Read delegate captured from the constructor; used by Edit, RefreshCollection and
        /// RefreshCollectionById before each change to the counters.
        /// </summary>
        private GetPersonViewSummury _getPersonViewSummury;
        /// <summary>
        /// False shows active registrations, true shows the archive. It decides which operation
        /// commands are visible and whether the summary counters are recomputed after a load.
        /// </summary>
        private bool _isArchive;
        /// <summary>
        /// Captured once from the constructor's person and used for every list load. Assigning
        /// CurrentPerson later does not change which rows are loaded.
        /// </summary>
        private long _personNumber;
        /// <summary>
        /// Write delegate paired with _getPersonViewSummury; it is called only after a counter has
        /// been changed or recomputed.
        /// </summary>
        private SetPersonViewSummury _setPersonViewSummury;
        /// <summary>
        /// Menu group for the register, deregister and re-register commands; it is placed on the
        /// toolbar only in editing mode.
        /// </summary>
        private MyGroupCommand OperationGroupCommand;
        /// <summary>
        /// The command fields below are created once on first access and then reused, so
        /// ChangeToolbarVisibility toggles the same instances that sit in the toolbar.
        /// </summary>
        private MyParentCommand _tempDeregistrationCommand;
        private MyParentCommand _tempRegistrationCommand;
        private MyParentCommand _tempReRegistrationCommand;
        private MyParentCommand _tempRegistrationPrintActReviseCommand;
        private MyParentCommand _tempRegistrationPrintActReviseEmptyCommand;
        /// <summary>
        /// Print menu group; CreateToolBar places it on the toolbar in both editing and read-only
        /// modes.
        /// </summary>
        protected MyGroupCommand CheckupPrintGroupCommand;

        /// Конструктор
        public CarTempRegistrationOperationDataViewModel(ITempRegistrationOperationDataView view, 
            PersonView currentPerson, SetPersonViewSummury setPersonViewSummury, GetPersonViewSummury getPersonViewSummury)
            : base(view, currentPerson)
        {
            // The operations group has an empty caption, so only its icons identify it on the
            // toolbar.
            OperationGroupCommand = new MyGroupCommand
            {
                Caption = "",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_gear_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_gear_16.png")
            };

            CheckupPrintGroupCommand = new MyGroupCommand
            {
                Caption = "Печать",
                LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png")
            };
            _setPersonViewSummury = setPersonViewSummury;
            _getPersonViewSummury = getPersonViewSummury;
            _isArchive = false;
            // Precondition: currentPerson must not be null and must have a Number. Otherwise this
            // line throws NullReferenceException or InvalidOperationException.
            _personNumber = currentPerson.Number.Value;
            // Rows are kept ordered by GRZNumber, ascending.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName(x => x.GRZNumber),
                                                                    ListSortDirection.Ascending));
            // The inner model is created before CurrentPerson is set and before RefreshCollection
            // runs. RefreshCollection calls SetCarListBox on it, and the selection handler writes
            // into it, so without it both would throw NullReferenceException.
            CheckupTempRegistrationCarOperationDataModel = new CheckupTempRegistrationCarOperationDataViewModel(_view, currentPerson, this);
            // When the inner model raises RefreshParent after a checkup operation, the vehicle
            // list reloads and keeps the currently selected row selected.
            CheckupTempRegistrationCarOperationDataModel.RefreshParent += () => RefreshCollection(SelectedItem);
            // Must come before RefreshCollection, which does nothing while _currentPerson is null;
            // the setter also fills the inherited _person_Id used by the guard checks.
            CurrentPerson = currentPerson;
            RefreshCollection();
            CheckupTempRegistrationCarOperationDataModel.SetCarListBox(DataCollection);
        }

        /// <summary>
        /// Nested checkup view model bound to the selected vehicle; only this class assigns it.
        /// </summary>
        public CheckupTempRegistrationCarOperationDataViewModel CheckupTempRegistrationCarOperationDataModel { get; private set; }

        /// <summary>
        /// Свойство записанного лица.
        /// </summary>
        public PersonView CurrentPerson
        {
            get { return _currentPerson; }
            set
            {
                // A null value is stored as is but leaves the previous _person_Id untouched.
                _currentPerson = value;

                if (_currentPerson != null)
                {
                    // Keeps the inherited _person_Id in step with the person; Edit, Deregistration
                    // and TempReRegistration pass its value to CheckGuardControlByPerson.
                    _person_Id = _currentPerson.Id;
                }
            }
        }

        /// <summary>
        /// Свойство отображения в архиве.
        /// </summary>
        public bool IsArchive
        {
            get { return _isArchive; }
            set
            {
                // The flag is stored first because both calls below read it. The toolbar then
                // switches its command set, and the reload fetches archive or active rows. In
                // archive mode the reload skips the summary recount.
                _isArchive = value;
                
                ChangeToolbarVisibility();
                RefreshCollection();
            }
        }

        /// Данные для показа формы регистрации.
        protected override object[] EditFormProperties
        {
            get
            {
                // Arguments handed to the edit form when re-registering: the current person
                // followed by false and null, in that order.
                return new object[]
                    {
                        CurrentPerson,
                        false,
                        null
                    };
            }
        }

        #endregion

        #region Команды

        /// Команда "Снятие с учета"
        private MyParentCommand TempDeregistrationCommand
        {
            get
            {
                // Created lazily and cached in its field. Its availability depends on
                // UserHasRights("IN"), evaluated once, when the command is first created.
                return _tempDeregistrationCommand ??
                       (_tempDeregistrationCommand = new MyParentCommand(MyParentCommandType.Add,
                                                                      () => Deregistration(),
                                                                      UserHasRights("IN"))
                                                         {Caption = "Снятие с учёта"});
            }
        }

        /// Команда "Перерегистрация временного учета"
        private MyParentCommand TempReRegistrationCommand
        {
            get
            {
                // Cached the same way as the deregistration command. It is visible only in archive
                // mode, where it clones an archived registration into a new one.
                return _tempReRegistrationCommand ??
                       (_tempReRegistrationCommand = new MyParentCommand(MyParentCommandType.Add,
                                                                      () => TempReRegistration(),
                                                                      UserHasRights("IN"))
                                                         {Caption = "Перерегистрация временного учета"});
            }
        }

        /// Команда "Печать акт сверки номерных агрегатов"
        private MyParentCommand TempRegistrationPrintActReviseCommand
        {
            get
            {
                // Unlike the operation commands, this print command is built without a rights
                // argument.
                return _tempRegistrationPrintActReviseCommand ??
                       (_tempRegistrationPrintActReviseCommand = new MyParentCommand(MyParentCommandType.Add,
                                                                                () => tempRegistrationPrintActRevise())
                                                                 { Caption = "Печать акт сверки номерных агрегатов" });
            }
        }

        /// Команда "Печать акт сверки номерных агрегатов (шаблон)"
        private MyParentCommand TempRegistrationPrintActReviseEmptyCommand
        {
            get
            {
                // Prints the blank revise-act template; it does not depend on any selected row.
                return _tempRegistrationPrintActReviseEmptyCommand ??
                       (_tempRegistrationPrintActReviseEmptyCommand = new MyParentCommand(MyParentCommandType.Add,
                                                                                () => tempRegistrationPrintActReviseEmpty())
                                                                        { Caption = "Печать акт сверки номерных агрегатов (шаблон)" });
            }
        }

        /// Печать акт сверки номерных агрегатов
        private void tempRegistrationPrintActRevise()
        {
            // Reads the view's current item rather than SelectedItem and quietly does nothing when
            // no vehicle row is current.
            var carView = DataCollection.CurrentItem as TempRegistrationView;
            if (carView == null)
            {
                return;
            }
            var tempRegistrationOperationDAO = GetDAO<TempRegistrationOperationDAO>();
            // Person_Id must have a value here; a row without one makes .Value throw
            // InvalidOperationException.
            var personView = GetDAO<PersonViewDAO>().GetById(carView.Person_Id.Value);
            // Имя, фамилия владельца номерного агрегата
            var ownerName = String.Empty;
            // The owner name comes from the physical-person DAO for physical persons. For anyone
            // else it is the juridical person's FullEmpoweredName.
            if (personView.IsPhysical)
            {
                ownerName = GetDAO<PhysicalPersonDAO>().GetOwnerName(carView.Person_Id.Value);
            }
            else
            {
                ownerName = GetDAO<JuridicalPersonDAO>().GetById(carView.Person_Id.Value).FullEmpoweredName;
            }

            // Получаем шаблон
            RegistrationBlankWordManager.tempRegistrationPrintActRevise(carView, personView, ownerName,
                                                                     Current.Inspectorate.ShortPrintName,
                                                                     Current.Inspector.FullName,
                                                                     ClientOptionManager.TemplatesType);
        }

        private void tempRegistrationPrintActReviseEmpty()
        {
            // Only the template type is needed, so this works with an empty list.
            RegistrationBlankWordManager.PrintActReviseTemplate(ClientOptionManager.TemplatesType);
        }

        /// Переопределяем метод пересоздания меню в зависимости от архивности
        protected override void ChangeToolbarVisibility()
        {
            // Archive mode hides registration and deregistration and shows only re-registration;
            // active mode does the reverse. Example: IsArchive = true gives visible = false,
            // false, true for the three commands.
            TempRegistrationCommand.IsVisible = !_isArchive;
            TempDeregistrationCommand.IsVisible = !_isArchive;
            TempReRegistrationCommand.IsVisible = _isArchive;

            // The inner model is assigned only in the constructor, so this check covers any call
            // that happens before that assignment.
            if (CheckupTempRegistrationCarOperationDataModel != null)
            {
                // Archived vehicles get a read-only checkup panel. The inner IsEditing setter
                // rebuilds that panel's toolbar when the value changes.
                CheckupTempRegistrationCarOperationDataModel.IsEditing = !IsArchive;
            }

            // Notifies listeners so the changed visibility reaches the displayed toolbar.
            OnToolbarCreated();
        }

        /// Создание панели с кнопками
        protected override void CreateToolBar()
        {
            // Replaces all bars with a single new bar on every call.
            var bar1 = new BarModel();
            Bars.Clear();
            Bars.Add(bar1);

            // Operation, delete and edit commands appear only in editing mode; show, refresh and
            // print are always present.
            if (IsEditing)
            {
                bar1.Commands.Add(OperationGroupCommand);
                OperationGroupCommand.Commands.Add(TempRegistrationCommand);
                OperationGroupCommand.Commands.Add(TempDeregistrationCommand);
                OperationGroupCommand.Commands.Add(TempReRegistrationCommand);

                // Delete and Edit are the overridden methods below, which add their own checks
                // before changing data.
                bar1.Commands.Add(DeleteCommand);
                bar1.Commands.Add(EditCommand);
            }
            bar1.Commands.Add(ShowCommand);
            bar1.Commands.Add(RefreshCommand);

            bar1.Commands.Add(CheckupPrintGroupCommand);

            // Both revise-act print commands sit inside the print group and need no editing mode.
            CheckupPrintGroupCommand.Commands.Add(TempRegistrationPrintActReviseCommand);
            CheckupPrintGroupCommand.Commands.Add(TempRegistrationPrintActReviseEmptyCommand);

            // Visibility is applied after the commands are placed, so a newly built toolbar
            // reflects the current archive flag at once.
            ChangeToolbarVisibility();
        }

        #endregion

        #region Действия с командами

        /// Добавления записи.
        protected override void Add()
        {
            // When OperationDAO refuses creation, the user sees an exclamation message and the
            // base Add is never reached.
            if (!GetDAO<OperationDAO>().CanCreateOperation())
            {
                _view.ShowMessage("Создание операции возможно только по заявлению с портала гос. услуг.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            base.Add();
        }

        /// Удаления записи.
        protected override void Delete()
        {
            // Deletion goes ahead only when the inherited payment-document check passes. The row
            // is then deleted and committed by id, the list reloads, and the inner model's car
            // list is rebuilt from the new rows.
            if (CheckCanDeletePaymentDocument())
            {
                GetDAO<TempRegistrationOperationDAO>().DeleteAndCommit(SelectedItem.Id);
                RefreshCollection();
                CheckupTempRegistrationCarOperationDataModel.SetCarListBox(DataCollection);
            }
        }

        /// Редактирование записи.
        protected override void Edit()
        {
            // хак для того чтобы смоги удалить запись о временном учете в реестре у юридических лиц
            if (CheckGuardControlByPerson(_person_Id.Value))
            {
                // A positive guard check for the person cancels the edit before any form opens.
                return;
            }

            // Captured before the form opens so the old state can be compared with the saved one.
            // A null DeregistrationDate compares as not later than now, so a row with no date
            // counts as inactive here.
            var isActive = SelectedItem.DeregistrationDate > DateTime.Now;
            ((IDataView<TempRegistrationOperation>)_view).EditForm.Execute(ExecuteType.Update, new TempRegistrationOperation { Id = SelectedItem.Id }, item =>
            {
                //так как меняем общее количество временно зарегистрированных машин, и количество актуальных ТО, 
                //то необходимо при редактировании пересчитывать эти параметры
                if (isActive)
                {
                    // An active registration whose new deregistration date is now or earlier stops
                    // counting as a temporary registration, so TempRegistration drops by one.
                    if (item.DeregistrationDate <= DateTime.Now)
                    {
                        var personView = _getPersonViewSummury();
                        personView.TempRegistration -= 1;
                        if (SelectedItem.NextCheckupDate <= DateTime.Now)
                        {
                            personView.WithCheckupTempRegistration -= 1;
                        }
                        _setPersonViewSummury(personView);
                    }
                }
                else
                {
                    // An inactive registration that gets no date, or a future one, counts again,
                    // so TempRegistration grows by one.
                    if (item.DeregistrationDate == null || item.DeregistrationDate > DateTime.Now)
                    {
                        var personView = _getPersonViewSummury();
                        personView.TempRegistration += 1;
                        if (SelectedItem.NextCheckupDate > DateTime.Now)
                        {
                            personView.WithCheckupTempRegistration += 1;
                        }
                        _setPersonViewSummury(personView);
                    }
                }

                // After the counters are adjusted the list reloads and the inner car list is
                // rebuilt, so printing uses the edited values.
                RefreshCollection();
                CheckupTempRegistrationCarOperationDataModel.SetCarListBox(DataCollection);
            }, null);
        }

        /// Обновление записей.
        protected override void RefreshCollection(TempRegistrationView item)
        {
            // Without a person there is nothing to load, so the collection and the inner model
            // stay as they were.
            if (_currentPerson != null)
            {
                // Отцепляемся от обработчика события изменения текущей записи
                DataCollection.CurrentChanged -= DataCollection_CurrentChanged;

                // Fetches active or archived rows for the captured person number, with the current
                // time passed as the reference moment.
                var list = Client.GetByPersonNumber(_personNumber, IsArchive, DateTime.Now);
                // Replaces the collection's contents and reselects the given item; a null item
                // selects no particular row.
                CollectionHelper.Refresh(DataCollection, list, item);
                // Обновляем краткую информацию о физическом лице 
                if (!IsArchive)
                {
                    // The summary is recounted from the loaded rows rather than adjusted. Example:
                    // three rows with NextCheckupDate past, future and null give TempRegistration
                    // = 3 and WithCheckupTempRegistration = 1.
                    var resultVar = (List<TempRegistrationView>)DataCollection.SourceCollection;
                    var summuryView = _getPersonViewSummury();
                    summuryView.TempRegistration = resultVar.Count();
                    summuryView.WithCheckupTempRegistration = resultVar.Where(x => x.NextCheckupDate.HasValue && x.NextCheckupDate.Value > DateTime.Now).Count();
                    _setPersonViewSummury(summuryView);
                }

                // Rebuilds the inner model's flat car list from the refreshed rows before the
                // selection is passed on.
                CheckupTempRegistrationCarOperationDataModel.SetCarListBox(DataCollection);

                // Привязываемся к обработчику события изменения текущей записи
                DataCollection.CurrentChanged += DataCollection_CurrentChanged;
                // The handler was detached during the reload, so it is called once by hand to push
                // the final selection into the inner model.
                DataCollection_CurrentChanged(DataCollection, null);
            }
        }

        /// <summary>
        /// Refreshes a single record by its id, then repeats the same car-list rebuild and recount
        /// as a full reload.
        /// </summary>
        protected override void RefreshCollectionById(DomainObject item)
        {
            // A null item leaves the collection, the car list and the summary unchanged.
            if (item != null)
            {
                // The base implementation updates the affected row in DataCollection; the steps
                // below read the updated source list.
                base.RefreshCollectionById(item);
                CheckupTempRegistrationCarOperationDataModel.SetCarListBox(DataCollection);

                // Обновляем краткую информацию о физическом лице
                if (!IsArchive)
                {
                    // Same recount as in RefreshCollection: all loaded rows for TempRegistration,
                    // and only rows with a future NextCheckupDate for WithCheckupTempRegistration.
                    var resultVar = (List<TempRegistrationView>) DataCollection.SourceCollection;

                    var summuryView = _getPersonViewSummury();
                    summuryView.TempRegistration = resultVar.Count();
                    summuryView.WithCheckupTempRegistration = resultVar.Where(x => x.NextCheckupDate.HasValue && x.NextCheckupDate.Value > DateTime.Now).Count();
                    _setPersonViewSummury(summuryView);
                }
            }
        }

        ///Метод, который выполняется при изменении выбранного цвета.
        private void ColorCollection_CurrentChanged(object sender, EventArgs e)
        {
            RefreshCollection();
        }

        private void DataCollection_CurrentChanged(object sender, EventArgs e)
        {
            // The check covers selection events that arrive before the constructor has assigned
            // the inner model.
            if (CheckupTempRegistrationCarOperationDataModel != null)
            {
                if (SelectedItem != null)
                {
                    // Setting TempRegistrationId makes the inner model rebuild its toolbar and
                    // reload checkups. CurrentPersonId then replaces the inner _person_Id with the
                    // row's own person, and a row without Person_Id throws here.
                    CheckupTempRegistrationCarOperationDataModel.TempRegistrationId = SelectedItem.Id;
                    CheckupTempRegistrationCarOperationDataModel.CurrentPersonId = SelectedItem.Person_Id.Value;
                }
                else
                {
                    // A null id makes the inner model clear its list and hide its operation
                    // commands.
                    CheckupTempRegistrationCarOperationDataModel.TempRegistrationId = null;
                }
                // Passed even when null; the inner setter reloads only when the reference actually
                // changes.
                CheckupTempRegistrationCarOperationDataModel.TempCarView = SelectedItem;
            }
        }
        #endregion

        /// Снять с учета временный учет.
        private void Deregistration()
        {
            // Without a selected row the command does nothing.
            if (SelectedItem != null)
            {
                // The same guard check as Edit; when it returns true, no form opens.
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }

                ((IDataView<TempRegistrationOperation>)_view).EditForm.Execute(ExecuteType.Update, new TempRegistrationOperation() { Id = SelectedItem.Id },
                                       AfterDeregistration, CurrentPerson, true);
            }
        }

        /// Перерегистрация временный учет.
        private void TempReRegistration()
        {
            // Like Deregistration, this needs a selected row and a passed guard check. It opens
            // the form in Clone mode with EditFormProperties and reloads the list after saving.
            if (SelectedItem != null)
            {
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }

                ((IDataView<TempRegistrationOperation>)_view).EditForm.Execute(ExecuteType.Clone, new TempRegistrationOperation() { Id = SelectedItem.Id },
                                       a =>
                                           {
                                               RefreshCollection();
                                           }, EditFormProperties);
            }
        }

        void RefreshSelectedItem()
        {
            RefreshCollection(SelectedItem);
        }
        void AfterDeregistration(TempRegistrationOperation item)
        {
            // Full reload after deregistration, which also recounts the summary when the active
            // rows are shown.
            RefreshCollection();
        }

        void AfterOperationExecuted(TempRegistrationOperation item)
        {
            RefreshCollection();
        }

        /// <summary>
        /// View-модель для операции ТО.
        /// </summary>
        public class CheckupTempRegistrationCarOperationDataViewModel : AbstractOperationDataViewModel<CheckupTempRegistrationCarOperation,
                                                                                                       CheckupTempRegistrationCarOperationDAO,
                                                                                                       ITempRegistrationOperationDataView>
        {
            #region Конструктор

            /// <summary>
            /// Print group for checkup acts, declarations and diagnostic cards; it is emptied and
            /// refilled on every toolbar rebuild.
            /// </summary>
            protected MyGroupCommand CheckupPrintGroupCommand;
            private PersonView _currentPerson;
            /// <summary>
            /// Person of the selected vehicle row, set by the parent on each selection; the
            /// person-bound operations pass this value to their forms.
            /// </summary>
            private long _currentPersonId;
            /// <summary>
            /// Id of the selected temporary registration. While it is null the checkup list is
            /// empty and no operation or print commands are shown.
            /// </summary>
            private long? _tempRegistrationId;
            /// <summary>
            /// Back-reference to the owning view model. It is used to reload the vehicle list after
            /// a delete or edit, and to pass all its rows to the group checkup form.
            /// </summary>
            private CarTempRegistrationOperationDataViewModel carTempRegistrationOperationDataViewModel;
            private MyGroupCommand OperationGroupCommand;
            /// <summary>
            /// Selected vehicle row. The diagnostic-card, declaration and one-car act printers read
            /// their vehicle data from it.
            /// </summary>
            private TempRegistrationView _tempCarView;
            /// <summary>
            /// Submenu inside the print group that holds the four diagnostic-card commands.
            /// </summary>
            private MyGroupInMenuCommand PrintDiagnosticCardGroup;


            /// Конструктор
            public CheckupTempRegistrationCarOperationDataViewModel(ITempRegistrationOperationDataView view, PersonView person,
                                                                    CarTempRegistrationOperationDataViewModel parentViewModel)
                : base(view, person)
            {
                CheckupPrintGroupCommand = new MyGroupCommand
                {
                    Caption = "",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png")
                };

                OperationGroupCommand = new MyGroupCommand
                {
                    Caption = "",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_gear_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_gear_16.png")
                };

                // The submenu is created enabled and stays so; its commands are refilled on each
                // rebuild.
                PrintDiagnosticCardGroup = new MyGroupInMenuCommand() { Caption = "Печать диагностической карты", IsEnabled = true};

                // Checkups are ordered by OperationDate, newest first.
                DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName(x => x.OperationDate),
                                                ListSortDirection.Descending));

                // Starts empty so the first SetCarListBox call has a list to clear and fill.
                CarListBox = new List<CarView>();
                carTempRegistrationOperationDataViewModel = parentViewModel;
                // Goes through the property setter so that _person_Id is filled from the given
                // person.
                currentPerson = person;
            }

            /// <summary>
            /// Flat copies of the parent's vehicle rows. The multi-car print and declaration forms
            /// use them, and SetNewCheckup updates one entry after a reload.
            /// </summary>
            public List<CarView> CarListBox { get; set; }

            /// <summary>
            /// Свойство записанного лица.
            /// </summary>
            public PersonView currentPerson
            {
                get { return _currentPerson; }
                set
                {
                    _currentPerson = value;

                    if (_currentPerson != null)
                    {
                        // As in the outer class, a null person leaves _person_Id unchanged.
                        _person_Id = _currentPerson.Id;
                    }
                }
            }

            public long CurrentPersonId
            {
                get { return _currentPersonId; }
                set
                {
                    _currentPersonId = value;
                    // Overrides any _person_Id set from currentPerson, so later guard checks and
                    // printing use the selected row's person.
                    _person_Id = _currentPersonId;
                }
            }

            /// Редактирование возможнос с учетом режима редактирования
            public override bool IsEditing
            {
                get { return _isEditing; }
                set
                {
                    // Repeating the same value does nothing. A change rebuilds the whole toolbar
                    // so editing commands appear or disappear, then raises PropertyChanged.
                    if (value != _isEditing)
                    {
                        _isEditing = value;
                        Bars.Clear();
                        CreateToolBar();
                        OnPropertyChanged(() => IsEditing);
                    }
                }
            }

            /// <summary>
            /// Свойство регистрапционных данных о машине.
            /// </summary>
            public long? TempRegistrationId
            {
                // Write-only. Every assignment rebuilds the toolbar and reloads, even when the id
                // is the same as before.
                set
                {
                    _tempRegistrationId = value;
                    CreateToolBar();
                    RefreshCollection();
                }
            }

            /// Операция, с которой нужно связать теху, если выбираем здесь
            public TempRegistrationView TempCarView
            {
                get
                {
                    return _tempCarView;
                }
                set
                {
                    // Compared by reference, so assigning the same row object again does not
                    // reload.
                    if (_tempCarView != value)
                    {
                        _tempCarView = value;
                        RefreshCollection();
                    }
                }
            }

            #endregion

            #region Команды

            /// Команда "Проведение ТО на группу машин"
            protected MyParentCommand CheckupTempRegistrationCarOnGroupCommand
            {
                get
                {
                    // Unlike the outer cached commands, each access builds a new command instance;
                    // CreateToolBar therefore places fresh objects on every rebuild.
                    return new MyParentCommand(MyParentCommandType.Add,
                                               () => CheckupTempRegistrationCarOnGroupOperation(),
                                               UserHasRights("IN"))
                    {Caption = "Проведение ТО на группу машин"};
                }
            }

            /// Команда "Печать акта ТО на группу машин"
            protected MyParentCommand PrintCheckupRegisteredMoreCarOperationCommand
            {
                get
                {
                    // The print commands are built without the rights argument that the operation
                    // commands pass.
                    return new MyParentCommand(MyParentCommandType.Add,
                                               PrintActCheckupMoreCarOperation) {Caption = "Печать акта ТО на группу машин"};
                }
            }

            /// Команда "Печать акта ТО на одну машину"
            protected MyParentCommand PrintCheckupRegisteredOneCarOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.Add,
                                               PrintCheckupOneCarOperation) {Caption = "Печать акта ТО на одну машину"};
                }
            }

            /// Команда "Печать акта ТО на одну машину"
            protected MyParentCommand PrintCheckupRegisteredOneCarOperationNewCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.Add,
                                               PrintCheckupOneCarOperationNew) {Caption = "Печать акта ТО на одну машину (2014)"};
                }
            }

            /// Команда "Печать заявления ТО на группу машин"
            protected MyParentCommand PrintDeclarationCheckupMoreCarOperationCommand
            {
                get
                {
                    // Opens a form that builds checkup declarations for several vehicles from
                    // CarListBox.
                    return new MyParentCommand(MyParentCommandType.Add, PrintDeclarationCheckupMoreCarOperation)
                    {
                        Caption = "Печать заявления ТО на группу машин"
                    };
                }
            }

            /// Команда "Печать заявления ТО"
            protected MyParentCommand PrintDeclarationCheckupOneCarOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.Add, PrintDeclarationCheckupOneCarOperation)
                    {
                        Caption = "Печать заявления ТО"
                    };
                }
            }

            /// Команда "Печать пустого акта ТО на группу машин"
            protected MyParentCommand PrintEmptyCheckupRegisteredMoreCarOperationCommand
            {
                get
                {
                    // Same form as the filled multi-car act, but opened with the empty flag set.
                    return new MyParentCommand(MyParentCommandType.Add,
                                               PrintEmptyActCheckupMoreCarOperation)
                    {
                        Caption = "Печать пустого акта ТО на группу машин"
                    };
                }
            }

            /// Команда "Печать пустого акта ТО на одну машину"
            protected MyParentCommand PrintEmptyCheckupRegisteredOneCarOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.Add,
                                               PrintEmptyCheckupOneCarOperation) { Caption = "Печать пустого акта ТО на одну машину" };
                }
            }

            /// Команда "Печать пустого акта ТО на одну машину"
            protected MyParentCommand PrintEmptyCheckupRegisteredOneCarOperationNewCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.Add,
                                               PrintEmptyCheckupOneCarOperationNew) { Caption = "Печать пустого акта ТО на одну машину (2014)" };
                }
            }


            /// Команда "Выдача дубликата"
            private MyParentCommand CheckupTempRegistrationCarDuplicateOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.Add,
                                                () => CheckupTempRegistrationCarDuplicateOperation(),
                                                UserHasRights("IN"))
                            {Caption = "Выдача дубликата"};
                }
            }

            /// Команда "Проведение ТО"
            private MyParentCommand CheckupTempRegistrationCarOperationCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.Add,
                                               () =>
                                               CheckupTempRegistrationCarOperation(),
                                               UserHasRights("IN"))
                                  {Caption = "Проведение ТО"};
                }
            }

            #endregion

            #region Действия с командами

            /// Заполнить обьекты для печати актов после изменения даты, номера и серии ТО
            public void SetCarListBox(RangeListCollectionView listCar)
            {
                // Rebuilt from scratch on every call: the list is cleared, then one CarView is
                // made for each row the parent's view enumerates, in the view's order.
                CarListBox.Clear();
                // The explicit loop type casts each item, so a row of any other type throws
                // InvalidCastException.
                foreach (TempRegistrationView view in listCar)
                {
                    var carViewObject = new CarView();
                    carViewObject.Id = view.Id;
                    carViewObject.MainAxleNumber = view.MainAxleNumber;
                    carViewObject.EngineNumber = view.EngineNumber;
                    carViewObject.TransmissionNumber = view.TransmissionNumber;
                    carViewObject.WorkNumber = view.WorkNumber;                  
                    carViewObject.IssueYear = view.IssueYear;
                    carViewObject.OtherAxleNumbers = view.OtherAxleNumber;
                    carViewObject.Mark = view.Mark;
                    carViewObject.CarName = view.CarName;
                    carViewObject.IssuedGrz = view.GRZNumber;
                    carViewObject.Note = view.Note;
                    // Every copy takes this model's _person_Id rather than the row's own person
                    // id.
                    carViewObject.Person_Id = _person_Id;
                    carViewObject.CheckupResult = view.CheckupResult;
                    carViewObject.CheckupResultId = view.CheckupResult_Id;
                    // The serie-and-number text copied here is later replaced by SetNewCheckup for
                    // the matching vehicle after a reload.
                    carViewObject.CheckupSerieNumber = view.CheckupSerieWithNumber;
                    carViewObject.CheckupDate = view.CheckupDate;
                    carViewObject.CheckupNumberOfAct = view.ActSerieNumber;
                    CarListBox.Add(carViewObject);
                }
            }

            /// Создание панели с кнопками
            protected override void CreateToolBar()
            {
                // All bars and group contents are cleared first, because this runs on every
                // selection and editing change. Without the clearing, commands would pile up in
                // the groups.
                Bars.Clear();

                OperationGroupCommand.Commands.Clear();

                CheckupPrintGroupCommand.Commands.Clear();
                PrintDiagnosticCardGroup.Commands.Clear();

                var bar1 = new BarModel();
                Bars.Add(bar1);

                // Operation and print commands need three things: a session where Current.IsMain
                // is false, editing mode and a selected registration. Example: with IsMain true,
                // only Show and Refresh appear.
                if (!Current.IsMain && IsEditing && _tempRegistrationId.HasValue)
                {
                    bar1.Commands.Add(OperationGroupCommand);
                    OperationGroupCommand.Commands.Add(CheckupTempRegistrationCarOperationCommand);
                    OperationGroupCommand.Commands.Add(CheckupTempRegistrationCarDuplicateOperationCommand);
                    OperationGroupCommand.Commands.Add(CheckupTempRegistrationCarOnGroupCommand);

                    bar1.Commands.Add(DeleteCommand);
                    bar1.Commands.Add(EditCommand);
                    bar1.Commands.Add(CheckupPrintGroupCommand);

                    // The diagnostic-card submenu goes first in the print group, followed by its
                    // four vehicle-kind commands.
                    CheckupPrintGroupCommand.Commands.Add(PrintDiagnosticCardGroup);
                    PrintDiagnosticCardGroup.Commands.Add(WheeledPrintDiagnosticCardCommand);
                    PrintDiagnosticCardGroup.Commands.Add(CatterpillarPrintDiagnosticCardCommand);
                    PrintDiagnosticCardGroup.Commands.Add(TrailerPrintDiagnosticCardCommand);
                    PrintDiagnosticCardGroup.Commands.Add(SnowmobilePrintDiagnosticCardCommand);

                    // Old act templates are offered only when the client option does not hide
                    // them; the 2014 versions are always added.
                    if (!ClientOptionManager.HideOldActTOTemplates)
                    {
                        CheckupPrintGroupCommand.Commands.Add(PrintCheckupRegisteredOneCarOperationCommand);
                    }
                    CheckupPrintGroupCommand.Commands.Add(
                        PrintCheckupRegisteredOneCarOperationNewCommand);
                    if (!ClientOptionManager.HideOldActTOTemplates)
                    {
                        CheckupPrintGroupCommand.Commands.Add(PrintEmptyCheckupRegisteredOneCarOperationCommand);
                    }

                    CheckupPrintGroupCommand.Commands.Add(
                        PrintEmptyCheckupRegisteredOneCarOperationNewCommand);
                    CheckupPrintGroupCommand.Commands.Add(PrintCheckupRegisteredMoreCarOperationCommand);
                    CheckupPrintGroupCommand.Commands.Add(PrintEmptyCheckupRegisteredMoreCarOperationCommand);

                    CheckupPrintGroupCommand.Commands.Add(PrintDeclarationCheckupMoreCarOperationCommand);
                    CheckupPrintGroupCommand.Commands.Add(PrintDeclarationCheckupOneCarOperationCommand);
                }

                // Show and Refresh are present in every state, including read-only and no
                // selection.
                bar1.Commands.Add(ShowCommand);
                bar1.Commands.Add(RefreshCommand);

                // Notifies listeners that the rebuilt toolbar is ready.
                OnToolbarCreated();
            }

            /// Удаления записи.
            protected override void Delete()
            {
                try
                {
                    // Special documents tied to the checkup are processed first. A false result
                    // cancels the delete, and a DocumentsWrittenOffException shows its message and
                    // also leaves the record in place.
                    if (!StockedSpecialDocumentsHelper.PerformProductionRetrieve(SelectedItem.Id, _view))
                    {
                        return;
                    }

                    base.Delete();

                    // The parent reloads with its selected row kept, so its vehicle data and
                    // summary reflect the removed checkup.
                    carTempRegistrationOperationDataViewModel.RefreshCollection(carTempRegistrationOperationDataViewModel.SelectedItem);
                }
                catch (DocumentsWrittenOffException ex)
                {
                    //если не удалось списать спец.документы показываем сообщение и не удаляем документ
                    _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }

            /// Редактирование записи.
            protected override void Edit()
            {
                // The guard check uses the person id set by the parent's selection; a positive
                // result cancels the edit.
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }

                base.Edit();

                // The parent reloads afterwards, keeping its selected vehicle, so the changed
                // checkup data shows in the vehicle list.
                carTempRegistrationOperationDataViewModel.RefreshCollection(carTempRegistrationOperationDataViewModel.SelectedItem);
            }

            /// Обновление записей.
            protected override void RefreshCollection(CheckupTempRegistrationCarOperation item)
            {
                if (_tempRegistrationId.HasValue)
                {
                    // Loads the checkups of the selected registration, keeping the given item
                    // selected. SetNewCheckup then brings that vehicle's entry in CarListBox up to
                    // date.
                    CollectionHelper.Refresh(DataCollection, Client.Get(_tempRegistrationId.Value), item);
                    SetNewCheckup();
                }
                else
                {
                    // With no registration selected, the list is emptied instead of queried.
                    DataCollection.Clear();
                }
            }

            /// Выдача дубликата
            private void CheckupTempRegistrationCarDuplicateOperation()
            {
                // Each checkup-creating operation first runs the guard check for the person, and
                // then requires CheckPersonViolations to return true before opening a form.
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }

                // The duplicate form gets the duplicate operation type, the selected row's person
                // and the registration id. Saving raises RefreshParent, which reloads the outer
                // list.
                if (CheckPersonViolations())
                {
                    ((IDataView<CheckupTempRegistrationCarOperation>)_view).EditForm.Execute(ExecuteType.Create, null, item => { OnRefreshParent(); },
                                           PlatformOperationTypeConsts.CheckupDuplicateOperation, CurrentPersonId, _tempRegistrationId);
                }
            }

            /// Проведение ТО на группу машин
            private void CheckupTempRegistrationCarOnGroupOperation()
            {
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }

                if (CheckPersonViolations())
                {
                    // The group form receives every row of the parent's source collection, not
                    // only the selected one, so checkups can be entered for several vehicles at
                    // once.
                    _view.CheckupOnGroupEditForm.Execute(ExecuteType.Create, null, item => OnRefreshParent(),
                                                         PlatformOperationTypeConsts.CheckupOperation, CurrentPersonId,
                                                         carTempRegistrationOperationDataViewModel.DataCollection.SourceCollection);
                }
            }

            /// Проведение ТО
            private void CheckupTempRegistrationCarOperation()
            {
                if (CheckGuardControlByPerson(_person_Id.Value))
                {
                    return;
                }

                // Same checks as the duplicate operation, but the form is opened with the ordinary
                // checkup operation type.
                if (CheckPersonViolations())
                {
                    ((IDataView<CheckupTempRegistrationCarOperation>)_view).EditForm.Execute(ExecuteType.Create, null, item => { OnRefreshParent(); },
                                           PlatformOperationTypeConsts.CheckupOperation, CurrentPersonId, _tempRegistrationId);
                }
            }

            /// Печать ТО
            private void PrintCheckupOneCarOperation()
            {
                // Needs a selected checkup. It prints with the person, that checkup, the selected
                // vehicle and a new UnitOfWork(false), plus the current inspector and inspectorate
                // data.
                if (SelectedItem != null)
                {
                    TempRegistrationPrinter.PrintCheckupOneCarOperation(currentPerson, SelectedItem, TempCarView, new UnitOfWork(false),
                        Current.Inspector_Id, Current.Inspectorate_Id,
                        Current.InspectorateCode, Current.Inspector.NumberForActOfCheckup, ClientOptionManager.TemplatesType, ClientOptionManager.RemoveCommas);
                }
            }

            /// Печать ТО новая
            private void PrintCheckupOneCarOperationNew()
            {
                // The 2014 act takes the checkup and the person but not the vehicle row, and its
                // inspectorate and inspector ids come in a different order from the old act.
                if (SelectedItem != null)
                {
                    TempRegistrationPrinter.PrintCheckupOneCarOperationNew(SelectedItem, currentPerson, new UnitOfWork(false), Current.InspectorateCode,
                                                                           Current.Inspector.NumberForActOfCheckup,
                                                                           Current.Inspectorate_Id, Current.Inspector_Id,
                                                                           ClientOptionManager.TemplatesType, ClientOptionManager.RemoveCommas);
                }
            }

            /// Печать заявлений ТО для нескольких машин
            private void PrintDeclarationCheckupMoreCarOperation()
            {
                // Reads TempCarView.Person_Id.Value, so a vehicle row with a person must be
                // selected. The command is shown only when a registration id is set, and the
                // parent sets that together with TempCarView.
                _view.PrintDeclarationCheckupOnMoreCarEditForm.Execute(ExecuteType.Create, null, item => OnRefreshParent(),
                                                                    PlatformOperationTypeConsts.CheckupOperation,
                                                                    TempCarView.Person_Id.Value,
                                                                    CarListBox, false);
            }

            /// Печать заявлений ТО для одной машины
            private void PrintDeclarationCheckupOneCarOperation()
            {
                PersonView personView = null;

                // проверка надо ли подставлять папу при печати по регионам: ЯНАО
                var print = new CheckupPrintFromSettingsFactory(Current.RegionCode).GetPrintDisplayFormSettings().PrintCheckupForOneCarOperationCommandYANAO;
                // When the region's print setting is in use, the person is reloaded through
                // PersonViewBLL and the regional form is printed instead. The method returns
                // without printing the standard declaration.
                if (print.IsUsed)
                {
                    personView = new PersonViewBLL(Current.UserRights, _context).GetById(currentPerson.Id);
                    CheckupPrintYNAOManagerBLL.PrintCheckupForOneCarOperationYANAO(TempCarView, personView, Current.Inspector, ClientOptionManager.TemplatesType);
                    return;
                }

                // The zero inspectorate's name is passed to the printer when one exists; otherwise
                // the printer receives null.
                var zeroinspectorate = GetDAO<InspectorateDAO>().GetZeroInspectorate();
                string inspectorate = null;
                if (zeroinspectorate != null)
                {
                    inspectorate = zeroinspectorate.Name;
                }

                TempRegistrationPrinter.PrintDeclarationCheckupOneCar(TempCarView, new UnitOfWork(false),
                                                                      ClientOptionManager.TemplatesType, inspectorate);
            }

            /// Печать пустых актов для множества машин
            private void PrintEmptyActCheckupMoreCarOperation()
            {
                // Opens the multi-car act form over CarListBox with the empty flag set to true,
                // without the person object.
                _view.PrintActOnMoreCarEditForm.Execute(ExecuteType.Create, null, item => OnRefreshParent(),
                                                        PlatformOperationTypeConsts.CheckupOperation, _person_Id.Value, CarListBox, true);
            }

            /// Печать актов для множества машин
            private void PrintActCheckupMoreCarOperation()
            {
                // Same form with the empty flag set to false and the current person added, so
                // filled acts are produced.
                _view.PrintActOnMoreCarEditForm.Execute(ExecuteType.Create, null, item => OnRefreshParent(),
                                                        PlatformOperationTypeConsts.CheckupOperation, _person_Id.Value, CarListBox, false, currentPerson);
            }

            /// Печать пустой ТО
            private void PrintEmptyCheckupOneCarOperation()
            {
                // Prints a blank one-car act from the template type alone; no selection is needed.
                TempRegistrationPrinter.PrintEmptyCheckupOneCarOperation(ClientOptionManager.TemplatesType);
            }

            /// Печать пустой ТО
            private void PrintEmptyCheckupOneCarOperationNew()
            {
                TempRegistrationPrinter.PrintEmptyCheckupOneCarOperationNew(ClientOptionManager.TemplatesType);
            }

            /// Меняем информацию о последнем ТО в коллекции машин
            private void SetNewCheckup()
            {
                // Finds the CarListBox entry whose Id equals the selected checkup's
                // TempRegistrationOperation_Id. It then overwrites that entry's result and
                // serie-number with the vehicle's latest checkup. Without a selection, a matching
                // entry or a last checkup, nothing changes.
                if (SelectedItem != null)
                {
                    CarView currCarView = CarListBox.Find(
                                x => x.Id == SelectedItem.TempRegistrationOperation_Id);

                    if (currCarView != null)
                    {
                        CheckupTempRegistrationCarOperation checkup =
                            Client.GetLast(currCarView.Id);

                        if (checkup != null)
                        {
                            currCarView.CheckupResult = checkup.CheckupResult.Name;
                            currCarView.CheckupResultId = checkup.CheckupResult_Id;
                            // The number is left-padded with zeros to six characters; a missing
                            // number becomes an empty string. Example: serie "AB" with number 42
                            // gives "AB 000042", and with no number it gives "AB " with a trailing
                            // space.
                            var chNumber = checkup.CheckupNumber.HasValue ? checkup.CheckupNumber.ToString().PadLeft(6, '0') : "";

                            currCarView.CheckupSerieNumber = checkup.CheckupSerie + " " + chNumber;
                        }
                    }
                }
            }

            /// Команда "Диагностическая карта для колесных машин"
            protected MyParentCommand WheeledPrintDiagnosticCardCommand
            {
                get
                {
                    // The four diagnostic-card commands differ only in the printer method they
                    // call; each is rebuilt on access and passes the "IN" rights check.
                    return new MyParentCommand(MyParentCommandType.Add,
                                                       () => WheeledPrintDiagnosticCardOperation(),
                                                       UserHasRights("IN"))
                    {
                        Caption = "Диагностическая карта для колесных машин"
                    };
                }
            }

            /// Печать ДК
            private void WheeledPrintDiagnosticCardOperation()
            {
                // A new printer is made for each print. It receives the selected vehicle, the
                // template type, the inspectorate's long print name, and the inspector's full name
                // and post.
                var diagnosticCardPrinter = new DiagnosticCardPrinter();

                diagnosticCardPrinter.WheeledPrintDiagnosticCardOperation(TempCarView, ClientOptionManager.TemplatesType, Current.Inspectorate.LongPrintName, Current.Inspector.FullName, Current.Inspector.Post);
            }

            /// Команда "Диагностическая карта для прицепа"
            protected MyParentCommand TrailerPrintDiagnosticCardCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.Add,
                                                       () => TrailerPrintDiagnosticCardOperation(),
                                                       UserHasRights("IN"))
                    {
                        Caption = "Диагностическая карта для прицепа"
                    };
                }
            }

            /// Печать ДК
            private void TrailerPrintDiagnosticCardOperation()
            {
                // Same arguments as the wheeled card, sent to the trailer layout.
                var diagnosticCardPrinter = new DiagnosticCardPrinter();

                diagnosticCardPrinter.TrailerPrintDiagnosticCardOperation(TempCarView, ClientOptionManager.TemplatesType, Current.Inspectorate.LongPrintName, Current.Inspector.FullName, Current.Inspector.Post);
            }

            /// Команда "Диагностическая карта для гусеничных  машин"
            protected MyParentCommand CatterpillarPrintDiagnosticCardCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.Add,
                                                       () => CatterpillarPrintDiagnosticCardOperation(),
                                                       UserHasRights("IN"))
                    {
                        Caption = "Диагностическая карта для гусеничных  машин"
                    };
                }
            }

            /// Печать ДК
            private void CatterpillarPrintDiagnosticCardOperation()
            {
                // Same arguments as the wheeled card, sent to the tracked-vehicle layout.
                var diagnosticCardPrinter = new DiagnosticCardPrinter();

                diagnosticCardPrinter.CatterpillarPrintDiagnosticCardOperation(TempCarView, ClientOptionManager.TemplatesType, Current.Inspectorate.LongPrintName, Current.Inspector.FullName, Current.Inspector.Post);
            }

            /// Команда "Диагностическая карта для снегохода"
            protected MyParentCommand SnowmobilePrintDiagnosticCardCommand
            {
                get
                {
                    return new MyParentCommand(MyParentCommandType.Add,
                                                       () => SnowmobilePrintDiagnosticCardOperation(),
                                                       UserHasRights("IN"))
                    {
                        Caption = "Диагностическая карта для снегохода"
                    };
                }
            }

            /// Печать ДК
            private void SnowmobilePrintDiagnosticCardOperation()
            {
                // Same arguments as the wheeled card, sent to the snowmobile layout.
                var diagnosticCardPrinter = new DiagnosticCardPrinter();

                diagnosticCardPrinter.SnowmobilePrintDiagnosticCardOperation(TempCarView, ClientOptionManager.TemplatesType, Current.Inspectorate.LongPrintName, Current.Inspector.FullName, Current.Inspector.Post);
            }

            #endregion

            /// Обработка нажатия кнопки при дубликате 
            private void AfterDuplicateExecuted(CheckupTempRegistrationCarOperation item)
            {
                OnRefreshParent();
            }
        }
    }
}
