/*
 * Drives the car list of one registration owner: it loads that person's self-propelled machines,
 * live or archived, into DataCollection, builds the toolbar and decides which operation commands
 * are visible and whether the child tabs can edit. Setting IsArchive hides or shows commands and
 * then reloads the list. IsSameVersion depends on the selected car, and it limits both command
 * visibility and the editing path in Show. In live mode each reload also recomputes the owner
 * summary counts. The After/RefreshAfter handlers reload the list once an operation form finishes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.BLL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.Platform.Core.Data.Enum;
using System.Windows.Input;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.AdministrativeViolation.ViewModels;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Payment.ViewModels;
using System.Windows;
using IS.DaldeNia.Core.Data.Domain.EPGU;
using DevExpress.XtraPrinting;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarDataControlViewModel : AbstractOperationDataViewModel<CarView, CarViewDAO, ICarDataControlView>
    {
        //View модель списка операций с машиной
        public OperationDataViewModel OperationDataModel { get; private set; }

        //View модель диагностических карт
        public CheckupRegisteredCarOperationDataViewModel CheckupRegisteredCarOperationDataModel { get; private set; }

        //View модель обременений
        public CarConstraintDataViewModel CarConstraintDataModel { get; private set; }

        //View модель залогов
        public MortgageOperationDataViewModel MortgageOperationDataModel { get; private set; }

        //View модель истории лизингодателей
        public LeasingDataViewModel LeasingDataModel { get; private set; }

        //View модель страховки
        public OsagoDataViewModel OsagoDataModel { get; private set; }

        //Свойство для получения самхоходных машин по ГРЗ
        public string GRZForSearch { get; set; }

        /// <summary>
        /// Признак, показывающий, что данное окно открыто из архива
        /// </summary>
        public bool IsArchive
        {
            get
            {
                return _isArchive;
            }
            set
            {
                // The field must be set before the two calls below, because both of them read
                // _isArchive.
                _isArchive = value;

                // Visibility comes first and the reload second, so the toolbar already matches the
                // new mode while the data is fetched.
                ChangeToolbarVisibility();
                RefreshCollection();
            }
        }

        public bool IsSameVersion
        {
            get
            {
                // The && binds tighter than ||, so this reads: an item is selected AND (the
                // owner's name and address equal the car's stored PersonName and PersonAddress
                // with _isNotAllowRegOperation set, OR _isNotAllowRegOperation is clear). Example:
                // with the flag clear, any selected car gives true; with it set, a car whose
                // stored address differs from the current owner's gives false.
                return SelectedItem != null &&
                (_currentPerson.Name == SelectedItem.PersonName &&
                _currentPerson.Address == SelectedItem.PersonAddress &&
                _isNotAllowRegOperation ||
                !_isNotAllowRegOperation);
            }
        }

        public bool IsNotLoadInformation
        {
            get
            {
                return _isNotLoadInformation;
            }
            set
            {
                _isNotLoadInformation = value;
                // The change is raised so that bindings to this flag update. IsArchive, by
                // contrast, raises nothing.
                OnPropertyChanged(() => IsNotLoadInformation);
            }
        }

        public bool IsSelectTop
        {
            get
            {
                // The value is read from the client option on every get and is not cached, which
                // is why RefreshCollection raises its change after each reload.
                if (ClientOptionManager.IsSelectTopInRegistrationTab)
                {
                    return true;
                }
                return false;
            }
        }

        public bool ShowCheckupPerformedInspector { get; private set; }

        public bool IsBanDeregistrationWithoutPower { get; private set; }

        /// <summary>
        /// This is static, so one value is shared by every instance of this view model.
        /// </summary>
        public static bool IsManyConstraintsOnCar { get; set; }

        public bool IsElectronicPassport { get; set; }

        //Отображаемые команды тулбара в зависимости от настроек операции
        protected override void ChangeToolbarVisibility()
        {
            // Registration, search by GRZ, change and leasing change are shown only for cars on
            // the live register.
            CarRegistrationOperationCommand.IsVisible = !_isArchive;
            IsGetByGRZCommand.IsVisible = !_isArchive;

            CarChangeOperationCommand.IsVisible = !_isArchive;
            // Duplicate, deregistration, stolen deregistration and stealing also need
            // IsSameVersion, so they hide when no car is selected or the owner data does not
            // match.
            CarDuplicateOperationCommand.IsVisible = !_isArchive && IsSameVersion;
            // Aggregate stays visible in both modes.
            CarAggregateOperationCommand.IsVisible = true;
            CarDeregistrationOperationCommand.IsVisible = !_isArchive && IsSameVersion;
            StolenCarDeregistrationOperationCommand.IsVisible = !_isArchive && IsSameVersion;
            StealingCommand.IsVisible = !_isArchive && IsSameVersion;
            // Re-registration and transit issue are the reverse case: they appear only in archive
            // mode.
            ReregistrationCommand.IsVisible = _isArchive;
            IssueTransitCommand.IsVisible = _isArchive;
            CarChangeLeasingOperationCommand.IsVisible = !_isArchive;

            PrintCommand.Caption = _isArchive ? "Печать техники в архиве" : "Печать техники на учете";

            // The child view models may not exist yet when this runs, so each one is null-checked.
            // Every one of them gets the same rule as the operation commands: editable only
            // outside the archive and with IsSameVersion.
            if (OperationDataModel != null)
            {
                OperationDataModel.IsEditing = !IsArchive && IsSameVersion;
            }

            if (CarConstraintDataModel != null)
            {
                CarConstraintDataModel.IsEditing = !IsArchive && IsSameVersion;
            }

            if (MortgageOperationDataModel != null)
            {
                MortgageOperationDataModel.IsEditing = !IsArchive && IsSameVersion;
            }

            if (LeasingDataModel != null)
            {
                LeasingDataModel.IsEditing = !IsArchive && IsSameVersion;
            }

            if (OsagoDataModel != null)
            {
                OsagoDataModel.IsEditing = !IsArchive && IsSameVersion;
            }

            if (CheckupRegisteredCarOperationDataModel != null)
            {
                CheckupRegisteredCarOperationDataModel.IsEditing = !IsArchive && IsSameVersion;
            }
            // This runs only after every visibility and editing flag is set, so the base
            // notification sees the final state.
            base.OnToolbarCreated();
        }

        //Создание панели тулбара
        protected override void CreateToolBar()
        {
            BarModel overseerPanelBar = new BarModel();

            // Bars is cleared first, so calling this again leaves one bar rather than adding
            // another.
            Bars.Clear();
            Bars.Add(overseerPanelBar);
            // Operation commands are nested under one group entry. The print and color groups get
            // their children below and are placed on the bar as single entries.
            overseerPanelBar.Commands.Add(OperationGroupCommand);
            OperationGroupCommand.Commands.Add(CarRegistrationOperationCommand);
            OperationGroupCommand.Commands.Add(CarChangeOperationCommand);
            OperationGroupCommand.Commands.Add(CarDuplicateOperationCommand);
            OperationGroupCommand.Commands.Add(CarAggregateOperationCommand);
            OperationGroupCommand.Commands.Add(CarDeregistrationOperationCommand);
            OperationGroupCommand.Commands.Add(StolenCarDeregistrationOperationCommand);
            OperationGroupCommand.Commands.Add(StealingCommand);
            OperationGroupCommand.Commands.Add(ReregistrationCommand);
            OperationGroupCommand.Commands.Add(IssueTransitCommand);
            OperationGroupCommand.Commands.Add(CarChangeLeasingOperationCommand);
            PrintGroupCommand.Commands.Add(PrintCommand);
            PrintGroupCommand.Commands.Add(PrintRegistredAndRemovedCarByPersonCommand);
            PrintGroupCommand.Commands.Add(PrintCarsWithOperationsByPersonCommand);
            PrintGroupCommand.Commands.Add(PrintActReviseCommand);
            PrintGroupCommand.Commands.Add(PrintActReviseEmptyCommand);
            PrintGroupCommand.Commands.Add(PrintCheckupCommand);
            overseerPanelBar.Commands.Add(DeleteOperationCommand);
            overseerPanelBar.Commands.Add(EditOperationCommand);
            overseerPanelBar.Commands.Add(ShowCommand);
            overseerPanelBar.Commands.Add(CarInfoCommand);
            overseerPanelBar.Commands.Add(RefreshCommand);
            overseerPanelBar.Commands.Add(PrintGroupCommand);
            overseerPanelBar.Commands.Add(CarHistoryCommand);
            overseerPanelBar.Commands.Add(IsGetByGRZCommand);
            overseerPanelBar.Commands.Add(ColorGroupCommand);
            ColorGroupCommand.Commands.Add(DarkGrayColorCommand);
            ColorGroupCommand.Commands.Add(GreenColorCommand);
            ColorGroupCommand.Commands.Add(BlueColorCommand);
            ColorGroupCommand.Commands.Add(GrayColorCommand);
            ColorGroupCommand.Commands.Add(RedColorCommand);
            ColorGroupCommand.Commands.Add(IsGetByGRZColorCommand);

            // Visibility is applied right after building, so the new commands match the current
            // archive mode and selection.
            ChangeToolbarVisibility();
        }

        //Показ объекта
        protected override void Show()
        {
            // Assigning the car to the operation model comes before the count below, which is read
            // from that model's DataCollection.
            OperationDataModel.CarView = SelectedItem;

            // Exactly one operation opens an editor, several send the user to the operations tab,
            // and zero does nothing.
            if (OperationDataModel.DataCollection.Count == 1)
            {
                Operation operation = (Operation)OperationDataModel.DataCollection.GetItemAt(0);

                //Проверка прав доступа к операции над машиной
                if (!CheckCanShow(operation))
                {
                    return;
                }

                //Если на архивна или не последняя данные операция - запрет редактирования
                if (!IsArchive && IsSameVersion)
                {
                    // On the live, same-version path a CarOperation with type id 8 opens the
                    // registration editor. Every other CarOperation opens the change editor, a
                    // CarDeregistrationOperation opens the deregistration editor, and any other
                    // type throws.
                    if (operation is CarOperation &&
                            operation.OperationType_Id == 8)
                    {
                        // Every editor callback calls OnRefreshParent once the form completes.
                        _view.CarRegistrationOperationEditForm.Execute(ExecuteType.Edit, (CarOperation)operation, item =>
                        {
                            //Обновление списка операций с машинами
                            OnRefreshParent();
                        }
                        );
                    }
                    else if (operation is CarOperation)
                    {
                        _view.CarChangeOperationEditForm.Execute(ExecuteType.Edit, (CarOperation)operation, item =>
                        {
                            //Обновление списка операций с машинами
                            OnRefreshParent();
                        }
                        );
                    }
                    else if (operation is CarDeregistrationOperation)
                    {
                        _view.CarDeregistrationOperationEditForm.Execute(ExecuteType.Edit, (CarDeregistrationOperation)operation, item =>
                        {
                            //Обновление списка операций с машинами
                            OnRefreshParent();
                        }
                        );
                    }
                    else
                    {
                        throw new NotSupportedException(String.Format("Выбранный тип операции над машинами не поддерживается: {0}", SelectedItem.GetType().Name));
                    }
                }
                else//В противном случае запрет редактирования
                {
                    // From the archive or on a mismatched version, only aggregate-without-PSM car
                    // operations and deregistrations still open an editor. Everything else gets a
                    // warning instead.
                    if (operation is CarOperation &&
                            operation.OperationType_Id == PlatformOperationTypeConsts.CarAggregateWithoutPsmOperation)
                    {
                        _view.CarChangeOperationEditForm.Execute(ExecuteType.Edit, (CarOperation)operation, item =>
                        {
                            //Обновление списка операций с машинами
                            OnRefreshParent();
                        }
                        );
                    }
                    else if (operation is CarDeregistrationOperation)
                    {
                        _view.CarDeregistrationOperationEditForm.Execute(ExecuteType.Edit, (CarDeregistrationOperation)operation, item =>
                        {
                            //Обновление списка операций с машинами
                            OnRefreshParent();
                        }
                        );
                    }
                    else
                    {
                        _view.ShowMessage("Редактирование этой операции из архива запрещено.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
            }
            else if (OperationDataModel.DataCollection.Count > 1)
            {
                MdiManager.ShowMessage(String.Format("Было найдено несколько операций по выбранной самоходной машине. " +
                    "Для работы с ними используйте форму операций, которая будет открыта."));
                // Tab index 5 is the one the message calls the operations form.
                _view.SelectedTabIndex = 5;
            }
        }


        #region Поиск по гос. регистрационному знаку

        public virtual ICommand SearchByGRZCommand
        {
            get
            {
                // Each read of the property builds a new RelayCommand around SearchByGRZ, and
                // GetAllCarCommand works the same way with GetAllCar.
                return new RelayCommand(() => SearchByGRZ());
            }
        }

        public virtual ICommand GetAllCarCommand
        {
            get
            {
                return new RelayCommand(() => GetAllCar());
            }
        }

        protected override void RefreshCollection(CarView item)
        {
            // Nothing is loaded while no owner is set.
            if (_currentPerson != null)
            {
                // The handler is detached while the collection is refilled, so the refill does not
                // run it. It is attached again and called once by hand after the summary is done.
                DataCollection.CurrentChanged -= DataCollection_CurrentChanged;

                // The owner number must have a value, because .Value below throws on null.
                Trace.Assert(_currentPerson.Number.HasValue);
                // Client.Get is filtered by owner number, archive flag, the owner's inspectorate
                // and _selectTop. The passed item goes to CollectionHelper.Refresh along with the
                // new rows.
                CollectionHelper.Refresh(DataCollection, Client.Get(_currentPerson.Number.Value, _isArchive, _currentPerson.Inspectorate_Id, _selectTop), item);
                if (!_isArchive)
                {
                    // This cast expects SourceCollection to be a List<CarView>; any other type
                    // throws InvalidCastException.
                    var collection = (List<CarView>)DataCollection.SourceCollection;
                    var personViewSummury = _getPersonViewSummury();
                    personViewSummury.Count = collection.Count();
                    // HasNoCheckup.Value throws if any car has a null value there.
                    personViewSummury.WithCheckup = collection.Where(x => x.HasNoCheckup.Value == false).Count();
                    personViewSummury.WithoutGRZ = collection.Where(x => x.IsGetByGRZ).Count();
                    // The window runs from 1 January of the current year. A car checked earlier
                    // this year with a listed result such as Passed counts; a car checked last
                    // year does not, whatever its result.
                    var startOfYear = new DateTime(DateTime.Now.Year, 1, 1);
                    // Only the ten listed checkup results count as shown. A car whose result id is
                    // outside this set does not count, even with a date this year.
                    personViewSummury.CheckupShownCount = collection.Where(x => x.CheckupDate >= startOfYear && (
                      x.CheckupResultId == CheckupResultConsts.Passed ||
                      x.CheckupResultId == CheckupResultConsts.EngineTrouble ||
                      x.CheckupResultId == CheckupResultConsts.TroubleWithWeelssOrTrack ||
                      x.CheckupResultId == CheckupResultConsts.FailureOfTheSteering ||
                      x.CheckupResultId == CheckupResultConsts.TroubleWithLightingDevice ||
                      x.CheckupResultId == CheckupResultConsts.NotOffered ||
                      x.CheckupResultId == CheckupResultConsts.OtherTrouble ||
                      x.CheckupResultId == CheckupResultConsts.BadInfo ||
                      x.CheckupResultId == CheckupResultConsts.NoDocuments ||
                      x.CheckupResultId == CheckupResultConsts.NoGostax)).Count();
                    // The summary is read and written back through delegates, so the owner of the
                    // summary object sees the updated counts.
                    _setPersonViewSummury(personViewSummury);
                }

                DataCollection.CurrentChanged += DataCollection_CurrentChanged;

                // The handler is called by hand with null event args, so selection-dependent state
                // follows the current item after the reload.
                DataCollection_CurrentChanged(DataCollection, null);

                OnPropertyChanged(() => IsSelectTop);
            }
        }

        #endregion

        #region вспомогательные функции

        /// <summary>
        /// Является ли прицепом или полуприцепом
        /// </summary>
        private bool isTrailer()
        {
            // This needs a selected car with a MarkGroup_Id, since .Value throws on a null id. It
            // makes one DAO lookup for the group's parent.
            var markGroupId = this.SelectedItem.MarkGroup_Id;
            var secondMarkGroupId =
                GetDAO<MarkGroupDAO>().GetById(markGroupId.Value).ParentMarkGroup_Id;
            // The result is true when either the car's own group id or its parent's group id is
            // one of 3, 4 or 10.
            if (markGroupId == 3 ||
                markGroupId == 4 ||
                markGroupId == 10 ||
                secondMarkGroupId == 3 ||
                secondMarkGroupId == 4 ||
                secondMarkGroupId == 10
              )
            {
                return true;
            }
            return false;
        }

        #endregion

        private void AfterCarRegistration(CarOperation item)
        {
            // The list is reloaded around the new operation first, so the registration form opened
            // next starts from current data.
            RefreshCollectionById(item);
            //Если включена опция и регистрационные данные для данного владельца были
            //введены в первый раз, вызываем форму регистрационных данных.
            if (item != null && ClientOptionManager.OpenRegistrationFormAfterRegistration)
            {
                // A null item, such as a form closed without saving, skips the follow-up form.
                CarRegistrationOperation();
            }
        }

        private void SetCarChangeViewTitle(CarChangeOperationEditViewModel x)
        {
            // The title depends on the isLeasingOperation field, so that field must be set before
            // the change form is shown.
            x.ChangeViewTitle(isLeasingOperation ? "Снятие с лизинга с перерегистрацией ТС" : "Внесение изменений в регистрационные данные (с/без выдачи документов на агрегат)");
        }

        private void RefreshAfterCarDeregistration(CarDeregistrationOperation item)
        {
            // After either kind of deregistration the list is reloaded without an item to
            // reselect, since the car may no longer be on the live list.
            RefreshCollection();
        }

        private void RefreshAfterStolenCarDeregistration(CarDeregistrationOperation item)
        {
            RefreshCollection();
        }

        private void AfterStealing(Core.Data.Stealing item)
        {
            // Null is passed, so nothing is reselected after the reload.
            RefreshCollection(null);
            if (!_isArchive)
            {
                // In live mode the checkup tab's car list is reloaded as well, with no
                // inspectorate filter and -1 as the last argument. The (long) cast throws if the
                // owner number is null.
                CheckupRegisteredCarOperationDataModel.CarListBox = Client.Get((long)_currentPerson.Number, _isArchive, null, -1);
            }
        }

        private void RefreshAfterCarOperation(CarOperation item)
        {
            // The current SelectedItem is passed back to the refresh. The change and
            // deregistration handlers below do the same.
            RefreshCollection(SelectedItem);
        }

        private void RefreshAfterCarChangeOperation(CarOperation item)
        {
            RefreshCollection(SelectedItem);
        }

        private void RefreshAfterDeregistrationOperation(CarDeregistrationOperation item)
        {
            RefreshCollection(SelectedItem);
        }
    }
}
