/*
 * Edits a checkup operation for a vehicle on temporary registration. It covers the checkup result
 * and its note, the operation and next-checkup dates, two blanks that exclude each other (checkup
 * coupon and checkup act), and the list of paid fees. The constructor fills or loads the model,
 * creates the blank view models and then subscribes to their events. After that, the waiver and
 * fee properties edit Model.PaidAction through AddPaidAction and PaidActionDAO.DeleteFromLocal and
 * then call RefreshPaidActionCollection. Private fields keep the waivers the user asked for, and
 * these are applied again whenever a blank's fee list changes. Save validates the model, stores it
 * through Client.Save and, for a new operation, offers write-off of the previous checkup's
 * documents.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using System.Windows;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.DAL.GISGMP;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.DAL.Common;
using System.Windows.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.UI.Registration.Infrastructure;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.BLL.NSI;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.UI.SpecialDocument.Helpers;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.BLL.Operation;
using IS.DaldeNia.DAL.Attraction;
using DevExpress.XtraLayout.Utils;

namespace IS.DaldeNia.UI.Registration.Forms
{
    /// <summary>
    /// The generic arguments fix the model type, its DAO and the view interface that the base class
    /// and every _view call in this class work with.
    /// </summary>
    public class CheckupTempRegistrationCarOperationEditViewModel :
        AbstractOperationEditViewModel<CheckupTempRegistrationCarOperation, CheckupTempRegistrationCarOperationDAO, ICheckupRegisteredCarOperationView>
    {
        /// <summary>
        /// View model of the checkup act blank. It is created in both constructor branches and is
        /// kept exclusive with CheckupSpecialDocument by the two PropertyChanged handlers at the
        /// end of the class.
        /// </summary>
        public SpecialDocumentViewModel ActCheckup { get; private set; }

        /// <summary>
        /// Chosen once in the constructor from region option 266. The OperationDate setter and the
        /// CheckupResult setter call it to turn an operation date into Model.NextCheckupDate.
        /// </summary>
        private Func<DateTime, DateTime> GetCheckUpEndDate;

        /// <summary>
        /// Records that waiving all duties unticked the checkup fee, so that lifting the waiver can
        /// tick it again. It is reset whenever CheckupTax is set to false.
        /// </summary>
        private bool flagIsNotGetAllTax;

        /// <summary>
        /// The region option row is kept as an object, so the ShowAdditionalCheckupOptions setter
        /// can change its ValueData. It may be null, and the getter allows for that.
        /// </summary>
        private RegionOption _showAdditionalCheckupOptions;

        public CheckupTempRegistrationCarOperationEditViewModel(ExecuteType executeType,
           CheckupTempRegistrationCarOperation item,
           object[] properties, ICheckupRegisteredCarOperationView view)
            : base(executeType, item, view)
        {
            // The laminating bag blank is always created without the trailer flag. Only in create
            // mode is its issued flag then taken from the client options.
            long plamBagSpecialDocumentTypeId = PlatformSpecialDocumentTypeConsts.LaminatingBag;
            LaminatingBagSpecialDocument = CreateSpecialDocumentViewModel(plamBagSpecialDocumentTypeId, new Nullable<long>(), true, true, false);
            // With the option set, the end date is the last day of the same month a year later.
            // For example, 15.03.2024 gives 31.03.2025.
            // Otherwise it is exactly one year later: 15.03.2024 gives 15.03.2025.
            if (this.GetDAO<RegionOptionDAO>().Get(266).ValueData == "1") GetCheckUpEndDate = Platform.Common.DateHelper.EndOfMonthAYearOn;
            else GetCheckUpEndDate = new Func<DateTime, DateTime>(d => d.AddYears(1));
            // No waiver has unticked the checkup fee yet when the form opens.
            flagIsNotGetAllTax = false;

            _showAdditionalCheckupOptions = this.GetDAO<RegionOptionDAO>().Get(97);
            // Runs before either branch, so the view's new-technic visibility depends only on
            // region option 97 and not on the operation.
            _view.SetVisibleNewTechnic(ShowAdditionalCheckupOptions);

            // Create fills a new model from the properties array. Every other execute type works
            // from the stored model and leaves its result and dates as loaded.
            if (executeType == ExecuteType.Create)
            {
                LaminatingBagSpecialDocument.HasSpecialDocument = ClientOptionManager.IsIssueLamBag;

                // Expected layout: [0] operation type id, [1] person id, [2] temporary
                // registration operation id. Only the count and [1] are checked here, so the casts
                // below throw if [0] or [2] is not a boxed long.
                Trace.Assert(properties.Length == 3 && properties[1] is long, "Передан неверный набор параметров.");

                Model.OperationType_Id = (long)properties[0];
                Model.Person_Id = (long)properties[1];

                // Both waivers start off for a new operation. The private replay fields also keep
                // their default false, so the constructor's later replay adds nothing back.
                Model.IsNotGetTax = false;
                Model.IsNotGetGosTax = false;
                Model.TempRegistrationOperation_Id = (long)properties[2];

                // Goes through the OperationDate setter, so NextCheckupDate and, by client option,
                // the special marks are filled from the current time. It must run before the
                // CheckupResult assignment, whose setter reads Model.OperationDate.Value.
                OperationDate = DateTime.Now;

                // A vehicle counts as a trailer when the level-1 mark group of its temporary
                // registration equals MarkGroupConsts.Trailer. The flag is handed to both blanks
                // and later picks the trailer fee types in IsNotGetGosTax, IsNotGetTax and
                // IsNewTechnic.
                if (MarkGroupDAO.GetLevel1MarkGroup(this.GetDAO<TempRegistrationOperationDAO>().GetMarkGroupIdOnOperationId(Model.TempRegistrationOperation_Id.Value)) ==
                    MarkGroupConsts.Trailer)
                    isTrailer = true;
                else
                    isTrailer = false;

                long checkupSpecialDocumentTypeId = PlatformSpecialDocumentTypeConsts.Checkup;
                // Both blanks must exist before the CheckupResult assignment below, because its
                // setter writes CheckupSpecialDocument.HasSpecialDocument.
                CheckupSpecialDocument = CreateSpecialDocumentViewModel(checkupSpecialDocumentTypeId, new long?(), true, true, isTrailer);

                long actcheckupSpecialDocumentTypeId = PlatformSpecialDocumentTypeConsts.ActCheckup;
                ActCheckup = CreateSpecialDocumentViewModel(actcheckupSpecialDocumentTypeId, new long?(), true, true, isTrailer);

                // Uses the setter. Passed marks the checkup blank as issued, loads the notes for
                // that result and computes NextCheckupDate. The PropertyChanged handlers are
                // subscribed only at the end of the constructor, so this does not clear the act
                // number or switch the act blank off.
                CheckupResult = GetDAO<CheckupResultDAO>().GetById(CheckupResultConsts.Passed);

                // Runs after the result is set, so a number is assigned only if neither blank is
                // marked as issued at this point.
                AddNumberOfAct();

                // For a duplicate operation the result stays Passed and cannot be changed. Every
                // other type may change it.
                if (Model.OperationType_Id == PlatformOperationTypeConsts.CheckupDuplicateOperation)
                    IsCheckupResultEnabled = false;
                else
                {
                    IsCheckupResultEnabled = true;

                    if (ClientOptionManager.NameToSpecialNotes)
                    {
                        // Replaces any special marks the OperationDate setter wrote just before
                        // with the person's name.
                        Model.SpecialMarks = GetDAO<PersonViewDAO>().GetByIdFromPersonCommon(Model.Person_Id.Value).Name;
                    }
                }
                
                // The setter acts only when the value differs from Model.IsIssueAct == true. For a
                // new model it therefore changes fees only if the flag arrived already set.
                IsIssueAct = false;

                // The last checkup of this vehicle is kept so that Save can offer write-off of its
                // act and certificate.
                if(Model.TempRegistrationOperation_Id != null) LastCheckup = GetDAO<CheckupTempRegistrationCarOperationDAO>().GetLastCheckupForCar(Model.TempRegistrationOperation_Id.Value);
            }
            else
            {
                // Here the getter returns the stored result without running the setter. The stored
                // NextCheckupDate and blank flags stay as loaded, and only the note list is
                // rebuilt.
                if (CheckupResult != null)
                {
                    CheckupResultForNoteCollection = new ListCollectionView(this.GetDAO<CheckupResultForNoteDAO>()
                        .GetByCheckupResultId(CheckupResult.Id).OrderBy(x => x.Name).ToList());
                    _view.RefreshCheckupNote();
                }
                long checkupSpecialDocumentTypeId = PlatformSpecialDocumentTypeConsts.Checkup;

                // Same trailer test as in create mode. The stored operation's blanks need the flag
                // too.
                if (MarkGroupDAO.GetLevel1MarkGroup(this.GetDAO<TempRegistrationOperationDAO>().GetMarkGroupIdOnOperationId(Model.TempRegistrationOperation_Id.Value)) ==
                    MarkGroupConsts.Trailer)
                    isTrailer = true;
                else
                    isTrailer = false;

                CheckupSpecialDocument = CreateSpecialDocumentViewModel(checkupSpecialDocumentTypeId, new long?(), true, true, isTrailer);

                long actcheckupSpecialDocumentTypeId = PlatformSpecialDocumentTypeConsts.ActCheckup;
                ActCheckup = CreateSpecialDocumentViewModel(actcheckupSpecialDocumentTypeId, new long?(), true, true, isTrailer);

                IsCheckupResultEnabled = true;

                // Tells the view the stored new-technic state, because the property setter is not
                // run on load.
                _view.RefreshCheckEditOtherNewTechnic(IsNewTechnic);

                // The category is taken from the stored fees. In this branch it stays null when
                // the model has no paid actions, and ticking the checkup fee then asks for a
                // category.
                if (Model.PaidAction != null)
                    Category = GetDAO<PaidActionTypeDAO>().GetCategoryByPaidActionType(Model.PaidAction.ToList());

                // isEdit is read only by IsUseNumberOfAct, so a stored act number stays in use
                // when editing.
                if (executeType == ExecuteType.Edit)
                    isEdit = true;

                // The waivers that a blank's changed fees replay start as stored.
                _isNotGetTax = Model.IsNotGetTax;
                _isNotGetGosTax = Model.IsNotGetGosTax;
                _isNotGetGosTaxAct = Model.IsNotGetGosTaxAct;
            }
            // Runs the IsNotGetAllTax setter in both modes. If a blank is issued or the checkup
            // fee is ticked, true removes every SpipdTAxPayment fee and false replays IsNotGetTax
            // from _isNotGetTax. Otherwise the model flag is forced to false.
            IsNotGetAllTax = Model.IsNotGetAllTax.GetValueOrDefault();

            // The person number is kept for Client.Save.
            PersonNumber = this.GetDAO<PersonDAO>().GetNumber(Model.Person_Id.Value);

            // When the checkup blank changes its own fees, the requested waivers are applied again
            // so that waived fees do not come back. IsNotGetTax runs first, so it is checked
            // against the all-duty waiver as it stood before this replay.
            CheckupSpecialDocument.PaidActionChanged += new Platform.Common.Delegates.SimpleEventHandler(() => 
            {
                IsNotGetTax = _isNotGetTax;
                IsNotGetAllTax = _isNotGetAllTax;
                IsNotGetGosTax = _isNotGetGosTax;
            });

            // Same replay for the act blank, which also restores the act-specific duty waiver
            // before the all-duty and duty waivers.
            ActCheckup.PaidActionChanged += new Platform.Common.Delegates.SimpleEventHandler(() =>
            {
                IsNotGetTax = _isNotGetTax;
                IsNotGetGosTaxAct = _isNotGetGosTaxAct;
                IsNotGetAllTax = _isNotGetAllTax;
                IsNotGetGosTax = _isNotGetGosTax;
            });

            // 45 lies inside the accepted range of the override below, so it is stored and the fee
            // list is refreshed.
            LengthPaidActionsString = 45;

            // Subscribed last, so the blank flags set during construction neither clear or assign
            // the act number nor switch the other blank off.
            ActCheckup.PropertyChanged += ActCheckup_PropertyChanged;
            CheckupSpecialDocument.PropertyChanged += CheckupSpecialDocument_PropertyChanged;

        }       

        public bool IsAllowPrintTD
        {
            // Read from the client options on every get.
            get { return ClientOptionManager.IsAllowPrintTD; }
        }

        public LayoutVisibility AllowGostaxInspectionCheckup
        {
            get
            {
                // Region option 74 is fetched on each read. A value of "1" shows the layout item,
                // and any other value hides it.
                if (GetDAO<RegionOptionDAO>().Get(74L).ValueData == "1") { return LayoutVisibility.Always; }
                else { return LayoutVisibility.Never; }
            }
           
        }
        /// <summary>
        /// Passed to PlatformActionTypeConsts.GetCheckupByCategory. An empty or whitespace value
        /// stops the checkup fee from being ticked.
        /// </summary>
        public string Category { get; set; }

        private CheckupTempRegistrationCarOperation LastCheckup { get; set; }
        /// <summary>
        /// Writes derived state into the model in a fixed order. Model.CheckupResult itself is
        /// assigned only after the date work, so Model.CheckupResult still holds the old result
        /// during that work.
        /// </summary>
        public CheckupResult CheckupResult
        {
            get { return Model.CheckupResult; }
            set
            {
                // Only Passed leaves the checkup blank issued. Any other result removes it, which
                // also keeps IsValidate from rejecting the save.
                CheckupSpecialDocument.HasSpecialDocument = value.Id == CheckupResultConsts.Passed;
                // The displayed fees are refreshed from a copy of Model.PaidAction.
                CollectionHelper.Refresh(PaidActionCollection, new List<PaidAction>(Model.PaidAction), null);
                // Notes for the new result are sorted by name. The note is editable only when at
                // least one note exists for the result.
                CheckupResultForNoteCollection = new ListCollectionView(this.GetDAO<CheckupResultForNoteDAO>().GetByCheckupResultId(value.Id).OrderBy(x => x.Name).ToList());
                _view.RefreshCheckupNote();
                if (CheckupResultForNoteCollection.Count > 0) IsNotReadonlyNote = true;
                else IsNotReadonlyNote = false;
                // NoGostax carries the previous due date forward; other results take
                // GetCheckUpEndDate of the operation date. Example: earlier checkups dated 10.01
                // and 20.06 with a new date of 01.05 give the 10.01 checkup's NextCheckupDate. If
                // none is earlier, or none exists, the operation date is used.
                if (value.Id == CheckupResultConsts.NoGostax)
                {
                    // Needs both the temporary registration id and the operation date already set.
                    // The DAO's list for that registration is sorted newest first.
                    var oldTempChechups = GetDAO<CheckupTempRegistrationCarOperationDAO>().Get(Model.TempRegistrationOperation_Id.Value).OrderByDescending(x => x.OperationDate).ToList();
                    if (oldTempChechups.Count == 0) Model.NextCheckupDate = Model.OperationDate;
                    else
                    {
                        var maxCheckup = oldTempChechups.Where(x => x.OperationDate < Model.OperationDate).OrderByDescending(x => x.OperationDate).FirstOrDefault();
                        if (maxCheckup == null) Model.NextCheckupDate = Model.OperationDate;
                        else Model.NextCheckupDate = maxCheckup.NextCheckupDate;
                    }
                }
                else Model.NextCheckupDate = GetCheckUpEndDate(Model.OperationDate.Value);
                Model.CheckupResult = value;
                OnPropertyChanged(() => CheckupResult);
                OnPropertyChanged(() => CheckupResultForNoteCollection);
            }
        }

        public ListCollectionView CheckupResultCollection { get; private set; }

        /// <summary>
        /// Fills the result note from the chosen template's TextForAct. Whether it appends or
        /// replaces depends on IsConcatinate.
        /// </summary>
        public CheckupResultForNote CheckupResultForNote
        {
            get { return _checkupResultForNote; }
            set
            {
                _checkupResultForNote = value;
                if (value != null)
                {
                    // Example with concatenation on: a note "A" and a TextForAct "B" give
                    // "A\r\nB". A null TextForAct counts as "", so "A\r\n" is trimmed back to "A".
                    if (IsConcatinate)
                    {
                        if (string.IsNullOrWhiteSpace(Model.CheckupResultNote))
                            Model.CheckupResultNote = !string.IsNullOrEmpty(value.TextForAct) ? value.TextForAct : "";
                        else
                            Model.CheckupResultNote = (Model.CheckupResultNote + "\r\n" + (!string.IsNullOrEmpty(value.TextForAct) ? value.TextForAct : "")).Trim();
                    }
                    else
                        Model.CheckupResultNote =  !string.IsNullOrEmpty(value.TextForAct) ? value.TextForAct : "" ;
                }
                else
                {
                    // With concatenation on, clearing the selection keeps the text gathered so
                    // far. With it off, the note is emptied.
                    if (!IsConcatinate) Model.CheckupResultNote = "";
                }
                OnPropertyChanged(() => CheckupResultForNote);
                OnPropertyChanged(() => Model.CheckupResultNote);
                // The view is asked to redraw the note as well as the notification, since the note
                // lives on the model.
                _view.RefreshResultNote();
            }
        }

        private CheckupResultForNote _checkupResultForNote { get; set; }
        private bool _isConcatinate { get; set; }

        public ListCollectionView CheckupResultForNoteCollection { get; private set; }

        public SpecialDocumentViewModel CheckupSpecialDocument { get; private set; }

        /// <summary>
        /// Ticking adds the checkup fees for the current category, and unticking removes the
        /// checkup fees of every category. The model flag changes only when the value actually
        /// differs.
        /// </summary>
        public bool CheckupTax
        {
            get { return Model.CheckupTax == true; }
            set
            {
                if (value != CheckupTax)
                {
                    if (value)
                    {
                        // Without a category nothing changes; the property change tells the bound
                        // checkbox to read the value again, so it is unticked.
                        if (String.IsNullOrWhiteSpace(Category))
                        {
                            MdiManager.ShowMessage("Необходимо выбрать категорию.");
                            // Nothing is stored, and the notification makes the bound checkbox
                            // read the unchanged value, which unticks it.
                            OnPropertyChanged(() => CheckupTax);
                            return;
                        }
                        // The category selects one action type id, and all of its fee types are
                        // added. Types already in the model are skipped, so ticking again adds no
                        // duplicates.
                        var pati = PlatformActionTypeConsts.GetCheckupByCategory(Category);
                        var pats = GetDAO<PaidActionTypeDAO>().Get(pati);
                        foreach (var pat in pats)
                        {
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                                AddPaidAction(new PaidAction()
                                {
                                    Price = pat.Price,
                                    PaidActionType_Id = pat.Id,
                                    KBK = pat.KBK
                                });
                        }
                    }
                    else
                    {
                        // Removes fees for every category's checkup type, not only the current
                        // one. Fees added under a category that was changed later are removed as
                        // well.
                        var paidActionTypeCheckupIdList = PlatformActionTypeConsts.GetCheckupByCategoryList();
                        var paidActionTypeCheckupList = new List<PaidActionType>();
                        // Reset here. When the IsNotGetAllTax setter unticks this fee, it sets the
                        // flag again after this setter returns.
                        flagIsNotGetAllTax = false;
                        foreach (var paidActionTypeCheckupId in paidActionTypeCheckupIdList)
                        {
                            paidActionTypeCheckupList.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(paidActionTypeCheckupId));
                        }
                        foreach (var pat in paidActionTypeCheckupList)
                        {
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                            {
                                var paidAction = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                                if (paidAction != null)
                                {
                                    GetDAO<PaidActionDAO>().DeleteFromLocal(paidAction);
                                }
                            }
                        }
                    }

                    Model.CheckupTax = value;
                    // Replays the all-duty waiver. Example: ticking while all duties are waived
                    // first adds the category fees, then removes those of the SpipdTAxPayment
                    // group, so only the other groups remain.
                    IsNotGetAllTax = _isNotGetAllTax;
                    RefreshPaidActionCollection();
                    OnPropertyChanged(() => CheckupTax);
                }
            }
        }

        /// <summary>
        /// False only for a new duplicate operation. It is set in the constructor and never changed
        /// afterwards.
        /// </summary>
        public bool IsCheckupResultEnabled { get; private set; }

        public bool IsConcatinate
        {
            get { return _isConcatinate; }
            set
            {
                // Only affects how the CheckupResultForNote setter treats later selections. The
                // existing note text is left unchanged.
                _isConcatinate = value;
                OnPropertyChanged(() => IsConcatinate);
            }
        }

        /// <summary>
        /// Ticking adds the fees of the issue-or-continue act action type. Unticking removes the
        /// fees of both its normal and new-technic variants.
        /// </summary>
        public bool IsIssueAct
        {
            get { return Model.IsIssueAct == true; }
            set
            {
                if (value != IsIssueAct)
                {
                    if (value)
                    {
                        var paidActionTypeIssueIdList = PlatformActionTypeConsts.IssueOrContinueActOfCheckup;
                        var paidActionTypeCheckupList = this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(paidActionTypeIssueIdList);
                        foreach (PaidActionType pat in paidActionTypeCheckupList)
                        {
                            if (pat.PaymentGroup_Id == PaymentGroupConsts.SpipdTAxPayment)//если пошлина, а не услуга
                            {
                                // For new technic, the tax fee ids 55, 90, 109 and 128 are
                                // replaced by 134, 137, 135 and 136. Otherwise the fee keeps its
                                // own type id.
                                long paidActionTypeIssueId = 0;
                                if (IsNewTechnic)
                                { 
                                    if (pat.Id == 55)
                                    { paidActionTypeIssueId = 134;}
                                    if (pat.Id == 90)
                                    { paidActionTypeIssueId = 137; }
                                    if (pat.Id == 109)
                                    {paidActionTypeIssueId = 135;}
                                    if (pat.Id == 128)
                                    { paidActionTypeIssueId = 136; }
                                }
                                else
                                {
                                    paidActionTypeIssueId = pat.Id;
                                }
                                
                                PaidActionType type = this.GetDAO<PaidActionTypeDAO>().GetById(paidActionTypeIssueId);
                                // The chosen type must be active. Presence is checked against the
                                // listed type's id, and the new fee takes the chosen type's id and
                                // price but the listed type's KBK.
                                if (type.IsActive && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                                {
                                    AddPaidAction(new PaidAction() { Price = type.Price, PaidActionType_Id = paidActionTypeIssueId, KBK = pat.KBK });
                                }
                            }
                            else
                            {
                                // Fees outside that payment group are added at their own price if
                                // missing, whatever the new-technic state.
                                if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                                {
                                    AddPaidAction(new PaidAction() { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK });
                                }
                            }                           
                        }
                    }
                    else
                    {
                        // Both the normal and the new-technic lists are loaded, so fees added in
                        // either state are removed.
                        List<PaidActionType> PatList = new List<PaidActionType>();
                        PatList.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.IssueOrContinueActOfCheckup));
                        PatList.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.IssueOrContinueActOfCheckupNewTechnic));
                        foreach (PaidActionType pat in PatList)
                        {
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                            {
                                var paidAction = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                                if (paidAction != null)
                                {
                                    GetDAO<PaidActionDAO>().DeleteFromLocal(paidAction);
                                }
                            }
                        }
                    }
                    Model.IsIssueAct = value;
                    RefreshPaidActionCollection();
                    OnPropertyChanged(() => IsIssueAct);
                }
            }
        }

        /// <summary>
        /// Waives the SpipdPayment fees of the act checkup action type. It has an effect only while
        /// the act blank is issued, and otherwise the model flag is forced to false.
        /// </summary>
        public bool IsNotGetGosTaxAct
        {
            get
            {
                return Model.IsNotGetGosTaxAct;
            }
            set 
            {
                if (ActCheckup.HasSpecialDocument)
                {
                    // Stored before the document check. A waiver asked for before any document is
                    // attached is therefore replayed by the act blank's PaidActionChanged handler.
                    _isNotGetGosTaxAct = value;
                    // With no operation special documents, the fees stay as they are and the model
                    // flag is forced to false.
                    if (Model.OperationSpecialDocument.Count > 0)
                    {
                        List<PaidActionType> patList = new List<PaidActionType>();
                        if (ActCheckup.HasSpecialDocument)
                        {
                            // Always uses the variant that is not new technic, and keeps only the
                            // SpipdPayment group.
                            patList.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.ActCheckup, false).Value).Where(x => x.PaymentGroup_Id == PaymentGroupConsts.SpipdPayment).ToList());
                        }
                        foreach (PaidActionType pat in patList)
                        {
                            // Waiving removes a fee of each listed type if present. Lifting the
                            // waiver adds any missing one at its list price.
                            if (value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                            {
                                PaidAction pa = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                                if (pa != null)
                                {
                                    GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                                }
                            }
                            else if (!value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                            {
                                AddPaidAction(new PaidAction()
                                {
                                    Price = pat.Price,
                                    PaidActionType_Id = pat.Id,
                                    KBK = pat.KBK
                                });
                            }
                        }
                        Model.IsNotGetGosTaxAct = value;
                        RefreshPaidActionCollection();
                    }
                    else
                        Model.IsNotGetGosTaxAct = false;
                }
                else
                    Model.IsNotGetGosTaxAct = false;

                OnPropertyChanged(() => IsNotGetGosTaxAct);
            }
        }

        private bool _isNotGetGosTaxAct;

        /// <summary>
        /// Waives every fee in the SpipdTAxPayment group. It takes effect only while a blank is
        /// issued or the checkup fee is ticked, and otherwise the model flag is forced to false.
        /// </summary>
        public bool IsNotGetAllTax
        {
            get
            {
                if (Model.IsNotGetAllTax == true)
                    return true;
                return false;
            }
            set
            {
                if (CheckupSpecialDocument.HasSpecialDocument || ActCheckup.HasSpecialDocument || CheckupTax)
                {
                    // The private field and the model are written first. The CheckupTax setter
                    // reads _isNotGetAllTax and calls back into this setter, and that nested call
                    // must see the new value.
                    _isNotGetAllTax = value;
                    Model.IsNotGetAllTax = value;

                    if (_isNotGetAllTax)
                    {
                        PaidAction pa;
                        // Each pass looks up the type of every fee and deletes the first one in
                        // the tax group. The search then runs again, and the loop ends when no
                        // such fee is found.
                        do
                        {
                            pa = Model.PaidAction.Where(x => GetDAO<PaidActionTypeDAO>().GetById(x.PaidActionType_Id.Value).PaymentGroup_Id ==
                                        PaymentGroupConsts.SpipdTAxPayment).FirstOrDefault();
                            if (pa != null)
                                GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                        }
                        while (pa != null);
                        // The flag is set only after CheckupTax = false returns, because that
                        // setter clears it.
                        if (CheckupTax==true)
                        {
                            CheckupTax = false;
                            flagIsNotGetAllTax = true;
                        }                            
                    }
                    else
                    {
                        if (!_isNotGetAllTax)
                        {
                            // Replays the separate duty waiver now that the all-duty waiver no
                            // longer blocks IsNotGetTax.
                            IsNotGetTax = _isNotGetTax;
                            // Ticks the checkup fee again only if this waiver had unticked it. The
                            // nested IsNotGetAllTax call from the CheckupTax setter then finds the
                            // fee already ticked and changes nothing.
                            if(Category != "")
                            {
                                if (flagIsNotGetAllTax==true)
                                {
                                    CheckupTax = true;
                                }                                  
                            }

                            // Adds back any missing fees of the category's checkup type, including
                            // those the loop above removed, skipping types already present.
                            if (CheckupTax)
                            {
                                var pati = PlatformActionTypeConsts.GetCheckupByCategory(Category);
                                foreach (var pat in GetDAO<PaidActionTypeDAO>().Get(pati))
                                {
                                    if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                                        AddPaidAction(new PaidAction()
                                        {
                                            Price = pat.Price,
                                            PaidActionType_Id = pat.Id,
                                            KBK = pat.KBK
                                        });
                                }
                            }
                        }
                    }
                    // Refreshes whichever branch ran, including when no fee changed.
                    RefreshPaidActionCollection();
                }
                else
                    Model.IsNotGetAllTax = false;
                OnPropertyChanged(() => IsNotGetAllTax);
            }
        }

        private bool _isNotGetAllTax;

        /// <summary>
        /// Waives the SpipdPayment fees of the checkup blank's action type. It has an effect only
        /// while the checkup blank is issued.
        /// </summary>
        public bool IsNotGetGosTax
        {
            get 
            {
                return Model.IsNotGetGosTax;
            }
            set
            {
                if (CheckupSpecialDocument.HasSpecialDocument)
                {
                    // Stored before the document check so that the checkup blank's
                    // PaidActionChanged handler can replay it.
                    _isNotGetGosTax = value;
                    if (Model.OperationSpecialDocument.Count > 0)
                    {
                        List<PaidActionType> patList = new List<PaidActionType>();
                        if (CheckupSpecialDocument.HasSpecialDocument)
                        {
                            // Trailers use their own checkup action type, and other vehicles use
                            // the checkup blank's type. Both use the variant that is not new
                            // technic.
                            if (isTrailer == false)
                            {
                                patList = this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.Checkup, false).Value).Where(x => x.PaymentGroup_Id == PaymentGroupConsts.SpipdPayment).ToList();
                            }
                            else
                            {
                                patList = this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForTrailerCheckupId(false).Value).Where(x => x.PaymentGroup_Id == PaymentGroupConsts.SpipdPayment).ToList();
                            }                                
                        }
                        // Waiving removes the listed fees, and lifting the waiver adds any that
                        // are missing at list price.
                        foreach (PaidActionType pat in patList)
                        {
                            if (value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                            {
                                PaidAction pa = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                                if (pa != null)
                                {
                                    GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                                }
                            }
                            else if (!value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                            {
                                AddPaidAction(new PaidAction()
                                {
                                    Price = pat.Price,
                                    PaidActionType_Id = pat.Id,
                                    KBK = pat.KBK
                                });
                            }
                        }
                        Model.IsNotGetGosTax = value;
                        RefreshPaidActionCollection();
                    }
                    else Model.IsNotGetGosTax = false;
                }
                else Model.IsNotGetGosTax = false;
                OnPropertyChanged(() => IsNotGetGosTax);
            }
        }

        private bool _isNotGetGosTax;

        /// <summary>
        /// Waives the SpipdTAxPayment fees of whichever blanks are issued. It is blocked while all
        /// duties are waived, and in that case the model flag stays false.
        /// </summary>
        public bool IsNotGetTax
        {
            get { return Model.IsNotGetTax; }
            set
            {
                if (CheckupSpecialDocument.HasSpecialDocument || ActCheckup.HasSpecialDocument)
                {
                    if (!IsNotGetAllTax)
                    {
                        // Stored before the document check so that either blank's
                        // PaidActionChanged handler can replay the request.
                        _isNotGetTax = value;
                        if (Model.OperationSpecialDocument.Count > 0)
                        {
                            List<PaidActionType> patList = new List<PaidActionType>();
                            // Uses the trailer or checkup action type for the coupon and appends
                            // the act's type. IsNewTechnic chooses the variant, so the list
                            // matches the fees currently expected.
                            if (CheckupSpecialDocument.HasSpecialDocument)
                            {
                                if (isTrailer == true)
                                {
                                    patList = this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForTrailerCheckupId(IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == PaymentGroupConsts.SpipdTAxPayment).ToList();
                                }
                                else
                                {
                                    patList = this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.Checkup, IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == PaymentGroupConsts.SpipdTAxPayment).ToList();
                                }                                                                
                            }
                            if (ActCheckup.HasSpecialDocument)
                            {
                                patList.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.ActCheckup, IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == PaymentGroupConsts.SpipdTAxPayment).ToList());
                            }
                            foreach (PaidActionType pat in patList)
                            {
                                // Same add and remove rule as the other waivers, applied to the
                                // combined list.
                                if (value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                                {
                                    PaidAction pa = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                                    if (pa != null)
                                    {
                                        GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                                    }
                                }
                                else if (!value && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                                {
                                    AddPaidAction(new PaidAction()
                                    {
                                        Price = pat.Price,
                                        PaidActionType_Id = pat.Id,
                                        KBK = pat.KBK
                                    });
                                }
                            }
                            Model.IsNotGetTax = value;
                            RefreshPaidActionCollection();
                        }
                        else
                            Model.IsNotGetTax = false;
                    }
                    else
                        Model.IsNotGetTax = false;
                }
                else
                    Model.IsNotGetTax = false;
                OnPropertyChanged(() => IsNotGetTax);
            }
        }

        private bool _isNotGetTax;

        /// <summary>
        /// Switching the state swaps the matching tax fees between their normal and new-technic
        /// types. The swap happens only while duties are not waived and a blank or the issue act is
        /// present.
        /// </summary>
        public bool IsNewTechnic
        {
            get
            {
                if (Model.IsNewTechnic == true)
                    return true;
                return false;
            }
            set
            {
                // While the duty is waived the tax fees are absent, so only the flags on the model
                // and on both blanks change.
                if (!IsNotGetTax)
                {
                    if (CheckupSpecialDocument.HasSpecialDocument || ActCheckup.HasSpecialDocument || IsIssueAct)
                    {
                        _isNewTechnic = value;
                        CheckupSpecialDocument.IsNewTechnic = value;
                        ActCheckup.IsNewTechnic = value;

                        // The lists are built with the IsNewTechnic getter, which still reads the
                        // old model value. They therefore name the fee types of the state being
                        // left.
                        List<PaidActionType> patList = new List<PaidActionType>();
                        if (CheckupSpecialDocument.HasSpecialDocument)
                        {
                            if (isTrailer == true)
                            {
                                patList = this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(ActionTypeDAO.GetActionTypeForTrailerCheckupId(IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == PaymentGroupConsts.SpipdTAxPayment).ToList();
                            }
                            else
                            {
                                patList = this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.Checkup, IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == PaymentGroupConsts.SpipdTAxPayment).ToList();
                            }                                                                
                        }
                        if (ActCheckup.HasSpecialDocument)
                        {
                            patList.AddRange(this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.ActCheckup, IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == PaymentGroupConsts.SpipdTAxPayment).ToList());
                        }
                        if (IsIssueAct)
                        {
                            // Uses the issue list of the state being left: the normal list when
                            // switching to new technic, and the new-technic list when switching
                            // back.
                            long paidActionTypeIssueIdList = 0;
                            if(value)
                            {
                                 paidActionTypeIssueIdList = PlatformActionTypeConsts.IssueOrContinueActOfCheckup;
                            }
                            else
                            {
                                 paidActionTypeIssueIdList = PlatformActionTypeConsts.IssueOrContinueActOfCheckupNewTechnic;
                            }

                                patList.AddRange(this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(paidActionTypeIssueIdList).Where(x => x.PaymentGroup_Id == PaymentGroupConsts.SpipdTAxPayment).ToList());
                        }
                        foreach (PaidActionType pat in patList)
                        {
                            // Example when switching on: a fee of type 90 is removed and a fee of
                            // type 137 is added at type 137's price with type 90's KBK, if 137 is
                            // active. Switching off maps 134, 137, 135 and 136 back to 55, 90, 109
                            // and 128.
                            if (value)
                            {
                                PaidAction pa = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                                if (pa != null)
                                {
                                    GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                                }

                                long id = 0;
                                if (pat.Id == 55)
                                { id = 134; }
                                if (pat.Id == 90)
                                { id = 137; }
                                if (pat.Id == 109)
                                { id = 135; }
                                if (pat.Id == 128)
                                { id = 136; }

                                var CheckupPat = GetDAO<PaidActionTypeDAO>().GetById(id);
                                if (CheckupPat.IsActive)
                                {
                                    AddPaidAction(new PaidAction()
                                    {
                                        Price = CheckupPat.Price,
                                        PaidActionType_Id = id,
                                        KBK = pat.KBK
                                    });
                                }
                            }
                            else if (!value)
                            {
                                PaidAction pa = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                                if (pa != null)
                                {
                                    GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                                }

                                long id = 0;
                                if (pat.Id == 134)
                                { id = 55; }
                                if (pat.Id == 137)
                                { id = 90; }
                                if (pat.Id == 135)
                                { id = 109; }
                                if (pat.Id == 136)
                                { id = 128; }

                                var CheckupPat = GetDAO<PaidActionTypeDAO>().GetById(id);
                                if (CheckupPat.IsActive)
                                {
                                    AddPaidAction(new PaidAction()
                                    {
                                          Price = CheckupPat.Price,
                                        PaidActionType_Id = id,
                                        KBK = pat.KBK
                                    });
                                }
                            }
                        }
                        // The model is updated only after the swap, since the lists above depend
                        // on the old value.
                        Model.IsNewTechnic = value;
                        RefreshPaidActionCollection();
                    }
                    else
                    {
                        // Without an issued blank or the issue act there are no fees to swap, so
                        // only the flags are set.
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

        private bool _isNewTechnic;
        private bool isTrailer;

        /// <summary>
        /// Set by the CheckupResult setter: true exactly when the chosen result has at least one
        /// note template.
        /// </summary>
        public bool IsNotReadonlyNote
        {
            get { return _isNotReadonlyNote; }
            set
            {
                _isNotReadonlyNote = value;
                OnPropertyChanged(() => IsNotReadonlyNote);
            }
        }

        private bool _isNotReadonlyNote { get; set; }

        public SpecialDocumentViewModel LaminatingBagSpecialDocument { get; private set; }

        public bool NotCheckupTax
        {
            get { return !CheckupTax; }
        }

        /// <summary>
        /// Setting the date always recomputes NextCheckupDate with GetCheckUpEndDate. A date
        /// carried over for a NoGostax result is therefore replaced until the result is chosen
        /// again.
        /// </summary>
        public DateTime? OperationDate
        {
            get { return Model.OperationDate; }
            set
            {
                Model.OperationDate = value;
                // A null date throws here.
                Model.NextCheckupDate = GetCheckUpEndDate(Model.OperationDate.Value);
                // The mark always adds exactly one year, whatever the end-date option. For
                // example, 10.02.2024 gives "ВРЕМЕННЫЙ УЧЁТ ДО 10.02.2025".
                if (ClientOptionManager.AddSpecialMarkInTempRegistration)
                    Model.SpecialMarks = String.Format("ВРЕМЕННЫЙ УЧЁТ ДО {0:dd.MM.yyyy}", Model.OperationDate.Value.AddYears(1));
                OnPropertyChanged(() => OperationDate);
            }
        }

        private Boolean isEdit;

        /// <summary>
        /// False when the option row is missing. Writes reach the in-memory option only when
        /// Current.IsMain is true, and are ignored otherwise.
        /// </summary>
        public bool ShowAdditionalCheckupOptions
        {
            get { return _showAdditionalCheckupOptions != null && _showAdditionalCheckupOptions.ValueData == "1"; }
            set
            {
                if (Current.IsMain)
                    _showAdditionalCheckupOptions.ValueData = value ? "1" : "0";
            }
        }

        public void PrintCheckup()
        {
            // Loads the print form of the temporary registration, so
            // Model.TempRegistrationOperation_Id must be set.
            RegistrationBlankManager.PrintCheckupTemp(Model, GetDAO<TempRegistrationOperationDAO>().GetByIdForPrint(Model.TempRegistrationOperation_Id.Value), ClientOptionManager.TemplatesType, true);
        }

        public void PrintCheckupNew(int moveYears)
        {
            // moveYears is passed to the printer unchanged, together with the inspectorate's long
            // name and the inspector's initials.
            RegistrationBlankManager.PrintCheckupTempNew(Model, GetDAO<TempRegistrationOperationDAO>().GetByIdForPrint(Model.TempRegistrationOperation_Id.Value), moveYears, ClientOptionManager.TemplatesType, ClientOptionManager.IsPrintInspectorCheckupDo, Current.Inspectorate.LongPrintName, Current.Inspector.InitialsName);
        }

        public void PrintCheckupOneCarOperationNew()
        {
            // Reads the stored views through a separate UnitOfWork, so the checkup view and
            // payment document must already exist for Model.Id.
            var un = new UnitOfWork(false);
            var chev = new CheckupOperationViewDAO(un).GetById(Model.Id);
            // Falls back to Model.Person.Id when the person id is not set.
            var perv = new PersonViewDAO(un).GetById(Model.Person_Id.HasValue ? Model.Person_Id.Value : Model.Person.Id);
            var tev = TempRegistrationOperation.GetAsCarView(new TempRegistrationOperationDAO(un).GetById(Model.TempRegistrationOperation_Id.Value));
            // The act number is copied from the model onto the car view before printing.
            tev.CheckupNumberOfAct = Model.NumberOfAct;
            var pdv = new PaymentDocumentDAO(un).GetOnOperation(chev.Id);

            CheckupRegisteredCarOperationPrinter.PrintCheckupOneCarOperationNew(Model.CheckupResultNote,
                tev, perv, chev, pdv, ClientOptionManager.TemplatesType, Current.Inspectorate, Current.Inspector
                );
        }

        /// <summary>
        /// Refuses to save a result other than Passed while a checkup coupon is attached to the
        /// operation. Otherwise the base checks decide.
        /// </summary>
        protected override bool IsValidate()
        {
            if (Model.CheckupResult != null && Model.CheckupResult.Id != CheckupResultConsts.Passed)
            {
                if (Model.OperationSpecialDocument.Any(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup))
                {
                    _view.ShowMessage("Недопустима выдача талона при непрохождении ТО.", MessageBoxButton.OK,
                                      MessageBoxImage.Warning);
                    return false;
                }
            }
            return base.IsValidate();
        }

        protected override void LoadData()
        {
            // Results are sorted by name for the selection list.
            List<CheckupResult> items = GetDAO<CheckupResultDAO>().GetAll();
            items.Sort((et1, et2) => et1.Name.CompareTo(et2.Name));
            CheckupResultCollection = new ListCollectionView(items);

            // Starts empty. It is filled when a result is set in the constructor or through the
            // CheckupResult setter.
            CheckupResultForNoteCollection = new ListCollectionView(new List<CheckupResultForNote>());
        }

        /// <summary>
        /// Returns false on failed validation or any exception. Returns true once Client.Save has
        /// run, including when exit is false.
        /// </summary>
        protected override bool Save(bool exit)
        {
            // Both checks must pass before anything is stored. IsValidate also runs the base
            // checks.
            if (!IsValidate() || !IsValidateUSMT()) return false;

            try
            {
                var message = string.Empty;

                // The edit flag tells Client.Save whether to update or create. Any text it returns
                // through message is shown as information.
                Client.Save(Model, Current.Inspector_Id, _executeType == ExecuteType.Edit, ref message, PersonNumber, _paymentDocument_Id, charge_Id, oldCharge_Id, true);
                if (!string.IsNullOrEmpty(message))
                    _view.ShowMessage(message, MessageBoxButton.OK, MessageBoxImage.Information);

                if (exit)
                {
                    // Only a new operation with an earlier checkup opens the write-off form,
                    // listing the earlier act and certificate.
                    if (LastCheckup != null && _executeType != ExecuteType.Edit)
                    {
                        var documentsList = new List<SurrenderedGrz>();
                        documentsList.Add(SurrenderedGrz.CreateInstance((IOperationDocument)LastCheckup.LastAct, Model, Current.Inspector));
                        documentsList.Add(SurrenderedGrz.CreateInstance((IOperationDocument)LastCheckup.LastCertificate, Model, Current.Inspector));
                        StockedSpecialDocumentsHelper.OpenProductionWriteOffForm((ISpecialProductionWriteOffable)_view, documentsList);
                    }
                    // Raised only when closing, after the write-off form has been opened.
                    RaiseExecutionFinishedEvent(Model);
                }
                return true;
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage("Ошибка при сохранении.", ex);
                return false;
            }
        }

        internal void PrintBlakAkt()
        {
            // Also needs the temporary registration id. The client option RemoveCommas is passed
            // through to the printer.
            RegistrationBlankManager.PrintBlankAktCheckup(Model, GetDAO<TempRegistrationOperationDAO>().GetByIdForPrint(Model.TempRegistrationOperation_Id.Value), ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType, Current.Inspectorate.LongPrintName, Current.Inspector.InitialsName);
        }

        /// <summary>
        /// Values from 11 to 89 are stored, and any value above 90 is stored as 90. A value of
        /// exactly 90, or 10 and below, leaves the length unchanged and does not refresh.
        /// </summary>
        public override int LengthPaidActionsString
        {
            get { return base.LengthPaidActionsString; }
            set
            {
                if (value > 10 && value < 90)
                {
                    base.LengthPaidActionsString = value;
                    RefreshPaidActionCollection();
                }
                if (value > 90)
                {
                    base.LengthPaidActionsString = 90;
                    RefreshPaidActionCollection();
                }
            }
        }

        /// <summary>
        /// Called when a blank is issued, so an issued blank replaces the act number.
        /// </summary>
        public void DeleteNumberOfAct()
        {
            Model.NumberOfAct = null;
        }
        /// <summary>
        /// Example: if MaxNumberAct returns 41 for the inspector, the number becomes "42". If it
        /// returns null, the lifted addition gives null and the number is cleared.
        /// </summary>
        public void AddNumberOfAct()
        {
            if(!CheckupSpecialDocument.HasSpecialDocument && !ActCheckup.HasSpecialDocument){
                Model.NumberOfAct = (GetDAO<CheckupRegisteredCarOperationDAO>().MaxNumberAct(Current.Inspector_Id) + 1)?.ToString();
            }
            
        }

        /// <summary>
        /// The inverse of IsReadOnly, for binding.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return !IsReadOnly;
            }
        }

        /// <summary>
        /// Keeps the blanks exclusive. Issuing the act turns the coupon off and drops the act
        /// number, and removing it assigns a number if no blank remains.
        /// </summary>
        private void ActCheckup_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("HasSpecialDocument"))
            {
                if (ActCheckup.HasSpecialDocument)
                {
                    // Turning the coupon off raises its handler, which calls AddNumberOfAct. That
                    // call adds nothing because the act is issued, and the number is then cleared
                    // here.
                    CheckupSpecialDocument.HasSpecialDocument = false;
                    DeleteNumberOfAct();
                }
                else { AddNumberOfAct(); }
            }
        }

        /// <summary>
        /// The mirror of the act handler for the coupon.
        /// </summary>
        private void CheckupSpecialDocument_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("HasSpecialDocument"))
            {
                if (CheckupSpecialDocument.HasSpecialDocument)
                {
                    // The number is cleared first. Turning the act off then raises its handler,
                    // whose AddNumberOfAct call finds the coupon issued and adds nothing.
                    DeleteNumberOfAct();
                    ActCheckup.HasSpecialDocument = false;
                }
                else { AddNumberOfAct(); }
            }
        }

        /// <summary>
        /// Example: in edit mode with a stored number "42", this is true even while a blank is
        /// issued. Otherwise it is true only when neither blank is issued.
        /// </summary>
        public bool IsUseNumberOfAct
        {
            get
            {
                return (isEdit && !string.IsNullOrWhiteSpace(Model.NumberOfAct)) || !CheckupSpecialDocument.HasSpecialDocument && !ActCheckup.HasSpecialDocument;
            }
        }
    }
}
