/*
 * Holds the state of one vehicle checkup operation while a user adds, views or edits it. The user
 * picks a result, which sets the next checkup date and the note choices, and switches the fees
 * that are charged. The checkup blank and the act blank shut each other off, and an act number is
 * given only while neither blank is present. Each waiver setter stores the requested value in a
 * private field, and the blanks' PaidActionChanged handlers replay those fields whenever a blank's
 * fees are rebuilt, so waived fees come off the new set again. The constructor fixes the date
 * rule, builds both blanks and loads related records before it attaches the PropertyChanged
 * handlers, so its own assignments do not start the blank and act-number cascade. Save validates,
 * stores the operation, advances the act-number counter and can open a write-off of the previous
 * checkup's documents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Data;
using DevExpress.XtraLayout.Utils;
using IS.DaldeNia.BLL.NSI;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Configuration.Checkup;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Infrastructure;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.SpecialDocument.Helpers;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using ApplicationException = System.ApplicationException;
using CheckupPrinter = IS.DaldeNia.UI.NSI.Print.Checkup;


namespace IS.DaldeNia.UI.Registration.Forms
{
    /// <summary>
    /// Fees are held in Model.PaidAction. In this class they are added through AddPaidAction and
    /// removed one at a time through PaidActionDAO.DeleteFromLocal, and each setter that changes
    /// them ends with RefreshPaidActionCollection so the bound list matches the model.
    /// </summary>
    public class CheckupRegisteredCarOperationEditViewModel :
        AbstractOperationEditViewModel
            <CheckupRegisteredCarOperation, CheckupRegisteredCarOperationDAO, ICheckupRegisteredCarOperationOperationEditView>
    {
        /// <summary>
        /// The car of the operation. In Add mode it is the fourth constructor argument; in every
        /// other mode it is reloaded by the car id of Model.CarOperation_Id. Validation, the
        /// next-date lookups and every print method read it.
        /// </summary>
        private CarView _carView;
        /// <summary>
        /// Last value asked for through IsNotGetGosTax while the checkup blank was present. It is
        /// kept even when the model flag is forced to false, and the PaidActionChanged handlers
        /// write it back through the setter.
        /// </summary>
        private bool _isNotGetGosTax; //Отказ от госпошлины при проведении проверки
        /// <summary>
        /// Last per-blank waiver asked for through IsNotGetTax. The IsNotGetAllTax setter and both
        /// PaidActionChanged handlers replay it.
        /// </summary>
        private bool _isNotGetTax; //Отказ от госпошлины при выдачи талона
        /// <summary>
        /// Last value asked for through IsNotGetGosTaxAct while the act blank was present. Only the
        /// ActCheckup handler replays it.
        /// </summary>
        private bool _isNotGetGosTaxAct; //Отказ от госпошлины при выдачи талона
        private bool _isNewTechnic;
        /// <summary>
        /// True when the car's level-1 mark group is Trailer. It selects the trailer action types
        /// for the checkup blank's fees and forces Category to the fixed trailer string.
        /// </summary>
        private bool isTrailer;
        /// <summary>
        /// Last value asked for through IsNotGetAllTax while a blank was present or CheckupTax was
        /// on. Both blank handlers and the CheckupTax setter replay it.
        /// </summary>
        private bool _isNotGetAllTax; //Отказ от госпошлины при выдачи талона
        /// <summary>
        /// Chosen once in the constructor from region option 266. It maps the operation date to the
        /// next checkup date for every result except NoGostax.
        /// </summary>
        private Func<DateTime, DateTime> GetCheckUpEndDate;
        /// <summary>
        /// Set only when the form opens in Edit mode. IsUseNumberOfAct reads it.
        /// </summary>
        private bool isEdit;
        /// <summary>
        /// Created on the first filled-in declaration print and reused by later ones.
        /// </summary>
        private CarViewBLL carViewBLL;
        public BaseCheckupPrintFormDisplaySettings setting;
        /// <summary>
        /// Set after turning on the all-fees waiver has switched CheckupTax off, so that turning
        /// the waiver off switches CheckupTax back on. The CheckupTax setter clears it whenever it
        /// removes the preparation fees.
        /// </summary>
        private bool flagIsNotGetAllTax;
        /// <summary>
        /// Row of region option 97. It may be null, and ShowAdditionalCheckupOptions checks for
        /// that before reading ValueData.
        /// </summary>
        private RegionOption _showAdditionalCheckupOptions;
        /// <summary>
        /// True when region option 314 holds "1". IsValidate then refuses a save that lacks PSM or
        /// SVR data.
        /// </summary>
        private bool _checkupRequiresPsmAndSvr; // запрещена выдача талона при отсутствии сведений о ПСМ и СВР
        /// <summary>
        /// Row of region option 145. It may be null, and CheckupPerformedInspectorVisible tests it.
        /// </summary>
        private RegionOption _showCheckupPerformedInspectorOptions;

        /// <summary>
        /// The act blank. It excludes the checkup blank through ActCheckup_PropertyChanged, and the
        /// constructor creates it after both mode branches.
        /// </summary>
        public SpecialDocumentViewModel ActCheckup { get; private set; }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true for an edited operation that has a
        /// stored act number, or whenever neither blank is present. For example, a new operation
        /// with a checkup blank gives false, and an edited one with act "12" gives true even when
        /// it has a blank.
        /// </summary>
        public bool IsUseNumberOfAct
        {
            get { 

                return isEdit && !string.IsNullOrWhiteSpace(Model.NumberOfAct) || (!CheckupSpecialDocument.HasSpecialDocument && !ActCheckup.HasSpecialDocument);

            }
        }

        public LayoutVisibility AllowGostaxInspectionCheckup
        {
            // Queries region option 74 on every read rather than caching it. Only the value "1"
            // shows the item.
            get { return this.GetDAO<RegionOptionDAO>().Get(74).ValueData == "1" ? LayoutVisibility.Always : LayoutVisibility.Never; }
        }
        public LayoutVisibility ShowCheckupPerformedInspector
        {
            // Mirrors region option 145 through CheckupPerformedInspectorVisible.
            get { return CheckupPerformedInspectorVisible == false ? LayoutVisibility.Never : LayoutVisibility.Always; }
        }

        public  string Category { get; set; }

        public bool IsDuplicateCheckupOperation
        {
            // Also checked in the constructor to lock the result and to keep the car's existing
            // next date, and in PrintStatementDuplicateCheckupCertificate.
            get { return Model.OperationType_Id == PlatformOperationTypeConsts.CheckupDuplicateOperation;}
        }

        /// <summary>
        /// In Add mode properties must hold, in order, the operation type id (long), the person id
        /// (long), the car operation id (long) and a CarView. An EPGU statement id may follow, and
        /// a bool may follow that when the array has exactly six items. A value of another type
        /// makes the casts throw. The other modes do not read properties.
        /// </summary>
        public CheckupRegisteredCarOperationEditViewModel(ExecuteType executeType, CheckupRegisteredCarOperation item, object[] properties, ICheckupRegisteredCarOperationOperationEditView view)
            : base(executeType, item, view)
        {

            // The date rule has to be chosen before any assignment to CheckupResult, because that
            // setter calls GetCheckUpEndDate.
            if ((this.GetDAO<RegionOptionDAO>().Get(266)).ValueData == "1")
            {
                // With this option on, the period runs to the last day of the same month one
                // year later. Example: 15 March 2024 gives 31 March 2025.
                GetCheckUpEndDate = DateHelper.EndOfMonthAYearOn;
            }
            else
            {
                // DateTime.AddYears keeps the day where it can; 29 February of a leap year gives
                // 28 February of the next year.
                GetCheckUpEndDate = (d) => d.AddYears(1); 
            }

            _showCheckupPerformedInspectorOptions = this.GetDAO<RegionOptionDAO>().Get(145);

            // The laminating bag blank is created in every mode. Only Add mode sets its presence,
            // from the client option.
            LaminatingBagSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.LaminatingBag, null, true, true);
            //Обновление все налога при переоткрытии формы
            IsConcatinate = false;
            // No CheckupTax has been switched off by the all-fees waiver yet.
            flagIsNotGetAllTax = false;
            _showAdditionalCheckupOptions = this.GetDAO<RegionOptionDAO>().Get(97);
           
            _checkupRequiresPsmAndSvr = this.GetDAO<RegionOptionDAO>().Get(314).ValueData == "1";
            // Shows the new-technic controls only when option 97 is "1".
            _view.SetVisibleNewTechnic(ShowAdditionalCheckupOptions);

            if (executeType == ExecuteType.Add)
            {
                LaminatingBagSpecialDocument.HasSpecialDocument = ClientOptionManager.IsIssueLamBag;
                Model.OperationType_Id = (long) properties[0];
                Model.IsNotGetTax = false;
                Model.IsNotGetGosTax = false;
                Model.Person_Id = (long) properties[1];
                Model.CarOperation_Id = (long) properties[2];
                _carView = (CarView) properties[3];

                if (properties.Length > 4 && properties[4] != null)
                {
                    // The statement id is stored as text. HasEPGUStatement and OpenStatement test
                    // it against null.
                    Model.EPGUStatement_Id = properties[4].ToString();
                }

                // MarkGroup_Id must have a value, or .Value throws.
                isTrailer = MarkGroupDAO.GetLevel1MarkGroup(_carView.MarkGroup_Id.Value) == MarkGroupConsts.Trailer;

                // The trailer flag is passed on, so the checkup blank can tell trailer blanks
                // apart.
                CheckupSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Checkup, null, true, true, isTrailer);

                // OperationDate must be set before CheckupResult, because the setter computes
                // NextCheckupDate from OperationDate.Value.
                Model.OperationDate = DateTime.Now;
                // Passing through the setter gives the checkup blank a document, loads the notes
                // for Passed and sets NextCheckupDate from the date rule. The handlers are not
                // attached yet, so no act-number cascade runs here.
                CheckupResult = this.GetDAO<CheckupResultDAO>().GetById(CheckupResultConsts.Passed);

                // Defaults to the signed-in inspector only when the inspector field is shown;
                // otherwise it stays null.
                CheckupPerformedInspector = CheckupPerformedInspectorVisible ? this.GetDAO<InspectorDAO>().GetById(Current.Inspector_Id) : null;

                // Fills NumberOfAct only when neither blank is present.
                AddNumberOfAct();

                // A duplicate copies an earlier checkup, so its result cannot be changed.
                IsCheckupResultEnabled = Model.OperationType_Id != PlatformOperationTypeConsts.CheckupDuplicateOperation;
                if (Model.OperationType_Id == PlatformOperationTypeConsts.CheckupDuplicateOperation)
                {
                    // A duplicate keeps the next checkup date already on the car's record instead
                    // of the date the Passed result computed above.
                    Model.NextCheckupDate =
                        this.GetDAO<CarViewDAO>().GetByCarId(
                            this.GetDAO<CarOperationDAO>().GetCarIdByCarOperationId(Model.CarOperation_Id.Value)).
                            NextCheckupDate;
                }
                else if (ClientOptionManager.NameToSpecialNotes )
                {
                    // Only for non-duplicates, and only when the client option is on: the owner's
                    // name is put into the special marks.
                    Model.SpecialMarks = this.GetDAO<PersonViewDAO>().GetByIdFromPersonCommon(Model.Person_Id.Value).Name;
                }
                if (isTrailer)
                { 
                    Category = "ПРИЦЕП";
                }
                else
                {
                    Category = _carView.Category;
                }

                // For a new model the getter already reads false, so the setter stops at its
                // equality check. It acts only if the model arrived with IsIssueAct true.
                IsIssueAct = false;

                
                //Определяем то, что наш акт проверки уже был распечатан
                if (properties.Length == 6)
                {
                    //Обновление дат и перерасчет проверки в зависимости от дат
                    if ((bool)properties[5])
                    {
                        // When the sixth argument is true, the checkup blank is dropped and the
                        // fee list is rebuilt from the model.
                        CheckupSpecialDocument.HasSpecialDocument = false;
                        CollectionHelper.Refresh(PaidActionCollection, new List<PaidAction>(Model.PaidAction), null);
                        // The setter runs again with this result, so the blank stays off, the
                        // notes for this result are loaded and the date is recomputed.
                        CheckupResult = this.GetDAO<CheckupResultDAO>().GetById(CheckupResultConsts.FailureOfTheSteering);

                    }

                }


            }
            else
            {
                // In View or Edit mode the stored result is read straight from the model and not
                // put through the setter, so the stored note, blank and next date are left as they
                // are. Only the note choices are loaded.
                if (CheckupResult != null)
                {
                    CheckupResultForNoteCollection =
                        new ListCollectionView(
                            this.GetDAO<CheckupResultForNoteDAO>().GetByCheckupResultId(CheckupResult.Id).OrderBy(
                                x => x.Name).ToList());

                    //Обновление комментариев
                    ((ICheckupRegisteredCarOperationView)_view).RefreshCheckupNote();
                }

                IsCheckupResultEnabled = true;
                // The car is looked up by the car id of the stored car operation, because no
                // CarView is passed in these modes.
                _carView = this.GetDAO<CarViewDAO>().GetByCarId(this.GetDAO<CarOperationDAO>().GetCarIdByCarOperationId(Model.CarOperation_Id.Value));

                isTrailer = MarkGroupDAO.GetLevel1MarkGroup(_carView.MarkGroup_Id.Value) == MarkGroupConsts.Trailer;

                CheckupSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Checkup, null, true, true, isTrailer);

                // Shows the stored new-technic state on the view before any fee logic runs.
                _view.RefreshCheckEditOtherNewTechnic(IsNewTechnic);

                if (Model.PaidAction != null)
                {
                    // Category is first derived from the stored fees. The code below overrides it
                    // for trailers or when the car has a category.
                    Category = this.GetDAO<PaidActionTypeDAO>().GetCategoryByPaidActionType(Model.PaidAction.ToList());
                }

                if (executeType == ExecuteType.Edit)
                {
                    isEdit = true;
                }

                // The waivers that a blank's changed fees replay start as stored.
                _isNotGetTax = Model.IsNotGetTax;
                _isNotGetGosTax = Model.IsNotGetGosTax;
                _isNotGetGosTaxAct = Model.IsNotGetGosTaxAct;
            }

            CheckupSpecialDocument.IsNewTechnic = Model.IsNewTechnic;

            // Built in every mode after the mode branches, with the same trailer flag as the
            // checkup blank.
            ActCheckup = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.ActCheckup, null, true, true, isTrailer);

            ActCheckup.IsNewTechnic = Model.IsNewTechnic;

            // Precedence: the trailer string first, then the car's own category. When the car has
            // no category, the value set earlier is kept.
            if (isTrailer)
            {
                Category = "ПРИЦЕП";
            }
            else if (_carView.Category != null)
            {
                Category = _carView.Category;
            }
            //Вывод если не получил оплаты
            IsNotGetAllTax = Model.IsNotGetAllTax.GetValueOrDefault();

            // When the checkup blank's fees are rebuilt, the other-region mark is cleared, and
            // each remembered waiver is written back through its setter so that the fees it waives
            // are removed from the new set.
            CheckupSpecialDocument.PaidActionChanged += () =>
                {
                    if (IsCheckupInOtherRegion)
                    {
                        IsCheckupInOtherRegion = false;
                        _view.RefreshCheckEditOtherInspectorate(false);
                    }

                    IsNotGetTax = _isNotGetTax;
                    IsNotGetGosTax = _isNotGetGosTax;
                    IsNotGetAllTax = _isNotGetAllTax;
                };

            // Same as the checkup-blank handler, but it also replays the act's state-duty waiver,
            // and the order of the replays differs.
            ActCheckup.PaidActionChanged += () =>
            {
                if (IsCheckupInOtherRegion)
                {
                    IsCheckupInOtherRegion = false;
                    _view.RefreshCheckEditOtherInspectorate(false);
                }

                IsNotGetTax = _isNotGetTax;
                IsNotGetAllTax = _isNotGetAllTax;

                IsNotGetGosTaxAct = _isNotGetGosTaxAct;
                IsNotGetGosTax = _isNotGetGosTax;
            };

            //Получение номера документа права собственности
            PersonNumber = this.GetDAO<PersonDAO>().GetNumber(Model.Person_Id.Value);

            // Found once when the form opens, against the operation date. The NoGostax date rule
            // and the write-off after saving use it.
            LastCheckup = this.GetDAO<CheckupOperationViewDAO>().GetLastCheckup(_carView.Car_Id.Value,
                                                                               _carView.GrzSerieNumber,
                                                                               _carView.WorkNumber, _carView.PersonNumber,
                                                                               Model.OperationDate);
            // Print display settings depend only on the region code of the current session.
            setting = new CheckupPrintFromSettingsFactory(Current.RegionCode).GetPrintDisplayFormSettings();
            // The handlers are attached last so that the constructor's own blank assignments do
            // not trigger them.
            ActCheckup.PropertyChanged += ActCheckup_PropertyChanged;
            CheckupSpecialDocument.PropertyChanged += CheckupSpecialDocument_PropertyChanged;
        }

        /// <summary>
        /// последний талон по автомашине
        /// </summary>
        private CheckupOperationView LastCheckup { get; set; }

        /// <summary>
        /// Выбранный результат техосмотра
        /// </summary>
        public CheckupResult CheckupResult
        {
            get { return Model.CheckupResult; }
            set
            {
                // Only Passed keeps the checkup blank. Any other result removes it, and once the
                // handler is attached that removal gives the operation an act number when the act
                // blank is absent. The value must not be null, because its Id is read at once.
                CheckupSpecialDocument.HasSpecialDocument = value.Id == CheckupResultConsts.Passed;
                // Rebuilds the bound list from a copy of Model.PaidAction, so that fee changes
                // made by the blank are shown.
                CollectionHelper.Refresh(PaidActionCollection, new List<PaidAction>(Model.PaidAction), null);

                // The note choices are reloaded for the new result and sorted by name.
                CheckupResultForNoteCollection =
                    new ListCollectionView(
                        this.GetDAO<CheckupResultForNoteDAO>().GetByCheckupResultId(value.Id).OrderBy(x => x.Name).
                            ToList());

                ((ICheckupRegisteredCarOperationView)_view).RefreshCheckupNote();

                // The note stays editable when the result has predefined notes or is BadInfo.
                // Otherwise the note is cleared and locked.
                if (CheckupResultForNoteCollection.Count > 0 || value.Id == CheckupResultConsts.BadInfo)
                {
                    IsNotReadonlyNote = true;
                }
                else
                {
                    Model.CheckupResultNote = string.Empty;
                    IsNotReadonlyNote = false;
                }

                Model.CheckupResult = value;
                // NoGostax does not move the date forward. With no earlier checkups of this car
                // within its registration span, found by id, plate, work number or person number,
                // the next date is the operation date. With earlier checkups it keeps the last
                // checkup's next date, or falls back to the operation date when none was found at
                // open.
                if (value.Id == CheckupResultConsts.NoGostax)
                {
                    if (this.GetDAO<CheckupOperationViewDAO>().GetByCarIdOrGRZ(_carView.Car_Id.Value,
                                                                              _carView.GrzSerieNumber,
                                                                              _carView.WorkNumber,
                                                                              _carView.PersonNumber,
                                                                              _carView.RegistrationDate,
                                                                              _carView.DeregistrationDate).Count == 0)
                    {
                        Model.NextCheckupDate = Model.OperationDate;
                    }
                    else
                    {
                        if (LastCheckup == null)
                        {
                            Model.NextCheckupDate = Model.OperationDate;
                        }
                        else
                        {
                            Model.NextCheckupDate = LastCheckup.NextCheckupDate;
                        }
                    }
                }
                else
                {
                    // Every other result moves the date forward. With the default rule an
                    // operation on 15 March gives 15 March of the next year.
                    Model.NextCheckupDate = GetCheckUpEndDate(Model.OperationDate.Value);
                    
                }
                OnPropertyChanged(() => CheckupResult);
                OnPropertyChanged(() => CheckupResultForNoteCollection);
            }
        }

        /// <summary>
        /// Выбранный инспектор
        /// </summary>
        public Inspector CheckupPerformedInspector
        {
            get { return Model.CheckupPerformedInspector; }
            set
            {
                Model.CheckupPerformedInspector = value;
                OnPropertyChanged(() => CheckupPerformedInspector);
            }
        }

        /// <summary>
        /// Список результатов техосмотра
        /// </summary>
        public ListCollectionView CheckupResultCollection { get; private set; }

        /// <summary>
        /// Список инспекторов
        /// </summary>
        public ListCollectionView InspectorCollection { get; private set; }

        //Параметр конкатенации примечаний
        public bool IsConcatinate
        {
            // Decides whether picking a note appends to the current text or replaces it.
            get
            {
                return _isConcatinate;
            }
            set
            {
                _isConcatinate = value;
                OnPropertyChanged(() => IsConcatinate);
            }
        }

        private bool _isConcatinate { get; set; }

        /// <summary>
        /// Выбранный комментарий результата техосмотра
        /// </summary>
        public CheckupResultForNote CheckupResultForNote
        {
            get
            {
                return _checkupResultForNote;
            }
            // Worked example: with concatenation on and a current note "A", picking a note whose
            // act text is "B" gives "A\r\nB". An empty act text gives "A\r\n", which Trim turns
            // back into "A". With concatenation off the note becomes "B". Clearing the selection
            // empties the note only when concatenation is off.
            set
            {
                _checkupResultForNote = value;
                if (value != null)
                {
                    //Использование комбинирования комментариев
                    if (IsConcatinate)
                    {
                        if (string.IsNullOrWhiteSpace(Model.CheckupResultNote))
                        {
                            Model.CheckupResultNote = !string.IsNullOrEmpty(value.TextForAct) ? value.TextForAct : string.Empty;
                        }
                        else
                        {
                            Model.CheckupResultNote = (Model.CheckupResultNote + "\r\n" + (!string.IsNullOrEmpty(value.TextForAct) ? value.TextForAct : "")).Trim();
                        }
                    }
                    else
                    {
                        Model.CheckupResultNote = !string.IsNullOrEmpty(value.TextForAct) ? value.TextForAct : string.Empty;
                    }
                }
                else
                {
                    if (!IsConcatinate)
                    {
                        Model.CheckupResultNote = string.Empty;
                    }
                }

                OnPropertyChanged(() => CheckupResultForNote);
            }
        }
        
        private CheckupResultForNote _checkupResultForNote { get; set; }

        /// <summary>
        /// Список комментариев выбранного результата техосмотра
        /// </summary>
        public ListCollectionView CheckupResultForNoteCollection { get; private set; }

        public SpecialDocumentViewModel CheckupSpecialDocument { get; private set; }
       
        /// <summary>
        /// Подготовка за автомобиль для техосмотра
        /// </summary>
        public bool CheckupTax
        {
            // A null stored value reads as false.
            get { return Model.CheckupTax.GetValueOrDefault(); }
            set
            {
                // The equality check stops repeated adds or removals, and it ends the nested calls
                // that come through IsNotGetAllTax.
                if (value != CheckupTax)
                {
                    //Добаление платежа
                    if (value)
                    {
                        // Without a category nothing is stored. Model.CheckupTax keeps its old
                        // value and no change notice is raised.
                        if (string.IsNullOrWhiteSpace(Category))
                        {
                            MdiManager.ShowMessage("Необходимо выбрать категорию.");
                            return;
                        }

                        // Adds one fee per type in the category's group, and only for types not
                        // already present, so repeated calls add no duplicates.
                        var pgid = PlatformActionTypeConsts.GetCheckupByCategory(Category);
                        foreach (var pat in this.GetDAO<PaidActionTypeDAO>().Get(pgid))
                        {
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                                AddPaidAction(new PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id,KBK = pat.KBK}, false);
                        }
                    }
                        //Удаление платежа
                    else
                    {
                        // Removal gathers the types of every category group, so fees left over
                        // from a category chosen earlier are removed too. For each type, one
                        // matching paid action is deleted.
                        List<long> pgidlist = new List<long>();
                        pgidlist = PlatformActionTypeConsts.GetCheckupByCategoryList();
                        var paidActionTypeList = new List<PaidActionType> ();
                        //Определяем то, что все стоимости были просчитанны в методе IsNotGetAllTax
                        flagIsNotGetAllTax = false;
                        foreach (var pgid in pgidlist)
                        {
                            paidActionTypeList.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(pgid));
                        }

                        foreach (var pat in paidActionTypeList)
                        {
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                            {
                                var paTemp = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);

                                if (paTemp != null)
                                    this.GetDAO<PaidActionDAO>().DeleteFromLocal(paTemp);
                            }
                        }

                    }

                    Model.CheckupTax = value;
                    // Replays the all-fees waiver. If it is on while CheckupTax is being turned
                    // on, the nested call removes the group-2 fees, switches CheckupTax straight
                    // back off and leaves flagIsNotGetAllTax set. The checkbox therefore ends
                    // unchecked until the waiver is lifted.
                    IsNotGetAllTax = _isNotGetAllTax;
                    RefreshPaidActionCollection();

                    OnPropertyChanged(() => CheckupTax);
                }
            }
        }

        public bool HasEPGUStatement
        {
            get { return Model.EPGUStatement_Id != null; }
        }

        public void OpenStatement()
        {
            // Opens the linked EPGU statement read-only. Nothing happens when there is no
            // statement id.
            if (Model.EPGUStatement_Id != null)
            {
                _view.EPGUCarCheckupStatementEditForm.
                    Execute(ExecuteType.View,
                            this.GetDAO<EPGUCarCheckupStatementDAO>().GetByPguId(Model.EPGUStatement_Id));
            }
        }

        /// <summary>
        /// Разрешение изменения результата техосмотра
        /// </summary>
        public bool IsCheckupResultEnabled { get; private set; }

        public bool IsIssueAct
        {
            get { return Model.IsIssueAct.GetValueOrDefault(); }
            set
            {
                // Nothing changes when the value is already set, so fees are never added or
                // removed twice.
                if (value == IsIssueAct) return;
                if (value)
                {
                    // Adding act fees: every paid action type of the act action type is examined.
                    var pgid = PlatformActionTypeConsts.IssueOrContinueActOfCheckup;

                    foreach (var pat in this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(pgid))
                    {
                        //Для нового техоборудования операции отличаются
                        if (pat.PaymentGroup_Id == 2)
                        {
                            
                            long ptId = 0;
                            if (IsNewTechnic)
                            {
                                if (pat.Id == 55)
                                {
                                    ptId = 134;
                                }

                                if (pat.Id == 90)
                                {
                                    ptId = 137;
                                }

                                if (pat.Id == 109)
                                {
                                    ptId = 135;
                                }

                                if (pat.Id == 128)
                                {
                                    ptId = 136;
                                }
                            }
                            else
                            {
                                // Without new technic the type is used as it is, but its active
                                // flag is still checked.
                                ptId = pat.Id;
                            }

                            var pa = this.GetDAO<PaidActionTypeDAO>().GetById(ptId);
                            if (pa.IsActive)
                            {
                                if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                                    AddPaidAction(
                                       new PaidAction
                                       {
                                           Price = pat.PaymentGroup_Id == 2
                                                       ? pa.Price
                                                       : pa.Price,
                                           PaidActionType_Id = ptId,
                                           KBK = pat.KBK
                                       },
                                       false);
                            }
                        }
                        else
                        {
                            // Types in other payment groups are added as they are, when missing,
                            // without an active check.
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                                AddPaidAction(new PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                        }
                    }
                }
                else
                {
                    // Removal takes both the ordinary and the new-technic act lists, so fees added
                    // under either setting are removed.
                    var paidActionTypeList = new List<PaidActionType>();

                    paidActionTypeList.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.IssueOrContinueActOfCheckup));
                    //Для нового техоборудования операции отличаются
                    paidActionTypeList.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.IssueOrContinueActOfCheckupNewTechnic));

                    foreach (var pat in paidActionTypeList)
                    {
                        if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                        {
                            var paTemp = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);

                            if (paTemp != null)
                                this.GetDAO<PaidActionDAO>().DeleteFromLocal(paTemp);
                        }
                    }
                }

                // The model flag is stored only after its fees have been changed, and only when
                // the value actually differs.
                Model.IsIssueAct = value;
                RefreshPaidActionCollection();
                OnPropertyChanged(() => IsIssueAct);
            }
        }

        public bool IsNotGetGosTaxAct
        {
            get
            {
                return Model.IsNotGetGosTaxAct;
            }

            set
            {
                // Applies only while the act blank is present. Otherwise the model flag is forced
                // to false and the remembered field keeps its earlier value.
                if (ActCheckup.HasSpecialDocument)
                {
                    _isNotGetGosTaxAct = value;

                    // With no special documents on the operation, nothing is removed and the model
                    // flag stays false, but the field keeps the requested value so that a handler
                    // can replay it later.
                    if (Model.OperationSpecialDocument.Count > 0)
                    {
                        var paidActionTypeList = new List<PaidActionType>();

                        if (ActCheckup.HasSpecialDocument)
                        {
                            //Добавление операций
                            paidActionTypeList.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.ActCheckup, false).Value).Where(x => x.PaymentGroup_Id == 3).ToList());
                        }

                        foreach (var pat in paidActionTypeList)
                        {
                            //Удаление операций
                            if (value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                            {
                                var paTemp = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);

                                if (paTemp != null)
                                    this.GetDAO<PaidActionDAO>().DeleteFromLocal(paTemp);
                            }
                            //Добавление операций
                            else if (!value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                            {
                                AddPaidAction(new PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                            }
                        }

                        Model.IsNotGetGosTaxAct = value;
                        RefreshPaidActionCollection();
                    }
                    else
                    {
                        Model.IsNotGetGosTaxAct = false;
                    }
                }
                else
                {
                    Model.IsNotGetGosTaxAct = false;
                }

                OnPropertyChanged(() => IsNotGetGosTaxAct);
            }
        }

        public bool IsCheckupInOtherRegion
        {
            get
            {
                return Model.IsCheckupInOtherRegion;
            }
            set
            {
                // Marking the checkup as done in another region drops both blanks. Once the
                // handlers are attached, each drop calls AddNumberOfAct. Clearing the mark leaves
                // the blanks as they are.
                if (value)
                {
                    CheckupSpecialDocument.HasSpecialDocument = false;
                    ActCheckup.HasSpecialDocument = false;
                    Model.IsCheckupInOtherRegion = true;
                }
                else
                {
                    Model.IsCheckupInOtherRegion = false;
                }
                OnPropertyChanged(() => IsCheckupInOtherRegion);
            }
        }

        /// <summary>
        /// Отказ от госпошлины при проведении проверки
        /// </summary>
        public bool IsNotGetGosTax
        {
            get
            {
                return Model.IsNotGetGosTax;
            }

            set
            {
                // Applies only while the checkup blank is present; otherwise the model flag is
                // forced to false.
                if (CheckupSpecialDocument.HasSpecialDocument)
                {
                    _isNotGetGosTax = value;

                    if (Model.OperationSpecialDocument.Count > 0)
                    {
                        var paidActionTypeList = new List<PaidActionType>();

                        if (CheckupSpecialDocument.HasSpecialDocument)
                        {
                            // Trailers take the trailer checkup action type. Other vehicles take
                            // the checkup blank's action type. Only group-3 fees are listed, for
                            // the ordinary variant.
                            if (isTrailer)
                            {
                                paidActionTypeList = this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForTrailerCheckupId(false).Value).Where(x => x.PaymentGroup_Id == 3).ToList();

                            }
                            else
                            {
                                //Добавление операций
                                paidActionTypeList = this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.Checkup, false).Value).Where(x => x.PaymentGroup_Id == 3).ToList();
                            }
                        }

                        // True removes one paid action per listed type. False adds the missing
                        // ones at their list price.
                        foreach (var pat in paidActionTypeList)
                        {
                            //Удаление операций
                            if (value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                            {
                                var paTemp = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);

                                if (paTemp != null)
                                    this.GetDAO<PaidActionDAO>().DeleteFromLocal(paTemp);
                            }
                                //Добавление операций
                            else if (!value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                            {
                                AddPaidAction(new PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                            }
                        }

                        Model.IsNotGetGosTax = value;
                        RefreshPaidActionCollection();
                    }
                    else
                    {
                        // The operation has no special documents, so the flag cannot be stored
                        // yet. The field keeps the requested value for a later replay.
                        Model.IsNotGetGosTax = false;
                    }
                }
                else
                {
                    Model.IsNotGetGosTax = false;
                }

                OnPropertyChanged(() => IsNotGetGosTax);
            }
        }

        public bool IsNotGetAllTax
        {
            get
            {
                // A null stored value reads as false.
                return Model.IsNotGetAllTax == true;
            }

            set
            {
                // The waiver needs something to waive: a blank, or the preparation fee. Otherwise
                // the model flag is forced to false and the field is left as it was.
                if (CheckupSpecialDocument.HasSpecialDocument || ActCheckup.HasSpecialDocument || CheckupTax == true)
                {
                    _isNotGetAllTax = value;
                    Model.IsNotGetAllTax = value;
                    //Удаление операций 2-ой группы
                    if (_isNotGetAllTax)
                    {
                        PaidAction pa;
                        // Each pass looks up the fee type of each remaining paid action and
                        // deletes the first group-2 one it finds. The loop ends on a pass that
                        // finds none, so three group-2 fees take four passes.
                        do
                        {
                            pa = Model.PaidAction.FirstOrDefault(x => this.GetDAO<PaidActionTypeDAO>().GetById(x.PaidActionType_Id.Value).PaymentGroup_Id == 2);
                            if (pa != null)
                                this.GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                        } while (pa != null);

                        // CheckupTax = false runs that setter, which clears flagIsNotGetAllTax.
                        // The flag must therefore be set after the call, or the preparation fee
                        // could not be restored later.
                        if (CheckupTax)
                        {
                            CheckupTax = false;

                            flagIsNotGetAllTax = true;

                        }
                    }
                    //Добавление операций 2-ой группы
                    else if (!_isNotGetAllTax)
                    {
                        // Lifting the all-fees waiver lets the per-blank waiver take effect again,
                        // so the remembered value is replayed to remove the fees it still waives.
                        IsNotGetTax = _isNotGetTax;

                        // Restores CheckupTax only when the waiver had switched it off. A null
                        // Category passes this test, but the CheckupTax setter then stops at its
                        // blank-category message.
                        if (Category != "" && flagIsNotGetAllTax == true)
                        {
                            CheckupTax = true;
                        }
      
                        // Adds back any of the category's preparation fee types that are missing.
                        // Types already present are left as they are.
                        if (CheckupTax)
                        {
                            var pgid = PlatformActionTypeConsts.GetCheckupByCategory(Category);
                            foreach (var pat in this.GetDAO<PaidActionTypeDAO>().Get(pgid))
                            {
                                if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                                    AddPaidAction(new PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                            }
                        }
                    }

                    RefreshPaidActionCollection();
                }
                else
                {
                    Model.IsNotGetAllTax = false;
                }

                OnPropertyChanged(() => IsNotGetAllTax);
            }
        }
        /// <summary>
        /// Отказ от госпошлины при выдаче талона
        /// </summary>
        public bool IsNotGetTax
        {
            get
            {
                return Model.IsNotGetTax;
            }

            set
            {
                // Needs a blank, and is blocked while the all-fees waiver is on. In both cases the
                // model flag is forced to false and the remembered field keeps its value.
                if (CheckupSpecialDocument.HasSpecialDocument || ActCheckup.HasSpecialDocument)
                {
                    if (!IsNotGetAllTax)
                    {
                        _isNotGetTax = value;
                        //Cохранение при переоткрытии

                        if (Model.OperationSpecialDocument.Count > 0)
                        {
                            var paidActionTypeList = new List<PaidActionType>();

                            // Group-2 fees of the checkup blank come from the trailer or the
                            // ordinary checkup action type. Those of the act blank are appended
                            // when it is present. Both are taken for the current IsNewTechnic
                            // variant.
                            if (CheckupSpecialDocument.HasSpecialDocument)
                            {
                                
                                if (isTrailer)
                                {
                                    paidActionTypeList = this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForTrailerCheckupId(IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == 2).ToList();

                                }
                                else
                                {
                                    //Добавление операций
                                    paidActionTypeList = this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.Checkup, IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == 2).ToList();
                                }
                            }

                            if (ActCheckup.HasSpecialDocument)
                            {
                                paidActionTypeList.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.ActCheckup, IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == 2).ToList());
                            }

                            foreach (var pat in paidActionTypeList)
                            {
                                //Удаление операций
                                if (value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                                {
                                    var paTemp = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);

                                    if (paTemp != null)
                                        this.GetDAO<PaidActionDAO>().DeleteFromLocal(paTemp);
                                }
                                //Добавление операций
                                else if (!value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                                {
                                    AddPaidAction(new PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                                }
                            }

                            Model.IsNotGetTax = value;
                            RefreshPaidActionCollection();
                        }
                        else
                        {
                            // The operation has no special documents yet, so only the field
                            // records the request.
                            Model.IsNotGetTax = false;
                        }
                    }
                    else
                    {
                        Model.IsNotGetTax = false;
                    }
                }
                else
                {
                    Model.IsNotGetTax = false;
                }

                OnPropertyChanged(() => IsNotGetTax);
            }
        }
        
        /// <summary>
        /// Доступность комментария результата техосмотра
        /// </summary>
        public bool IsNotReadonlyNote
        {
            get
            {
                return _isNotReadonlyNote;
            }
            set
            {
                _isNotReadonlyNote = value;
                OnPropertyChanged(() => IsNotReadonlyNote);
            }
        }

        private bool _isNotReadonlyNote { get; set; }

        public bool IsNewTechnic
        {
            get { return Model.IsNewTechnic == true; }
            // Fee types are swapped only when the state-duty fees are being charged.
            set
            {
                // With the per-blank waiver on, the group-2 fees are already absent, so only the
                // flags on the model and on both blanks are changed.
                if (!IsNotGetTax)
                {
                    // The swap needs a blank or an issued act. Otherwise only the flags change.
                    if (CheckupSpecialDocument.HasSpecialDocument || ActCheckup.HasSpecialDocument || IsIssueAct == true)
                    {
                        _isNewTechnic = value;

                        CheckupSpecialDocument.IsNewTechnic = value;
                        ActCheckup.IsNewTechnic = value;

                        // The lists below are built from the IsNewTechnic getter, which still
                        // returns the old model value until it is stored at the end. They
                        // therefore describe the fees present now.
                        var paidActionTypeList = new List<PaidActionType>();

                        if (CheckupSpecialDocument.HasSpecialDocument)
                        {

                            if (isTrailer)
                            {
                                paidActionTypeList = this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(ActionTypeDAO.GetActionTypeForTrailerCheckupId(IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == 2).ToList();

                            }
                            else
                            {
                                paidActionTypeList = this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.Checkup, IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == 2).ToList();
                            }
                        }

                        if (ActCheckup.HasSpecialDocument)
                        {
                            paidActionTypeList.AddRange(this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.ActCheckup, IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == 2).ToList());
                        }

                        if (IsIssueAct == true)
                        {
                            // Turning new technic on means the act fees present are the ordinary
                            // ones, so the ordinary list is taken. Turning it off takes the
                            // new-technic list.
                            long pgid = 0;
                            if(value)
                            { pgid = PlatformActionTypeConsts.IssueOrContinueActOfCheckup; }
                            else
                            { pgid = PlatformActionTypeConsts.IssueOrContinueActOfCheckupNewTechnic; }

                            paidActionTypeList.AddRange(this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(pgid).Where(
                                            x => x.PaymentGroup_Id == 2).
                                            ToList());
                        }

                        // Each fee of the old variant is replaced by its counterpart. For example,
                        // turning new technic on with a type-90 fee present removes it and adds
                        // type 137 at type 137's price, if that type is active. Turning it off
                        // maps 137 back to 90.
                        foreach (var pat in paidActionTypeList)
                        {
                            if (value)
                            {
                                var pa = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                                if (pa != null)
                                    this.GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                                long ptId =0;
                                if (pat.Id == 55)
                                { ptId = 134; }
                                if (pat.Id == 90)
                                { ptId = 137; }
                                if (pat.Id == 109)
                                { ptId = 135; }
                                if (pat.Id == 128)
                                { ptId = 136; }
                                

                                var pae = this.GetDAO<PaidActionTypeDAO>().GetById(ptId);
                                if (pae.IsActive)
                                {
                                    AddPaidAction(new PaidAction { Price = pae.Price, PaidActionType_Id = ptId, KBK = pat.KBK }, false);
                                }
                            }
                            else
                            {
                                if (!value)
                                {
                                    var pa = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                                    if (pa != null)
                                        this.GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                                    // Reverse mapping, used when turning new technic off.
                                    long ptId = 0;
                                    if (pat.Id == 134)
                                    { ptId = 55; }
                                    if (pat.Id == 137)
                                    { ptId = 90; }
                                    if (pat.Id == 135)
                                    { ptId = 109; }
                                    if (pat.Id == 136)
                                    { ptId = 128; }

                                    var pae = this.GetDAO<PaidActionTypeDAO>().GetById(ptId);

                                    if (pae.IsActive)
                                    {
                                        AddPaidAction(new PaidAction { Price = pae.Price, PaidActionType_Id = ptId, KBK = pat.KBK}, false);
                                    }
                                }
                            }
                        }


                        // Stored after the swap, so that the lookups above saw the old value.
                        Model.IsNewTechnic = value;
                        RefreshPaidActionCollection();
                    }
                    else
                    {
                        Model.IsNewTechnic = value;
                        CheckupSpecialDocument.IsNewTechnic = value;
                        ActCheckup.IsNewTechnic = value;
                    }
                }
                else
                {
                    Model.IsNewTechnic = value;
                    CheckupSpecialDocument.IsNewTechnic = value;
                    ActCheckup.IsNewTechnic = value;
                }

                OnPropertyChanged(() => IsNewTechnic);
            }
        }

        public SpecialDocumentViewModel LaminatingBagSpecialDocument { get; private set; }

        public bool NotCheckupTax
        {
            get { return !CheckupTax; }
        }

        public bool CheckupPerformedInspectorVisible
        {
            // True only when option 145 exists and holds "1".
            get { return _showCheckupPerformedInspectorOptions != null && _showCheckupPerformedInspectorOptions.ValueData == "1"; }
        }

        #region Печать

        public bool ShowAdditionalCheckupOptions
        {
            get { return _showAdditionalCheckupOptions != null && _showAdditionalCheckupOptions.ValueData == "1"; }
            set
            {
                // Only the main instance may change it, and it changes just the option row held
                // here. Nothing in this class saves the row.
                if (Current.IsMain)
                {
                    _showAdditionalCheckupOptions.ValueData = value ? "1" : "0";
                }
            }
        }

        protected MyParentCommand PrintCheckupRegisteredOneCarOperationNewCommand
        {
            get
            {
                // A new command object is built on every read of the property.
                return new MyParentCommand(MyParentCommandType.Print, PrintCheckupOneCarOperationNew)
                {
                    Caption = "Печать акта ТО на одну машину (2014)"
                };
            }
        }

        /// <summary>
        /// Uses its own unit of work and reads the operation by Model.Id, so the print shows what
        /// is stored, not unsaved edits.
        /// </summary>
        public void PrintCheckupOneCarOperationNew()
        {
            var context = new UnitOfWork(false);

            var carOperation = new CheckupOperationViewDAO(context).GetById(Model.Id);

            var personView = new PersonViewDAO(context).GetById(_carView.Person_Id.Value);

            var paymentDocuments = new PaymentDocumentDAO(context).GetOnOperation(carOperation.Id);

            CheckupRegisteredCarOperationPrinter.PrintCheckupOneCarOperationNew(
                Model.CheckupResultNote,
                _carView,
                personView,
                carOperation,
                paymentDocuments,
                ClientOptionManager.TemplatesType,
                Current.Inspectorate,
                Current.Inspector);
        }

        public void PrintStatementDuplicateCheckupCertificate()
        {
            // Does nothing unless this is a duplicate operation. The car's SvrNumber must have a
            // value.
            if (Model.OperationType_Id == PlatformOperationTypeConsts.CheckupDuplicateOperation)
            {
                var car = this.GetDAO<CarOperationDAO>().GetLastSvrRegistartionOperation(_carView.Car_Id.Value,
                                                                                          _carView.SvrSerie,
                                                                                          _carView.SvrNumber.Value);

                var person = this.GetDAO<PersonViewDAO>().GetById(Model.Person_Id.Value, 2);

                var inspectorate = string.Empty;
                // The issuing inspectorate comes from the car's last SVR registration. Any missing
                // link leaves it empty.
                if (car != null && car.Inspector != null && car.Inspector.Inspectorate != null)
                {
                   inspectorate = car.Inspector.Inspectorate.LongPrintName;
                }
                RegistrationBlankWordManager.PrintStatementDuplicateCheckupCertificate(
                    this.GetDAO<CarViewDAO>().GetByCarId(_carView.Car_Id.Value),
                    person,
                    inspectorate, Current.Inspector.InitialsName, Current.Inspectorate.Name, ClientOptionManager.TemplatesType);
            }
        }

        public void PrintStatementExecuteCheckup()
        {
            // The inspectorate's accusative print name is used, with the long print name when it
            // is blank.
            var personView = this.GetDAO<PersonViewDAO>().GetById((long)Model.Person_Id, 2);
            RegistrationBlankWordManager.PrintStatementExecuteCheckup(
                this.GetDAO<CarViewDAO>().GetByCarId(_carView.Car_Id.Value),
                null,
                personView,
                Current.Inspector.InitialsName,  
                string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName)? Current.Inspectorate.LongPrintName : Current.Inspectorate.AccusativePrintName,
                ClientOptionManager.TemplatesType);
        }

        public void PrintConclusionCheckup()
        {
            var person = this.GetDAO<PersonDAO>().GetById((long)Model.Person_Id);
            var personView = this.GetDAO<PersonViewDAO>().GetById((long) Model.Person_Id, 2);
            var carView = this.GetDAO<CarViewDAO>().GetByCarId(_carView.Car_Id.Value);
            // Prints from the car's last stored checkup, with its laminating bag documents left
            // out.
            var checkup = this.GetDAO<CheckupRegisteredCarOperationDAO>().GetLastCheckupByCar_Id(_carView.Car_Id.Value);


            RegistrationBlankWordManager.PrintConclusionCheckup(
                carView,
                null,
                personView,
                checkup.OperationSpecialDocument.Where(x => x.SpecialDocumentType_Id != PlatformSpecialDocumentTypeConsts.LaminatingBag).ToList(),
                Current.Inspector.InitialsName,
                Current.Inspectorate.LongPrintName,
                ClientOptionManager.TemplatesType);
        }

        public void PrintCheckup()
        {
            RegistrationBlankManager.PrintCheckup(Model, _carView, ClientOptionManager.TemplatesType);
        }

        public void PrintCheckupNew(int moveYears)
        {
            // moveYears and the print options are passed on unchanged to the blank manager.
            RegistrationBlankManager.PrintCheckupNew(Model, _carView, moveYears, ClientOptionManager.TemplatesType,
                                                     ClientOptionManager.IsPrintInspectorCheckupDo,
                                                     Current.Inspectorate.LongPrintName, Current.Inspector.InitialsName);
        }

        public bool IsAllowPrintTD
        {
            get { return ClientOptionManager.IsAllowPrintTD; }
        }

        public void PrintDeclarationInspectionCheckupPersonOneCar(bool isEmpty)
        {
            var person = this.GetDAO<PersonDAO>().GetById(Convert.ToInt64(Model.Person_Id));

            // The empty variant only picks a template, by whether the person is a physical person.
            if (isEmpty)
            {
                CheckupPrinter.PrintDeclarationInspectionCheckupPersonOneCarEmpty(person is PhysicalPerson
                    ? "Бланки\\Заявление на проведение ТО для физ. лиц на одну машину.dot"
                    : "Бланки\\Заявление на проведение ТО для юр. лиц на одну машину.dot");
            }
            else
            {
                var cOperationId = Model.Id;
            var payments = this.GetDAO<PaymentDocumentDAO>().GetOnOperation(cOperationId);
                var rCheckupOperationView =
                    this.GetDAO<CheckupOperationViewDAO>().GetById(cOperationId);

                var carOperation = new CarOperation();
                // A failed car operation lookup is shown to the user, and the empty CarOperation
                // created above is kept, so the ownership document passed below is null.
                try
                {
                    carOperation = this.GetDAO<CarOperationDAO>().GetById(_carView.Id);
                }
                catch (Exception ex)
                {
                    _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Error);
                }

                // Created on first use and kept for later prints.
                if (carViewBLL == null)
                    carViewBLL = new CarViewBLL(Current.UserRights, new UnitOfWork(false));
                var rCarView = carViewBLL.GetById((long) _carView.Id);
                // Takes the checkup blank's serie and number from the model, or null when there is
                // no checkup blank.
                rCarView.CheckupSerieNumber = Model.Checkup == null ? null : Model.Checkup.SpecialDocument.SerieNumber;

                if (Model.ActCheckup != null)
                {
                    var unused = Model.ActCheckup.SpecialDocument.SerieNumber;
                }

                // The physical-person form also receives the option for removing commas.
                if (Model.Person is PhysicalPerson)
                {
                    CheckupPrinter.PrintDeclarationInspectionCheckupPhysicalPersonOneCar(rCarView,
                        person, carOperation.Car?.OwnershipDocument, payments, 
                        rCheckupOperationView?.ActSerieNumber, new IdentityDocumentTypeBLL(Current.UserRights, _context).GetAll(), Current.Inspectorate, Current.Inspector, ClientOptionManager.RemoveCommas);
                }
                else
                {
                    CheckupPrinter.PrintDeclarationInspectionCheckupJuridicalPersonOneCar(rCarView,
                        person, carOperation.Car?.OwnershipDocument, payments,
                        rCheckupOperationView?.ActSerieNumber, new IdentityDocumentTypeBLL(Current.UserRights, _context).GetAll(), Current.Inspectorate, Current.Inspector);
                }
            }
        }

        public void PrintDeclarationCheckupOneCarOperation()
        {
            // The accusative print name is used, with the short print name when it is blank.
            CarDataControlPrinter.PrintCheckupForOneCarOperationBelgorod(new GeneralPersonBLL(Current.UserRights, _context).GetPersonView(Model.Person_Id.Value), 
               !string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.AccusativePrintName : Current.Inspectorate.ShortPrintName,
                                                                         _carView, ClientOptionManager.TemplatesType);
        }

        #endregion

        protected override bool IsValidate()
        {
            // Запрещена выдача талона при отсутствии сведений о ПСМ и СВР

            if (_checkupRequiresPsmAndSvr)
            {
                // Fails when the current PSM is missing, or when both the discarded and the issued
                // SVR are missing. For example, a car with a PSM and only an issued SVR passes.
                if ((string.IsNullOrEmpty(_carView.CurrentPsm)) || ((string.IsNullOrEmpty(_carView.DiscardSvr) && (string.IsNullOrEmpty(_carView.IssuedSvr)))))
                {
                    _view.ShowMessage("Запрещено проводить техосмотр, если отсутствуют сведения о ПСМ и СВР", MessageBoxButton.OK, MessageBoxImage.Warning);

                    return false;
                }
            }

            //Нельзя выдать талон при непрохождении ТО
            if (Model.CheckupResult != null)
            {
                // A result other than Passed may not go with a checkup blank.
                if (Model.CheckupResult.Id != CheckupResultConsts.Passed)
                {
                    if (Model.OperationSpecialDocument.Any(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup))
                    {
                        _view.ShowMessage("Недопустима выдача талона при непрохождении ТО.", MessageBoxButton.OK, MessageBoxImage.Warning);

                        return false;
                    }
                }
            }

            // The base checks run only after both checkup-specific checks pass.
            return base.IsValidate();
        }

        protected override void LoadData()
        {
            // The result and inspector lists are sorted by name. The note list starts empty until
            // a result is chosen.
            CheckupResultCollection =
                new ListCollectionView(
                    this.GetDAO<CheckupResultDAO>().GetAll().OrderBy(x => x.Name).ToList());

            InspectorCollection =
                new ListCollectionView(
                    this.GetDAO<InspectorDAO>().GetByInspectorateId(Current.Inspectorate_Id).OrderBy(
                        x => x.FullName).ToList());

            CheckupResultForNoteCollection = new ListCollectionView(new List<CheckupResultForNote>());
        }

        protected override bool Save(bool exit)
        {
            #region
            // Дополнительная сущность «Номера актов проверки ТС»

            if (_executeType != ExecuteType.Edit)
            {
                // Before saving a new operation, the checkup blank is recorded as "serie number",
                // with the number padded to six digits, so 42 becomes 000042. This runs before
                // validation, so the stored value changes even when the save below is refused.
                var so = Model.OperationSpecialDocument.FirstOrDefault(
                    x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup);

                if ((so != null) && (so.SpecialDocument != null) && (so.SpecialDocument.SpecialDocumentBlock != null))
                {
                    ClientOptionManager.LastCheckup =
                        string.Format("{0} {1:000000}", so.SpecialDocument.SpecialDocumentBlock.Serie,
                                      so.SpecialDocument.Number);
                    ClientOptionManager.Save();
                } 
            }
            #endregion
            if (IsValidate() && IsValidateUSMT())
            {
                try
                {
                    var message = string.Empty;

                    // message is filled by the save call and shown below when it is not empty.
                    Client.Save(Model, Current.Inspector_Id, _executeType == ExecuteType.Edit, ref message, PersonNumber, _paymentDocument_Id, charge_Id, oldCharge_Id, true);

                    #region

                    var blankNumber = 0;

                    //Определение нового акта или старого
                    if (_executeType != ExecuteType.Edit)
                    {
                        // Only numeric act numbers, or no act number at all, advance the counter.
                        // Other text leaves it as it is.
                        if (int.TryParse(Model.NumberOfAct, out blankNumber) || Model.NumberOfAct == null)
                        {
                            //Если вообще нету налогов или боланк акта новый
                            if (ClientOptionManager.NextCheckupNumber == null)
                            {
                                // First use of the counter: act "17" sets it to 18, and no act
                                // number leaves it null.
                                ClientOptionManager.NextCheckupNumber = Model.NumberOfAct != null
                                                                            ? blankNumber +
                                                                              1
                                                                            : (int?) null;
                                ClientOptionManager.Save();
                            }

                                //Если введеный блак был старым
                            else if (Model.NumberOfAct == ClientOptionManager.NextCheckupNumber.ToString())
                            {
                                ClientOptionManager.NextCheckupNumber = ClientOptionManager.NextCheckupNumber + 1;
                            }

                            ClientOptionManager.Save();
                        }
                    }


                    #endregion

                    if (!string.IsNullOrEmpty(message))
                    {
                        _view.ShowMessage(message, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                   
                    if (exit)
                    {
                        //Списание доков при техосмотре
                        if (LastCheckup != null && _executeType != ExecuteType.Edit)
                        {
                            var spoiledItems = new List<SurrenderedGrz>();
                            spoiledItems.Add(SurrenderedGrz.CreateInstance(LastCheckup.LastAct, Model, Current.Inspector));
                            spoiledItems.Add(SurrenderedGrz.CreateInstance(LastCheckup.LastCertificate, Model, Current.Inspector));
                            StockedSpecialDocumentsHelper.OpenProductionWriteOffForm((ISpecialProductionWriteOffable)_view, spoiledItems);
                        }
                        // Raised only when the save is meant to close the form.
                        RaiseExecutionFinishedEvent(Model);
                    }
                    return true;
                }
                catch (ApplicationException ex)
                {
                    _view.ShowMessage("Невозможно сохранить запись: " + ExceptionHelper.GetFullMessage(ex), MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }

            return false;
        }

        #region Печать
        
        public bool IsVO
        {
            get { return Current.RegionCode == 35; }
        }

        public void PrintBlankAktCheckup()
        {
            RegistrationBlankManager.PrintBlankAktCheckup(Model, _carView, ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType,
                                                          ClientOptionManager.IsPrintInspectorCheckupDo,
                                                          Current.Inspectorate.LongPrintName, Current.Inspector.InitialsName
                );
        }

        public void PrintCarCheckupStatementVO()
        {
            Person person = null;
            string personLiving = string.Empty; //Проживает где
            string paymentDocuments1 = string.Empty;
            string paymentDocuments2 = string.Empty;

            using (var context = new UnitOfWork(false))
            {
                var paySb = new StringBuilder();
                var paymentDocumentDAO = new PaymentDocumentDAO(context);
                var perDao = new PersonDAO(context);
                person = perDao.GetById((long)Model.Person_Id);
                personLiving = person.Region?.Name;

                // Payment document ids are split by the payment group of the fee they paid: group
                // 2 goes into the first string and group 3 into the second. A document that paid
                // several fees is listed once for each fee.
                List<long> ids1 = new List<long>();
                List<long> ids2 = new List<long>();
                foreach (var paidAction in Model.PaidAction.ToList())
                {
                    foreach (var pay in paidAction.Payment.ToList())
                    {
                        var groupId = paidAction.PaidActionType.PaymentGroup_Id;
                        if (groupId == 2)
                        {
                            ids1.Add(pay.PaymentDocument_Id.Value);
                        }
                        else if (groupId == 3)
                        {
                            ids2.Add(pay.PaymentDocument_Id.Value);
                        }

                    }
                }

                // Each document becomes "short name №number от date", and the entries are joined
                // with ", ".
                for (var i = 0; i < ids1.Count; i++)
                {
                    var payDoc = paymentDocumentDAO.GetById(ids1[i]);
                    paySb.Append(String.Format("{0} №{1} от {2:dd.MM.yyyy}", payDoc.PaymentDocumentType.ShortName, payDoc.Number, payDoc.PaymentDate.Value));
                    if (i + 1 < ids1.Count)
                    { paySb.Append(", "); }
                }

                paymentDocuments1 = paySb.ToString();
                paySb.Clear();

                for (var i = 0; i < ids2.Count; i++)
                {
                    var payDoc = paymentDocumentDAO.GetById(ids2[i]);
                    paySb.Append(String.Format("{0} №{1} от {2:dd.MM.yyyy}", payDoc.PaymentDocumentType.ShortName, payDoc.Number, payDoc.PaymentDate.Value));
                    if (i + 1 < ids2.Count)
                    { paySb.Append(", "); }
                }

                paymentDocuments2 = paySb.ToString();
            }

            RegistrationBlankWordManager.PrintCarCheckupStatementVO(ClientOptionManager.TemplatesType, person, this.GetDAO<IdentityDocumentTypeDAO>().GetAll(), personLiving, paymentDocuments1, paymentDocuments2);
        }
        #endregion


        /// <summary>
        /// Длина строки выбранной операции
        /// </summary>
        public override int LengthPaidActionsString
        {
            get
            {
                return base.LengthPaidActionsString;
            }
            set
            {
                // Values from 11 to 89 are accepted. Any other value is ignored silently, and the
                // list is not refreshed.
                if (value <= 10 || value >= 90)
                {
                    return;
                }
                base.LengthPaidActionsString = value;

                RefreshPaidActionCollection();
            }
        }

        protected override void SaveAndExit()
        {
            if (!IsReadOnly && CheckCanEdit(Model))
            {
                #region содержимое

                // For new operations the first Save keeps the form open and only turns printing
                // on; the next call saves and closes. Other modes save and close at once.
                if (_executeType == ExecuteType.Add
                    || _executeType == ExecuteType.OpenByKPP
                    || _executeType == ExecuteType.OpenByEPGUStatement)
                {
                    if (!AllowPrint)
                    {
                        if (Save(false))
                        {
                            AllowPrint = true;
                            return;
                        }
                    }
                    else
                    {
                        Save(true);
                    }
                }
                else
                {
                    Save(true);
                } 
                #endregion
            }
        }

        #region Возможность выбора акта проверки ТС, если отсутствуют формы

        public void DeleteNumberOfAct()
        {
            Model.NumberOfAct = null;
        }

        public void AddNumberOfAct()
        {
            // Numbers are given only when neither blank is present. The counter is used first;
            // without it the value is one more than the inspector's largest act number, so 41
            // gives "42" and no result gives null.
            if (!CheckupSpecialDocument.HasSpecialDocument && !ActCheckup.HasSpecialDocument)
            {
                if (ClientOptionManager.NextCheckupNumber == null)
                {
                    var maxNumbersAct =
                        Client.MaxNumberAct(Current.Inspector_Id);
                    Model.NumberOfAct = (maxNumbersAct + 1)?.ToString();
                }
                else
                {
                    Model.NumberOfAct = ClientOptionManager.NextCheckupNumber.ToString();
                }
            }
        }

        /// <summary>
        /// Доступность видимых меню
        /// </summary>
        public bool IsEnabled
        {
            get { return !IsReadOnly; }
        }

        private void ActCheckup_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Giving the act blank a document drops the checkup blank and clears the act number.
            // Removing it gives an act number back when the checkup blank is also absent.
            if (e.PropertyName.Equals("HasSpecialDocument"))
            {
                if (ActCheckup.HasSpecialDocument)
                {
                    CheckupSpecialDocument.HasSpecialDocument = false;
                    DeleteNumberOfAct();
                }
                else
                {
                    AddNumberOfAct();
                }
            }
        } 
        #endregion

        private void CheckupSpecialDocument_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            // Mirror of the act handler: a checkup blank drops the act blank and clears the act
            // number, and removing it gives an act number back.
            if (e.PropertyName.Equals("HasSpecialDocument"))
            {
                if (CheckupSpecialDocument.HasSpecialDocument)
                {
                    ActCheckup.HasSpecialDocument = false;
                    DeleteNumberOfAct();
                }
                else
                {
                    AddNumberOfAct();
                }
                
            }
  
        }
    }
}
