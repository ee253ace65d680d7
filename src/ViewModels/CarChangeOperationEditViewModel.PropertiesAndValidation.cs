/*
 * Exposes the editable state of a car change operation to the view: most properties read and write
 * through Model (a CarOperation) and raise OnPropertyChanged. Some setters also add or remove
 * linked records through GetDAO<...>() objects, using DeleteFromLocal for removals. Engine power
 * is kept in both kilowatts and horsepower, and boolean guard fields stop their setters from
 * re-entering themselves. Flags for the paid PSM change, special notes, SVR notes and leasing
 * create or drop the linked data when toggled. LoadData fills the lookup collections, and
 * IsValidate runs the business-layer check, switches the view to a tab chosen by the kind of
 * invalid object, and returns the result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Data;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.BLL.Registration;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// Базовая ViewModel для модальных окон редактирования операций изменения модели
    /// </summary>
    public partial class CarChangeOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {

        #region Properties

        /// <summary>
        /// When set, walks every paid action type returned for
        /// PlatformActionTypeConsts.ChangePsmRegistration. True adds a PaidAction copying that
        /// type's Price, Id and KBK unless Model already holds one of that type, so setting true
        /// twice adds no duplicate. False removes the first matching PaidAction through
        /// DeleteFromLocal. After the loop the backing field is stored, the paid action collection
        /// is refreshed and the change is raised.
        /// </summary>
        public bool IsGetMoneyByChagePSM
        {
            get { return _isGetMoneyByChagePSM; }
            set
            {
                // The unbraced if/else below is the whole loop body, so each paid action type is
                // handled on its own.
                foreach (var pat in GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.ChangePsmRegistration))

                    if (value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                    {
                        AddPaidAction(new PaidAction() { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                    } else if (!value) {
                        var item = Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).FirstOrDefault();
                        if(item != null){
                            GetDAO<PaidActionDAO>().DeleteFromLocal(item);
                        }
                    }

                _isGetMoneyByChagePSM = value;
                RefreshPaidActionCollection();
                OnPropertyChanged(() => IsGetMoneyByChagePSM);
            }
        }

        /// <summary>
        /// Признак доступности перевыдачи ГРЗ
        /// </summary>
        public bool IsActiveReissueGRZ { get { return GrzSpecialDocument.IsEnabled; } }

        /// <summary>
        /// Признак включенности кнопки замены номерного агрегата
        /// </summary>
        public bool IsAggregateChangeEnabled
        {
            // Returns false only when Model exists, the operation is a CarDuplicateOperation and
            // _isAggregateChangeEnabledRegionOption is false; a null Model yields true.
            get
            {
                if (Model != null)
                    if (Model.OperationType_Id == PlatformOperationTypeConsts.CarDuplicateOperation
                        && !_isAggregateChangeEnabledRegionOption)
                        return false;

                return true;
            }
        }

        /// <summary>
        /// Признак включенности кнопки замены номерных агрегатов
        /// </summary>
        public bool IsAggregateChangedEnabledWithTrailer
        {
            // Same rule as IsAggregateChangeEnabled, with one more case: isTrailer() returning
            // true also gives false.
            get
            {
                if (Model != null)
                    if (Model.OperationType_Id == PlatformOperationTypeConsts.CarDuplicateOperation
                        && !_isAggregateChangeEnabledRegionOption)
                        return false;
                if (isTrailer())
                    return false;
                return true;
            } 
        }

        /// <summary>
        /// Returns true when the mark group Id or its ParentMarkGroup_Id equals 3, 4 or 10. For
        /// example, group 7 with parent 4 gives true, while group 7 with no parent gives false. A
        /// missing CarName or MarkGroup becomes null through the null-conditional reads and matches
        /// none of the values. Model, Model.Car and Model.Car.Mark must be non-null.
        /// </summary>
        private bool isTrailer()
        {
            var muGro = Model.Car.Mark.CarName?.MarkGroup?.Id;
            var paMuGro = Model.Car.Mark.CarName?.MarkGroup?.ParentMarkGroup_Id;
            return false
                   || muGro == 3
                   || muGro == 4
                   || muGro == 10
                   || paMuGro == 3
                   || paMuGro == 4
                   || paMuGro == 10;
        }

        /// <summary>
        /// Признак включенности кнопки замены документов на агрегаты
        /// </summary>
		public bool IsAggregateDocumentsEnabled { get { return Model != null && !IsAggregatesRemoving; } }

        /// <summary>
        /// Получает или задает признак, указывающий, нужно ли конвертировать мощность двигателя из лошадиных сил в киловатты.
        /// </summary>
        public bool ConvertEnginePower
        {
            get { return _convertEnginePower; }
            // Turning the flag on fills in one side. If EnginePowerKW is null or 0, kilowatts are
            // computed with Model.GetKW(); otherwise horsepower is recomputed with Model.GetLs().
            // Both go through the property setters below, so their guards and rounding apply.
            // Turning the flag off changes no power value.
            set
            {
                _convertEnginePower = value;
                if (_convertEnginePower)
                {
                    if (EnginePowerKW == null || EnginePowerKW == 0)
                        EnginePowerKW = Model.GetKW();
                    else
                        EnginePowerLS = Model.GetLs();
                }
                OnPropertyChanged(() => ConvertEnginePower);
            }
        }

        /// <summary>
        /// Мощность двигателя в киловаттах.
        /// </summary>
        public decimal? EnginePowerKW
        {
            get { return Model.EnginePowerKWRounded; }
            set
            {
                // isKwChanging makes any assignment to EnginePowerKW made while this setter is
                // still running return at once without effect.
                if (isKwChanging)
                    return;
                isKwChanging = true;

                // Null is stored as 0, and the value is rounded to three decimals with
                // decimal.Round's default banker's rounding, so 73.5495 becomes 73.550 and 1.0005
                // becomes 1.000.
                Model.EnginePowerKWRounded = decimal.Round(value ?? 0, 3); ;

                // Category and horsepower are recalculated only when region option 258 has
                // ValueData "0"; with any other value only the kilowatt figure changes.
                if (GetDAO<RegionOptionDAO>().Get(258).ValueData == "0")
                {
                    // Client.GetCategory works from Model, which already holds the new kilowatt
                    // value; a null result clears Model.Category instead of looking a category up.
                    var categoryId = Client.GetCategory(Model);
                    Model.Category = categoryId.HasValue ? GetDAO<CategoryDAO>().GetById(categoryId.GetValueOrDefault()) : null;
                    // Horsepower is written straight to Model.EnginePowerLS, bypassing the
                    // EnginePowerLS setter and its guard.
                    if (ConvertEnginePower && Model.IsLsDifferent)
                        Model.EnginePowerLS = Model.GetLs();

                }

                // The notification is raised before the guard is cleared, so a handler that sets
                // EnginePowerKW in response is ignored.
                OnPropertyChanged(() => EnginePowerKW);
                isKwChanging = false;
            }
        }

        /// <summary>
        /// Мощность двигателя в лошадиных силах.
        /// </summary>
        public decimal? EnginePowerLS
        {
            get { return Model.EnginePowerLSRounded; }
            set
            {
                // isLsChanging ignores any assignment to EnginePowerLS made while this setter is
                // still running.
                if (isLsChanging)
                    return;
                isLsChanging = true;

                // Null becomes 0 and the value is rounded to three decimals, as for kilowatts.
                Model.EnginePowerLSRounded = decimal.Round(value ?? 0, 3);

                // Kilowatts are recomputed directly on Model.EnginePowerKW, so no EnginePowerKW
                // notification or category recalculation runs from here.
                if (ConvertEnginePower && Model.IsLsDifferent)
                        Model.EnginePowerKW = Model.GetKW();

                Model.IsLsDifferent = Model.IsLsDifferent;

                OnPropertyChanged(() => EnginePowerLS);
                isLsChanging = false;
            }
        }

        /// <summary>
        /// Наименование модели двигателя у заменяемого автомобиля.
        /// </summary>
        public string ParentEngineName
        {
            get
            {
                // Returns null when there is no Parent instead of dereferencing it.
                if (Parent == null)
                    return null;

                return Parent.EngineModelName;
            }
        }

        /// <summary>
        /// Получает или задает наименование модели двигателя автомобиля.
        /// </summary>
        public string EngineModelName
        {
            get { return Model.EngineModelName; }
            set
            {
                // Dependent values are only touched when the name actually changes; the change
                // notification below is raised either way.
                if (Model.EngineModelName != value)
                {
                    Model.EngineModelName = value;

                    if (value != null)
                    {
                        // Takes the first entry of MarkEngineModelCollection whose Name equals the
                        // value exactly; an unknown name leaves the current power and volume as
                        // they are.
                        MarkEngineModel engineModel =

                            MarkEngineModelCollection.OfType<MarkEngineModel>().Where(x => x.Name == value).FirstOrDefault();

                        if (engineModel != null)
                        {
                            // Kilowatts are always copied through the EnginePowerKW setter, with
                            // its rounding and possible category update. Horsepower is copied only
                            // when the engine model has a value, so an existing figure is not
                            // replaced with null.
                            EnginePowerKW = engineModel.EngineModel.EnginePowerKW;
                            if (engineModel.EngineModel.EnginePowerLS != null)
                                EnginePowerLS = engineModel.EngineModel.EnginePowerLS;
                            Model.EngineVolume = engineModel.EngineModel.EngineVolume;
                        }
                    }
                    else
                    {
                        // Clearing the name clears power and volume; the setters hand Model 0 for
                        // both powers, since they replace null with 0.
                        EnginePowerLS = null;
                        EnginePowerKW = null;
                        Model.EngineVolume = null;
                    }
                }
                OnPropertyChanged(() => EngineModelName);
            }
        }

        /// <summary>
        /// Список опций выбора моделей двигателей.
        /// </summary>
        public List<MarkEngineModel> ListMarkEngineModel { get; set; }

        /// <summary>
        /// Получает или задает признак наличия особой отметки у создаваемого ТС.
        /// </summary>
        public bool HasSpecialNotes
        {
            // Reads true when the flag was set or Model already has SpecialNotes, so existing
            // notes show as ticked even when the field is false.
            get { return _hasSpecialNotes || Model.SpecialNotes != null; }
            set
            {
                _hasSpecialNotes = value;

                // Unticking discards the notes; ticking by itself creates nothing.
                if (!value)
                    Model.SpecialNotes = null;

                OnPropertyChanged(() => HasSpecialNotes);
            }
        }

        /// <summary>
        /// Получает или задает признак наличия отметки СВР у создаваемого ТС
        /// </summary>
        public bool HasSvrNotes
        {
            // Same rules as HasSpecialNotes, applied to _hasSvrNotes and Model.SvrNotes.
            get { return _hasSvrNotes || Model.SvrNotes != null; }
            set
            {
                _hasSvrNotes = value;

                if (!value)
                    Model.SvrNotes = null;

                OnPropertyChanged(() => HasSvrNotes);
            }
        }

        /// <summary>
        /// Есть ли лизинг.
        /// </summary>
        public bool HasLeasing
        {
            // Derived only from Model.Car.Leasing; there is no backing field.
            get { return Model.Car.Leasing != null; }
            set
            {
                // Ticking creates a Leasing through LeasingDAO.Create only when none exists, so
                // repeated ticks keep the same record.
                if (value)
                {
                    // Создание
                    if (Model.Car.Leasing == null)
                        Model.Car.Leasing = GetDAO<LeasingDAO>().Create();
                }
                else if (Model.Car.Leasing != null && _view.DeleteMessage())
                {
                    // Reached only when a Leasing exists and _view.DeleteMessage() returns true.
                    // The leasing images are queued in ListImagesToDelete before the visible list
                    // is cleared, because clearing first would leave nothing to queue.
                    GetDAO<LeasingDAO>().DeleteFromLocal(Model.Car.Leasing);
                    ImageControlModelLeasing.ListImagesToDelete.AddRange(ImageControlModelLeasing.Images);
                    ImageControlModelLeasing.Images.Clear();
                }

                // Raised even when DeleteMessage returns false, so a bound control reads the
                // getter again and shows true while the Leasing remains.
                OnPropertyChanged(() => HasLeasing);
            }
        }

        /// <summary>
        /// Дата окончания osago
        /// </summary>
        public DateTime? OsagoEndDate
        {
            // The getters of the OSAGO properties return null when Model.Car has no MainOsago.
            get { return Model.Car.MainOsago == null ? default(DateTime?) : Model.Car.MainOsago.EndDate; }
            set
            {
                // The setters of the OSAGO properties require MainOsago to exist; if it is null,
                // Trace.Assert reports the failure and the next line then throws a
                // NullReferenceException.
                Trace.Assert(Model.Car.MainOsago != null);
                Model.Car.MainOsago.EndDate = value;
                OnPropertyChanged(() => OsagoEndDate);
            }
        }

        /// <summary>
        /// Нестандартный номер osago
        /// </summary>
        public string OsagoNotStandardNumber
        {
            get { return Model.Car.MainOsago == null ? null : Model.Car.MainOsago.NotStandardNumber; }
            set
            {
                Trace.Assert(Model.Car.MainOsago != null);
                Model.Car.MainOsago.NotStandardNumber = value;
                OnPropertyChanged(() => OsagoNotStandardNumber);
            }
        }

        /// <summary>
        /// Номер osago
        /// </summary>
        public string OsagoNumber
        {
            get { return Model.Car.MainOsago == null ? null : Model.Car.MainOsago.Number; }
            set
            {
                Trace.Assert(Model.Car.MainOsago != null);
                // The number is left-padded with zeros to 10 characters, for example "12345"
                // becomes "0000012345". Longer strings are kept unchanged; an empty or null value
                // clears the number.
                Model.Car.MainOsago.Number = string.IsNullOrEmpty(value) ? null : value.PadLeft(10, '0');
                OnPropertyChanged(() => OsagoNumber);
            }
        }

        /// <summary>
        /// Серия osago
        /// </summary>
        public string OsagoSerie
        {
            get { return Model.Car.MainOsago == null ? null : Model.Car.MainOsago.Serie; }
            set
            {
                Trace.Assert(Model.Car.MainOsago != null);
                Model.Car.MainOsago.Serie = value;
                OnPropertyChanged(() => OsagoSerie);
            }
        }

        /// <summary>
        /// Контрол изображений документа, подтверждающего лизинг.
        /// </summary>
        public ImageControlViewModel ImageControlModelLeasing { get; set; }

        /// <summary>
        /// Коллекция документов, подтверждающих право собственности.
        /// </summary>
        public DocumentObservableCollection<OwnershipDocument> OwnershipDocumentCollection { get; private set; }

        public CarOperation ParentModel { get; set; }

        /// <summary>
        /// Коллекция документов, прилагаемых к операции.
        /// </summary>
        public DocumentObservableCollection<AggregateDocument> AggregateDocumentCollection
        {
            get;
            private set;
        }

        /// <summary>
        /// Коллекция документов, прилагаемых к операции.
        /// </summary>
        public DocumentObservableCollection<SubmittedDocument> SubmittedDocumentCollection
        {
            get;
            private set;
        }

        /// <summary>
        /// Модель специального документа ПСМ
        /// </summary>
        public SpecialDocumentViewModel PsmSpecialDocument
        {
            get;
            private set;
        }

        /// <summary>
        /// Модель специального документа СВР
        /// </summary>
        public SpecialDocumentViewModel SvrSpecialDocument
        {
            get;
            private set;
        }

        /// <summary>
        ///Модель специального документа Пакет ламинирования
        /// </summary>
        public SpecialDocumentViewModel LaminatingBagSpecialDocument
        {
            get;
            private set;
        }

        /// <summary>
        /// Модель специального документа Государственная регистрационная знак
        /// </summary>
        public SpecialDocumentViewModel GrzSpecialDocument
        {
            get;
            private set;
        }

        /// <summary>
        /// Модель специального документа. Маркировка номерных агригатов
        /// Номер кузова/рамы
        /// </summary>
        public SpecialDocumentViewModel AggregateWorkSpecialDocument
        {
            get;
            private set;
        }

        /// <summary>
        /// Модель специального документа. Маркировка номерных агригатов
        /// Модель и номер двигателя
        /// </summary>
        public SpecialDocumentViewModel AggregateEngineSpecialDocument
        {
            get;
            private set;
        }

        /// <summary>
        /// Модель специального документа. Маркировка номерных агригатов
        /// Модель и номер трансмиссии
        /// </summary>
        public SpecialDocumentViewModel AggregateTransmissionSpecialDocument
        {
            get;
            private set;
        }

        /// <summary>
        /// Модель специального документа. Маркировка номерных агригатов
        /// Модель и номер оси главной передачи
        /// </summary>
        public SpecialDocumentViewModel AggregateMainAxleSpecialDocument
        {
            get;
            private set;
        }

        /// <summary>
        /// Модель специального документа. Маркировка номерных агригатов
        /// Модель и номер каждой оси
        /// </summary>
        public SpecialDocumentViewModel AggregateOtherAxlesSpecialDocument
        {
            get;
            private set;
        }

        /// <summary>
        /// Модель специального документа. Маркировка номерных агригатов
        /// Модель и номер прочей ось
        /// </summary>
        public SpecialDocumentViewModel AggregateOtherSpecialDocument
        {
            get;
            private set;
        }

        /// <summary>
        /// Фотографии на начало операции
        /// </summary>
        public List<Photocopy> InputImages { get; set; }

        /// <summary>
        /// Фотографии на окончание операции
        /// </summary>
        public List<Photocopy> OutputImages { get; set; }

        /// <summary>
        /// Код инспектората регистрации
        /// </summary>
        public string InspectorateCode { get; set; }

        /// <summary>
        /// True only when the operation type Id equals 97.
        /// </summary>
        public bool IsLeasingOperation
        {
            get
            {
                return Model.OperationType_Id == 97;
            }
        }

        public LeasingRemoval LeasingRemoval { get; set; }

        private LeasingRemovalDAO LeasingRemovalDAO { get; set; }

        #endregion

        #region Справочники

        /// <summary>
        /// IdentityDocumentTypeCollection is a plain ListCollectionView, unlike the
        /// RangeListCollectionView lookups; all of them are created in LoadData.
        /// </summary>
        public ListCollectionView IdentityDocumentTypeCollection { get; private set; }
        public RangeListCollectionView MarkEngineModelCollection { get; private set; }
        public RangeListCollectionView CategoryCollection { get; private set; }

        /// <summary>
        /// Получает список ограничений и особых отметок.
        /// </summary>
        public RangeListCollectionView CarSpecialNoteCollection { get; private set; }

        public RangeListCollectionView CarChangeReasonCollection { get; private set; }

        #endregion

        #region AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>

        /// <summary>
        /// Загрузить данные для оперции
        /// </summary>
        protected override void LoadData()
        {
            // Starts over an empty list; the lookup in EngineModelName matches nothing while it
            // stays empty.
            MarkEngineModelCollection = new RangeListCollectionView(new List<MarkEngineModel>());

            // The remaining lookups are built from every record each DAO's GetAll returns.
            CategoryCollection = new RangeListCollectionView(GetDAO<CategoryDAO>().GetAll());

            CarSpecialNoteCollection = new RangeListCollectionView(GetDAO<CarSpecialNoteDAO>().GetAll());

            CarChangeReasonCollection = new RangeListCollectionView(GetDAO<CarChangeReasonDAO>().GetAll());
            IdentityDocumentTypeCollection = new ListCollectionView(GetDAO<IdentityDocumentTypeDAO>().GetAll());
        }

        /// <summary>
        /// Проверка корректности заполнения операции.
        /// </summary>
        /// <returns></returns>
        protected override bool IsValidate()
        {
            // Validates Model through carOperationBLL; the tab switch below runs only when this
            // check fails.
            var result = carOperationBLL.IsValidate(Model, null);
            
            if (!result.IsValidate)
            {// переключение на вкладку с некорректными данными
                // The objects in ValidateContext are copied element by element into a list of
                // DomainObject so that type tests with Any can be applied.
                var context = new List<DomainObject>();
                for (int i = 0; i < result.ValidateContext.Count; i++)
                {
                    context.Add(result.ValidateContext[i]);
                }
                // The tab follows a fixed priority: any Car opens tab 0, else any
                // AggregateDocument tab 1, else any CarOperation tab 0, else any SubmittedDocument
                // tab 1, otherwise tab 0. For example, a context with both an AggregateDocument
                // and a Car opens tab 0, because Car is tested first.
                if (context.Any(x => x is Car)) {
                    _view.ChangeTab(0);
                }
                else if (context.Any(x => x is AggregateDocument))
                    _view.ChangeTab(1);
                else if (context.Any(x => x is CarOperation))
                {
                    _view.ChangeTab(0);
                }
                else if (context.Any(x => x is SubmittedDocument)) {
                    _view.ChangeTab(1);
                }
                else
                    _view.ChangeTab(0);
            }

            // Validation runs again on the same Model. This second result is passed to
            // HandleValidateResult with false as its second argument, and it also supplies the
            // return value.
            result = carOperationBLL.IsValidate(Model, null);
            HandleValidateResult(result, false);

            return result.IsValidate;
        }

        #endregion

        #region Helper methods

        /// <summary>
        /// Проверяет был ли введен ПСМ
        /// </summary>
        /// <returns></returns>
        private bool CheckPsm()
        {
            // Returns true as soon as one of three checks passes, in the order shown, and false
            // when none does. Only the first operation special document of type Psm is examined; a
            // missing document or SpecialDocument counts as an empty series number.
            var currentPsmSD = Model.OperationSpecialDocument.
                Where(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Psm).FirstOrDefault();
            var newSerieNumber1 = currentPsmSD?.SpecialDocument?.SerieNumber;
            if (!String.IsNullOrEmpty(newSerieNumber1))
            {
                //операция создания ПСМ сформирована
                return true;
            }
            if (Model.Car.CheckPSM())
            {
                //не заполнены данные о ПСМ у ТС
                return true;
            }
            if (!String.IsNullOrEmpty(CarAsView.CurrentPsm))
            {
                //у заменяемого ТС есть ПСМ - отменить его нельзя
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the first operation special document of type Svr has a non-empty
        /// block Serie and a non-null Number. A missing document, SpecialDocument or block gives
        /// false.
        /// </summary>
        private bool CheckSvr()
        {
            var sv = Model.OperationSpecialDocument.
                Where(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Svr)
                .FirstOrDefault()?.SpecialDocument;
            var serieStr = sv?.SpecialDocumentBlock?.Serie;

            if (!String.IsNullOrEmpty(serieStr) && sv.Number != null)
            {
                return true;
            }

            return false;
        }

        #endregion

    }
}
