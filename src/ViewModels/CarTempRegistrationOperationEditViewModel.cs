/*
 * Edits a temporary registration operation for a car, with the model and its data access supplied
 * by the generic base view model. The constructor fills the model according to the execute type:
 * new, approval from a stored statement, copy of an existing operation, or edit/view. It adds paid
 * actions and subscribes to the model's change events only at the end. A changed GRZNumber
 * triggers a synchronous lookup that fills the car fields, and _isFound keeps those writes from
 * starting the lookup again. A changed work, transmission, engine or main axle number starts
 * CheckResultCar on a worker thread through BeginInvoke, with dialogs sent back through the
 * SynchronizationContext captured at construction.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.Registration;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.Registration;

using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;

using IS.DaldeNia.UI.Registration.Views;

using IS.DaldeNia.UI.Common.ViewModels;

using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// Модель отображения ВУ операции временной регистрации машины
    /// </summary>
    public class CarTempRegistrationOperationEditViewModel : AbstractOperationEditViewModel<TempRegistrationOperation, TempRegistrationOperationDAO, IS.DaldeNia.UI.Common.ViewModels.IEditView>
    {
        /// <summary>
        /// Signature matches CheckResultCar, so the check can be run through BeginInvoke and
        /// EndInvoke on this delegate type.
        /// </summary>
        public delegate void MyModelPropertyChangedDelegate(PropertyChangedEventArgs e);
        // Для асинхронного изменения ГРЗ
        // Флаг для того, чтобы когда мы знаем, что какте-то данные нашли, мы не запускали проверку на следующие значения
        private bool _isFound;

        #region Поля

        /// <summary>
        /// Typed as ITempRegistrationOperationEditView so the GRZ mask, aggregate tooltips and
        /// nested forms can be reached; some code tests it for null, but Save and several setters
        /// call it directly.
        /// </summary>
        public ITempRegistrationOperationEditView _view;
        /// <summary>
        /// SynchronizationContext для основного потока формы. 
        /// Нужен, чтобы разрешить вывод сообщений об ошибках в главном потоке формы.
        /// </summary>
        private SynchronizationContext uiContext;

        /// <summary>
        /// Свойство для привязки поля ввода ГРЗ.
        /// </summary>
        private bool _notStandartGrz;

        /// <summary>
        /// Свойство для привязки кнопки.
        /// </summary>
        private bool _hasNoGostax;

        /// <summary>
        /// Built once from Car.GrzMask and used in three places: to set NotStandartGrz, and to
        /// decide whether a typed GRZ is split into number, serial and area.
        /// </summary>
        private Regex rgx;

        /// <summary>
        /// Bound to CheckResultCar in the constructor; ExecuteMyAsynModel starts it and
        /// CallbackMyAsyncModelPropertyChanged ends it.
        /// </summary>
        MyModelPropertyChangedDelegate _myAsyncModelPropertyChanged;
        private bool flagExecuteMyAsynModel=false;
        #endregion

        #region Конструкторы

        /// <summary>
        /// Slots in properties, as the code reads them: index 0 may be a PersonView, index 1 a bool
        /// that requests a deregistration date when the array has exactly three items, and index 2
        /// the statement id for Approvance.
        /// </summary>
        public CarTempRegistrationOperationEditViewModel(
            ExecuteType executeType,
            TempRegistrationOperation item,
            ITempRegistrationOperationEditView view,
            object[] properties)
            : base(executeType, item, view)
        {
            // Captured on the constructing thread so that CheckCarOperation, running on a worker
            // thread, can marshal its message boxes and forms back here with Send.
            uiContext = SynchronizationContext.Current;
            rgx = new Regex(Car.GrzMask);
            _view = view;
            IsShowButtons = true;

            PersonView localPerson = null;
            // The person is taken only when slot 0 is a PersonView; otherwise new operations get a
            // null Person_Id.
            if (properties!=null &&properties[0] is PersonView)
            {
                localPerson= (PersonView)properties[0];
            }
            // Add and Approvance both start from a blank operation with this operation type, no
            // owner or leasing, the current date and time, and an end date exactly one year after
            // today.
            if (executeType == ExecuteType.Add
                || executeType == ExecuteType.Approvance)
            {
                Model.OperationType_Id = PlatformOperationTypeConsts.TempRegistrationOperation;
                Model.Person_Id = localPerson == null ? (long?)null : localPerson.Id;
                // Both setters only clear existing values. On a blank model they just raise change
                // notifications, and the leasing setter asks no question because there is no
                // leasing.
                HasTempRegistrationOwner = false;
                HasTempRegistrationLeasing = false;
                Model.OperationDate = DateTime.Now;
                Model.EndDate = DateTime.Today.AddYears(1);

                // Adds one PaidAction per paid action type configured for this operation type,
                // copying its current price, id and KBK.
                foreach (var item1 in GetDAO<PaidActionTypeDAO>().GetByOperationTypeId(Model.OperationType_Id.Value))
                {
                    AddPaidAction(
                        new PaidAction
                        {
                            Price = item1.Price,
                            PaidActionType_Id = item1.Id,
                            KBK = item1.KBK
                        });
                }
                // Set after the paid actions exist so that the setter can zero the prices it
                // targets. A false value returns early because _hasNoGostax already starts false.
                HasNoGostax = localPerson?.HasNoGostax ?? false;

            }

            if (executeType == ExecuteType.Approvance)
            {
                // properties[2] must hold the statement id here, and the statement found by it is
                // dereferenced without a check.
                var statement = GetDAO<EPGUCarRegistrationStatementDAO>().GetByPguId((string)properties[2]);
                Model.EPGUStatement_Id = statement.PguId;

                this.Model.Color = statement.Color;
                this.Model.WorkNumber = statement.WorkNumber;
                this.Model.EngineNumber = statement.EngineNumber;
                this.Model.MainAxleNumber = statement.MainAxleNumber;
                this.Model.TransmissionNumber = statement.TransmissionNumber;
                this.Model.OtherAxleNumber = statement.OtherAxleNumbers;
                this.Model.Color = statement.Color;


                // The mark name is copied only if a mark with the statement's name exists in the
                // current inspectorate; otherwise MarkName keeps its previous value.
                var mark = GetDAO<MarkDAO>().GetMarkByNameAndInspectorate(statement.Mark, Platform.DAL.Common.Current.Inspectorate_Id);
                if (mark != null)
                {
                    this.Model.MarkName = mark.Name;
                }
                int tmp;
                // IssueYear changes only when the statement's year text parses as an integer;
                // otherwise the model keeps its value and Save's 1930-to-current-year check
                // decides later.
                if (Int32.TryParse(statement.IssueYear, out tmp))
                {
                    this.Model.IssueYear = tmp;
                }
                this.Model.Name = statement.CarName;
                // Model_PropertyChanged is not subscribed yet, so assigning GRZNumber here starts
                // no lookup and no GRZ split.
                this.Model.GRZNumber = statement.Grz;
                // A statement GRZ that does not match the mask turns NotStandartGrz on, which
                // removes the input mask from the view's GRZ field.
                NotStandartGrz = !rgx.IsMatch(this.Model.GRZNumber);
            }

            if (executeType == ExecuteType.CopyAdd)
            {
                // На случай ксерокопии данных для переоформления регистрации, подгружаем операцию регистрации из базы,
                // чтобы обновить любые изменения ТО в базе данных, сделанные между созданием копии ВУ и операции в базе.
                var registrationOperation = GetDAO<TempRegistrationOperationDAO>().GetById(item.Id);
                
                // Same seeding as Add, but OperationDate takes today's date without a time part,
                // and the leasing flag is not reset because leasing may be copied below.
                Model.OperationType_Id = PlatformOperationTypeConsts.TempRegistrationOperation;
                Model.Person_Id = localPerson == null ? (long?)null : localPerson.Id;
                HasTempRegistrationOwner = false;
                Model.OperationDate = DateTime.Today;
                Model.EndDate = DateTime.Today.AddYears(1);
                foreach (var item1 in GetDAO<PaidActionTypeDAO>().GetByOperationTypeId(Model.OperationType_Id.Value))
                {
                    AddPaidAction(
                        new PaidAction
                        {
                            Price = item1.Price,
                            PaidActionType_Id = item1.Id,
                            KBK = item1.KBK
                        });
                }

                HasNoGostax = localPerson?.HasNoGostax ?? false;

                // Car data comes from the freshly loaded operation, not from the passed copy, so
                // the new operation reflects what is currently stored.
                this.Model.Color = registrationOperation.Color;
                this.Model.EngineNumber = registrationOperation.EngineNumber;
                this.Model.GRZNumber = registrationOperation.GRZNumber;
                this.Model.IssueYear = registrationOperation.IssueYear;
                this.Model.MainAxleNumber = registrationOperation.MainAxleNumber;
                this.Model.MarkName = registrationOperation.MarkName;
                this.Model.Name = registrationOperation.Name;
                this.Model.CarNameName = registrationOperation.CarNameName;
                this.Model.MarkGroup_Id = registrationOperation.MarkGroup_Id;
                this.Model.Note = registrationOperation.Note;
                this.Model.OtherAxleNumber = registrationOperation.OtherAxleNumber;
                // Если ВУ был служебный, то выбираем его из базы
                if (registrationOperation.TempRegistrationOwner != null)
                {
                    // The owner is matched again by name and address within the current
                    // inspectorate; if nothing matches, the new operation has no owner.
                    this.Model.TempRegistrationOwner = GetDAO<TempRegistrationOwnerDAO>().GetTempRegistrationOwnerByNameAndInspectorate(registrationOperation.TempRegistrationOwner.Name,
                        registrationOperation.TempRegistrationOwner.Address, Current.Inspectorate_Id);
                }
                // Если ВУ имел информацию о лизинге, то сохраняем ее в новой операции
                if (registrationOperation.TempRegistrationLeasing != null)
                {
                    // A new leasing object is filled with the contract number, contract date and
                    // end date, so the new operation does not share the source operation's leasing
                    // entity.
                    var leasing = new TempRegistrationLeasing();
                    leasing.ContractDate = registrationOperation.TempRegistrationLeasing.ContractDate;
                    leasing.ContractNumber = registrationOperation.TempRegistrationLeasing.ContractNumber;
                    leasing.EndDate = registrationOperation.TempRegistrationLeasing.EndDate;
                    this.Model.TempRegistrationLeasing = leasing;
                    // Leasing was set on the model directly rather than through
                    // HasTempRegistrationLeasing, so the bound inverse flag has to be raised by
                    // hand.
                    OnPropertyChanged(() => HasNotTempRegistrationLeasing);
                }
                this.Model.TransmissionNumber = registrationOperation.TransmissionNumber;
                this.Model.WorkNumber = registrationOperation.WorkNumber;
            }

            // Runs for every execute type, after any paid actions have been added above.
            RefreshPaidActionCollection();

            // Edit and View restore HasNoGostax from the stored IsNotGetGosTax. When it is true,
            // the setter runs and re-zeroes the matching prices before the form shows them.
            if (executeType == ExecuteType.Edit || executeType == ExecuteType.View)
            {
                HasNoGostax = Model?.IsNotGetGosTax ?? false;
                NotStandartGrz = !rgx.IsMatch(this.Model.GRZNumber);
            }

            // Only a three-item properties array whose slot 1 is true stamps a deregistration date
            // of now.
            if (properties != null && properties.Length == 3 && (bool)properties[1])
            {
                Model.DeregistrationDate = DateTime.Now;
            }
            OnPropertyChanged(() => HasTempRegistrationLeasing);
            // Model.Person_Id must have a value by this point for every execute type, because
            // Value is read without a check.
            PersonNumber = GetDAO<PersonDAO>().GetNumber(Model.Person_Id.Value);
            // Subscribed last so that none of the constructor's own model writes start a GRZ
            // lookup or a number check.
            Model.PropertyChanged += Model_PropertyChanged;

            _myAsyncModelPropertyChanged = CheckResultCar;
            _isFound = false;
        }
        #endregion
        // Выполняем асинхронную проверку
        
        private void CheckResultCar(PropertyChangedEventArgs e)
        {
            // Runs on a thread pool thread through BeginInvoke. The four property names are
            // computed to tell which aggregate field triggered the check and which tooltip slot to
            // use.
            var propertyNameOfWorkNumber = GetPropertyName((TempRegistrationOperation x) => x.WorkNumber);
            var propertyNameOfTransmissionNumber = GetPropertyName((TempRegistrationOperation x) => x.TransmissionNumber);
            var propertyNameOfEngineNumber = GetPropertyName((TempRegistrationOperation x) => x.EngineNumber);
            var propertyNameOfMainAxleNumber = GetPropertyName((TempRegistrationOperation x) => x.MainAxleNumber);
            var notFoundMessage = "Ничего не найдено";
            // CheckCarOperation may block this thread while the UI thread shows a Yes/No dialog
            // and, on Yes, opens the found record.
            var elem = CheckCarOperation(e.PropertyName);
            if (elem != null)
            {
                // Only a stealing record leads to the stolen tooltip and the clearing of the
                // field. A CarView result gets neither a tooltip nor a clear here.
                if (elem is IS.DaldeNia.Core.Data.Stealing)
                {
                    if (e.PropertyName == propertyNameOfWorkNumber && _view != null)
                    {
                        _view.ShowAggregateToolTip("Машина с заводским номером " + Model.WorkNumber + " числится в угоне", AggregateTypeConsts.Work);
                   
                    }
                    else if (e.PropertyName == propertyNameOfTransmissionNumber && _view != null)
                    {
                        _view.ShowAggregateToolTip("Машина с номером КПП " + Model.TransmissionNumber + " числится в угоне", AggregateTypeConsts.Transmission);
                    }
                    else if (e.PropertyName == propertyNameOfEngineNumber && _view != null)
                    {
                        _view.ShowAggregateToolTip("Машина с номером двигателя " + Model.EngineNumber + " числится в угоне", AggregateTypeConsts.Engine);
                    }
                    else if (e.PropertyName == propertyNameOfMainAxleNumber && _view != null)
                    {
                        _view.ShowAggregateToolTip("Машина с номером осн. моста " + Model.MainAxleNumber + " числится в угоне", AggregateTypeConsts.MainAxle);
                    }
                    // _isFound is raised around the reflective clear so that Model_PropertyChanged
                    // skips its EndDate and GRZ branch. Its aggregate branch is outside that test,
                    // so clearing the field still starts a new check for the now empty value.
                    _isFound = true;
                    if (Model != null)
                    {
                        // The offending number is wiped only when Options.CheckTempRegistration is
                        // on; otherwise the tooltip alone reports the match.
                        if(Options.CheckTempRegistration)
                            Model.GetType().GetProperty(e.PropertyName).SetValue(Model, null, null);
                        
                    }
                    _isFound = false;

                }
                
            }
            else // если ничего не найдено
            {
                // A null result replaces the loading text with the not-found message in the slot
                // of the field that changed.
                if (e.PropertyName == propertyNameOfWorkNumber && _view != null)
                {
                 _view.ShowAggregateToolTip(notFoundMessage, AggregateTypeConsts.Work);
                }
                else if (e.PropertyName == propertyNameOfTransmissionNumber && _view != null)
                {
                    _view.ShowAggregateToolTip(notFoundMessage, AggregateTypeConsts.Transmission);
                }
                else if (e.PropertyName == propertyNameOfEngineNumber && _view != null)
                {
                    _view.ShowAggregateToolTip(notFoundMessage, AggregateTypeConsts.Engine);
                }
                else if (e.PropertyName == propertyNameOfMainAxleNumber && _view != null)
                {
                    _view.ShowAggregateToolTip(notFoundMessage, AggregateTypeConsts.MainAxle);
                }
            }
        }
        
        // Проверка номеров
        private object CheckCarOperation(string propertyName)
        {
            // Filled by the DAO; used below either as the Yes/No question when something was found
            // or as a standalone warning when nothing was.
            string message;
            object elem = null;
            if (Model != null)
            {
                // All four numbers are passed in every call, and propertyName tells CheckNumbers
                // which one is being checked.
                var checkItem = new CarOperation
                {
                    WorkNumber = Model.WorkNumber,
                    TransmissionNumber = Model.TransmissionNumber,
                    EngineNumber = Model.EngineNumber,
                    MainAxleNumber = Model.MainAxleNumber
                };
                elem = GetDAO<CarOperationDAO>().CheckNumbers(checkItem, propertyName, out message, false);
                if (elem != null)
                {
                    if (_view != null)
                    {
                        // Send is synchronous, so the lambda has already assigned mbResult when it
                        // is read below; No is only the starting value.
                        var mbResult = MessageBoxResult.No;
                        uiContext.Send(state => mbResult = _view.ShowMessage(message,
                                MessageBoxButton.YesNo, MessageBoxImage.Exclamation), null);

                        if (mbResult == MessageBoxResult.Yes)
                        {
                            // On Yes, the found record opens read-only in the form that matches
                            // its type, again marshalled to the UI thread.
                            if (elem is CarView)
                            {
                                if (_view != null)
                                    uiContext.Send(state => _view.CarInfoForm.Execute(ExecuteType.View, elem as CarView), null);
                            }
                            else if (elem is IS.DaldeNia.Core.Data.Stealing)
                            {
                                if (_view != null)
                                    uiContext.Send(state => _view.StealingEditForm.Execute(ExecuteType.View, elem as IS.DaldeNia.Core.Data.Stealing), null);
                            }
                            else
                            {
                                // Thrown on the worker thread; it reaches
                                // CallbackMyAsyncModelPropertyChanged through EndInvoke and is
                                // shown from there.
                                throw new NotSupportedException(String.Format("Неподдерживаемый тип элемента при проверке номеров: {0}", elem.GetType().Name));
                            }
                        }
                    }
                }
                else if (!String.IsNullOrWhiteSpace(message))
                {
                    if (_view != null)
                    {
                        uiContext.Send(state => _view.ShowMessage(message,
                                MessageBoxButton.OK, MessageBoxImage.Exclamation), null);
                    }
                }
            }
            return elem;
        }

        #region Реализация базового класса

        /// <summary>
        /// Флаг для одновременной работы с операциями временных регистраций и подозрений машины в угоне.
        /// </summary>
        public bool IsDeregistration { get; set; }

        /// <summary>
        /// Checks run in a fixed order: deregistration date, then GRZ, then issue year. The first
        /// failure shows an error and returns false without calling base.Save.
        /// </summary>
        protected override bool Save(bool exit)
        {
            if (IsDeregistration)
            {
                if (Model.DeregistrationDate == null)
                {
                    _view.ShowMessage("Отсутствует дата снятия с учёта", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                // Only the date parts are compared. A deregistration date of today at any hour
                // passes; any date after today fails.
                var tmp = Model.DeregistrationDate?.Date;
                if (tmp > DateTime.Now.Date)
                {
                    _view.ShowMessage("Дата снятия с учёта не должна быть больше текущей даты",
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            if (string.IsNullOrWhiteSpace(Model.GRZNumber))
            {
                _view.ShowMessage("Не заполнено поле \"Гос. рег. знак\".",
                    MessageBoxButton.OK, MessageBoxImage.Exclamation);

                return false;
            }

            // The accepted range is inclusive at both ends: 1930 and the current year pass, while
            // 1929 and next year fail.
            if ((Model.IssueYear < 1930) || (Model.IssueYear > DateTime.Now.Year))
            {
                _view.ShowMessage("Год выпуска машины не может быть меньше 1930-го года или больше текущего.",
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return false;
            }
            
            return base.Save(exit);
        }

        /// <summary>
        /// Коллекция для ComboBox выбора цвета машины.
        /// </summary>
        public ListCollectionView ColorCollection { get; private set; }

        /// <summary>
        /// Коллекция для ComboBox выбора категории машины.
        /// </summary>
        public RangeListCollectionView CategoryCollection { get; private set; }

        /// <summary>
        /// True when the operation is linked to a statement, as Approvance sets it; OpenStatement
        /// relies on the same test.
        /// </summary>
        public bool HasEPGUStatement => Model.EPGUStatement_Id != null;

        /// <summary>
        /// The getter builds a Mark holding only the name, so its Id is 0. Assigning such an object
        /// back only copies the name and skips the database load.
        /// </summary>
        public Mark Mark
        {
            get
            {
                if (Model.MarkName != null)
                {
                    return new Mark { Name = Model.MarkName };
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    Model.MarkName = value.Name;

                    // A mark with a real Id is loaded in its own unit of work together with its
                    // car name, which fills Name, CarNameName and MarkGroup_Id. The mark's
                    // CarName_Id must have a value.
                    if (value.Id != 0)
                    {
                        Mark mark = null;
                        CarName carName = null;
                        using (var unitOfWork = new UnitOfWork(false))
                        {
                            mark = new MarkDAO(unitOfWork).GetById(value.Id);
                            carName = new CarNameDAO(unitOfWork).GetById(mark.CarName_Id.Value);
                        }
                        Model.Name = carName.Name;
                        Model.CarNameName = carName.Name;
                        Model.MarkGroup_Id = carName.MarkGroup_Id;
                    }
                }
                else
                {
                    Model.MarkName = null;
                }
                // Notifications are raised for the model paths too, since the model's own fields
                // changed here without passing through their bindings.
                OnPropertyChanged(() => Mark);
                OnPropertyChanged(() => Model.MarkName);
                OnPropertyChanged(() => Model.CarNameName);
                OnPropertyChanged(() => Model.Name);
            }
        }

        /// <summary>
        /// Свойство для привязки выбора служебного ВУ.
        /// </summary>
        public TempRegistrationOwner TempRegistrationOwner
        {
            get { return Model.TempRegistrationOwner; }
            set
            {
                // A chosen owner is reloaded by its id through the DAO, so the model holds the
                // DAO's instance rather than the object the combo box supplied.
                Model.TempRegistrationOwner =
                    (value != null)
                        ? GetDAO<TempRegistrationOwnerDAO>().GetById(value.Id)
                        : value;
                OnPropertyChanged(() => HasTempRegistrationOwner);
            }
        }
        /// <summary>
        /// Свойство для привязки данных о лизинге.
        /// </summary>
        public bool HasNotTempRegistrationLeasing
        {
            get { return !HasTempRegistrationLeasing; }
            set { HasTempRegistrationLeasing = !value; }
        }

        /// <summary>
        /// Свойство для привязки данных о выборе ВУ.
        /// </summary>
        public bool HasTempRegistrationOwner
        {
            get
            {
                return Model.TempRegistrationOwner != null;
            }
            set
            {
                // Only false does anything to the model, by clearing the owner. True just
                // re-raises the flag, which stays false until an owner is picked through
                // TempRegistrationOwner.
                if (!value && Model.TempRegistrationOwner != null)
                {
                    Model.TempRegistrationOwner = null;
                    OnPropertyChanged(() => TempRegistrationOwner);
                }
                OnPropertyChanged(() => HasTempRegistrationOwner);
            }
        }

        /// <summary>
        /// Свойство для привязки данных о информации по лизингу.
        /// </summary>
        public bool HasTempRegistrationLeasing
        {
            get
            {
                return Model.TempRegistrationLeasing != null;
            }
            // True creates and attaches an empty leasing through the DAO, unless one is already
            // present. False asks for confirmation and deletes the leasing locally only on Yes.
            set
            {
                if (value)
                {
                    if (Model.TempRegistrationLeasing == null)
                    {
                        Model.TempRegistrationLeasing = GetDAO<TempRegistrationLeasingDAO>().Add(new TempRegistrationLeasing());
                    }
                }
                else
                {
                    if ((Model.TempRegistrationLeasing != null) &&
                        (_view.ShowMessage("Вы уверены, что хотите удалить лизинг?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes))
                    {
                        GetDAO<TempRegistrationLeasingDAO>().DeleteFromLocal(Model.TempRegistrationLeasing);
                    }
                    
                }
                // Both flags are raised in every case, so a checkbox unticked and then refused on
                // No re-reads the model and shows its actual state again.
                OnPropertyChanged(() => HasNotTempRegistrationLeasing);
                OnPropertyChanged(() => HasTempRegistrationLeasing);
            }
        }

        /// <summary>
        /// Свойство для привязки выбора ГРЗ.
        /// </summary>
        public bool NotStandartGrz
        {
            get { return _notStandartGrz; }
            set
            {
                // The mask is switched in the view before the field is stored, so _view must
                // already be set when this is assigned.
                if (value)
                    _view.DeleteMaskFromGrz();
                else
                    _view.SetMaskToGrz();

                _notStandartGrz = value;
                OnPropertyChanged(() => NotStandartGrz);
            }
        }

        /// <summary>
        /// Свойство для привязки выбора "Не взимать платежи".
        /// </summary>
        public bool HasNoGostax
        {
            get { return _hasNoGostax; }
            set
            {
                // The early return makes the price recalculation run only on a real change, and
                // the constructor relies on this when it assigns false.
                if (value == _hasNoGostax)
                {
                    return;
                }
                // Going through each configured paid action type, matching paid actions in payment
                // group 3 are zeroed when the flag is set. Clearing the flag gives them the type's
                // current configured price, not the price they had before.
                if (value)
                {
                    foreach (var paidActionType in
                        GetDAO<PaidActionTypeDAO>().GetByOperationTypeId(Model.OperationType_Id.Value))
                    {
                        foreach (
                            var paidAction in
                                from x in Model.PaidAction
                                where
                                    x.PaidActionType_Id == paidActionType.Id &&
                                    x.InternalPaidActionType?.PaymentGroup_Id == 3
                                select x)
                        {
                            paidAction.Price = 0m;
                        }
                    }
                }
                else
                {
                    foreach (var paidActionType in
                        GetDAO<PaidActionTypeDAO>().GetByOperationTypeId(Model.OperationType_Id.Value))
                    {
                        foreach (
                            var paidAction in
                                from x
                                in Model.PaidAction
                                where x.PaidActionType_Id == paidActionType.Id &&
                                      x.InternalPaidActionType?.PaymentGroup_Id == 3
                                select x)
                        {
                            paidAction.Price = paidActionType.Price;
                        }
                    }
                }
                _hasNoGostax = value;
                // Stored on the model so that a later Edit or View can restore the flag from
                // IsNotGetGosTax.
                Model.IsNotGetGosTax = value;
                RefreshPaidActionCollection();
                OnPropertyChanged(() => HasNoGostax);
            }
        }

        /// <summary>
        /// Raised on whatever thread changed the model, which includes the worker thread when
        /// CheckResultCar clears a field. The _isFound test shields only the EndDate and GRZ
        /// handling.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!_isFound)
            {
                if (e.PropertyName == GetPropertyName((TempRegistrationOperation x) => x.EndDate))
                {
                    // Every end date change is mirrored into DeregistrationDate.
                    Model.DeregistrationDate = Model.EndDate;
                }
                if (e.PropertyName == GetPropertyName((TempRegistrationOperation x) => x.GRZNumber))
                {
                    var message = string.Empty;
                    // The lookup runs synchronously on each GRZ change, including when the value
                    // is cleared below or by the user.
                    var cv = GetDAO<CarViewDAO>().GetByGRZOnRegistration(Model.GRZNumber, ref message);

                    if (!string.IsNullOrWhiteSpace(message))
                    {
                        _view.ShowMessage(message, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }

                    if (cv != null)
                    {
                        // _isFound suppresses re-entry into this branch while the found car's
                        // fields are copied. The copied aggregate numbers still reach the branch
                        // below, so each one starts its own number check.
                        _isFound = true;
                        Model.IssueYear = cv.IssueYear;
                        Model.Color = cv.Color;
                        Model.Name = cv.CarName;
                        Model.WorkNumber = cv.WorkNumber;
                        Model.EngineNumber = cv.EngineNumber;
                        Model.TransmissionNumber = cv.TransmissionNumber;
                        Model.MainAxleNumber = cv.MainAxleNumber;
                        Model.OtherAxleNumber = cv.OtherAxleNumbers;
                        _isFound = false;
                        // Assigned after _isFound is cleared, through the Mark setter, which also
                        // loads the car name when the returned mark has an Id. The found car's
                        // Car_Id must have a value.
                        Mark = GetDAO<CarDAO>().GetMarkByCarId(cv.Car_Id.Value);
                        _view.ShowSpecialDocumentToolTip(
                            "Машина с ГРЗ " + Model.GRZNumber + " найдена." + "\r\n Поля заполнены автоматически", PlatformSpecialDocumentTypeConsts.Grz);
                    }
                    else
                    {
                        _view.ShowSpecialDocumentToolTip("Машин с ГРЗ " + Model.GRZNumber + " не найдено",
                            PlatformSpecialDocumentTypeConsts.Grz);
                    }
                    if (!String.IsNullOrEmpty(Model.GRZNumber))
                    {
                        // Only a GRZ that matches the mask and has at most 11 characters is split
                        // at its spaces. For example, "1234 AB 27" gives number "1234", serial
                        // "AB" and area "27". The number and area are then converted with
                        // Convert.ToInt32.
                        if (rgx.IsMatch(Model.GRZNumber, 0) && Model.GRZNumber.Length <= 11)
                        {
                            var tmpGRZ = Model.GRZNumber;
                            var GRZnum = tmpGRZ.Substring(0, tmpGRZ.IndexOf(" "));
                            tmpGRZ = tmpGRZ.Substring(Model.GRZNumber.IndexOf(" ") + 1,
                                tmpGRZ.Length - 1 - Model.GRZNumber.IndexOf(" "));
                            var GRZSerial = tmpGRZ.Substring(0, tmpGRZ.IndexOf(" "));
                            tmpGRZ = tmpGRZ.Substring(tmpGRZ.IndexOf(" ") + 1, tmpGRZ.Length - 1 - tmpGRZ.IndexOf(" "));
                            var GRZArea = tmpGRZ;
                            if (
                                CheckSpecialDocument(PlatformSpecialDocumentTypeConsts.Grz, GRZSerial,
                                    Convert.ToInt32(GRZnum), Convert.ToInt32(GRZArea)) == false)
                            {
                                // A rejected GRZ is cleared, which raises this handler again with
                                // an empty value. The split is then skipped by the IsNullOrEmpty
                                // test.
                                Model.GRZNumber = null;
                            }
                        }
                    }
                }
                
            }
            // This test is outside the _isFound guard, so changes made by the GRZ autofill or by
            // CheckResultCar's clearing also start checks.
            if (e.PropertyName == GetPropertyName((TempRegistrationOperation x) => x.WorkNumber) || e.PropertyName == GetPropertyName((TempRegistrationOperation x) => x.TransmissionNumber) ||
                e.PropertyName == GetPropertyName((TempRegistrationOperation x) => x.EngineNumber) ||
                e.PropertyName == GetPropertyName((TempRegistrationOperation x) => x.MainAxleNumber))
            {
                if (!flagExecuteMyAsynModel)
                {
                    flagExecuteMyAsynModel = true;
                }
                ExecuteMyAsynModel(e);
            }
        }
        #endregion

        /// <summary>
        /// Opens the linked statement read-only and does nothing when the operation has none.
        /// </summary>
        public void OpenStatement()
        {
            if (Model.EPGUStatement_Id != null)
            {
                _view.EPGUCarRegistrationStatementEditForm.Execute(ExecuteType.View, GetDAO<EPGUCarRegistrationStatementDAO>().GetByPguId(Model.EPGUStatement_Id));
            }
        }

        #region Реализация базового класса

        /// <summary>
        /// Загрузка данных.
        /// </summary>
        protected override void LoadData()
        {
            // Categories are reloaded on each call, and the leasing flag is re-raised so that
            // bindings read it against the loaded model.
            CategoryCollection = new RangeListCollectionView(GetDAO<CategoryDAO>().GetAll());
            OnPropertyChanged(() => HasTempRegistrationLeasing);
        }

        /// <summary>
        /// Операции при сохранении изменений.
        /// </summary>
        protected override void SaveChanges()
        {
            // The saved owner and leasing follow the flags at save time. A false flag drops any
            // object still attached to the model.
            if (!HasTempRegistrationOwner)
            {
                Model.TempRegistrationOwner = null;
            }
            // At save time every paid action of each configured type is zeroed, without the
            // payment group 3 filter that the HasNoGostax setter applies.
            if (HasNoGostax)
            {
                foreach (
                    var paidActionType in
                        GetDAO<PaidActionTypeDAO>().GetByOperationTypeId(Model.OperationType_Id.Value))
                {
                    foreach (var paidAction in
                        Model.PaidAction.Where(x => x.PaidActionType_Id == paidActionType.Id))
                    {
                        paidAction.Price = 0m;
                    }
                }
            }
            if (!HasTempRegistrationLeasing)
            {
                Model.TempRegistrationLeasing = null;
            }

            base.SaveChanges();
        }

        private void ExecuteMyAsynModel(PropertyChangedEventArgs e)
        {
            // BeginInvoke queues CheckResultCar on the thread pool and returns at once. The
            // loading tooltip below is then set on the calling thread while the check runs.
            _myAsyncModelPropertyChanged.BeginInvoke(e, CallbackMyAsyncModelPropertyChanged, null);
            var propertyNameOfWorkNumber = GetPropertyName((TempRegistrationOperation x) => x.WorkNumber);
            var propertyNameOfTransmissionNumber = GetPropertyName((TempRegistrationOperation x) => x.TransmissionNumber);
            var propertyNameOfEngineNumber = GetPropertyName((TempRegistrationOperation x) => x.EngineNumber);
            var propertyNameOfMainAxleNumber = GetPropertyName((TempRegistrationOperation x) => x.MainAxleNumber);
            var message = "Загрузка...";
            if (e.PropertyName == propertyNameOfWorkNumber)
            {
                _view.ShowAggregateToolTip(message, AggregateTypeConsts.Work);
            }
            else if (e.PropertyName == propertyNameOfTransmissionNumber)
            {
                _view.ShowAggregateToolTip(message, AggregateTypeConsts.Transmission);
            }
            else if (e.PropertyName == propertyNameOfEngineNumber)
            {
                _view.ShowAggregateToolTip(message, AggregateTypeConsts.Engine);
            }
            else if (e.PropertyName == propertyNameOfMainAxleNumber)
            {
                _view.ShowAggregateToolTip(message, AggregateTypeConsts.MainAxle);
            }
        }

        /// <summary>
        /// Runs on the thread pool when CheckResultCar finishes or throws, not on the UI thread.
        /// </summary>
        private void CallbackMyAsyncModelPropertyChanged(IAsyncResult result)
        {
            try
            {
                // EndInvoke rethrows whatever CheckResultCar threw on the worker thread. Here it
                // is caught and shown to the user.
                _myAsyncModelPropertyChanged.EndInvoke(result);
                flagExecuteMyAsynModel = true;
            }
            catch (Exception ex)
            {
                // The captured UI context is passed along with the exception so that the failure
                // can be reported to the form's thread.
                ShowCheckFailure(uiContext, ex);
            }
            
        }
        #endregion
    }
}
