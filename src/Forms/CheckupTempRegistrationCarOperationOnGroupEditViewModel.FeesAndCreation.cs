/*
 * Manages the checkup fee flag, the numbering of checkup blanks across a group of selected
 * temporary registrations, and the creation of one checkup operation per selected registration.
 * CheckupTax adds or removes checkup fee entries in Model.PaidAction and keeps the chosen fee in
 * PaidTax, which SelectCheckupTax and AddPaidAction(operation, view) later reuse. CreateCheckup
 * runs inside a transaction. It checks that consecutive blanks exist, fills Model for the first
 * selected registration, builds further operations for the rest, links blanks and optional
 * laminating bags, and saves them all through CurrentSave. When an exception is caught, it removes
 * the local entities it added and leaves the transaction uncompleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using System.ComponentModel;
using IS.DaldeNia.DAL.Common;
using System.Windows;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Core.Data;
using System.Collections.ObjectModel;
using IS.DaldeNia.BLL.Common;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Registration.Forms
{
    public partial class CheckupTempRegistrationCarOperationOnGroupEditViewModel: AbstractOperationEditViewModel<CheckupTempRegistrationCarOperation
        ,CheckupTempRegistrationCarOperationDAO, IEditView>
    {
        /// <summary>
        /// True when Model.PaidAction holds a fee of any checkup type from any category; the getter
        /// queries PaidActionTypeDAO for every id on each read. Setting true needs a Category and
        /// adds that category's checkup fees that are missing, while setting false removes them and
        /// resets PaidTax.
        /// </summary>
        public bool CheckupTax
        {
            get
            {
                var listId = PlatformActionTypeConsts.GetCheckupByCategoryList();
                var listPlatformActionType = new List<Platform.Core.Data.PaidActionType>();
                foreach (var item in listId)
                {
                    listPlatformActionType.AddRange(GetDAO<PaidActionTypeDAO>().Get(item));
                }
                foreach (var pat in listPlatformActionType)
                {
                    // One matching fee entry is enough to report the flag as set.
                    if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() > 0) return true;
                }
                return false;
            }
            set
            {
                // The comparison goes through the getter, so setting the current value skips every
                // change but still recalculates SumMoneyTax below.
                if (value != this.CheckupTax)
                {
                    if (value)
                    {
                        if (String.IsNullOrWhiteSpace(Category))
                        {
                            MdiManager.ShowMessage("Необходимо выбрать категорию.");
                            // Returning here also skips SelectCheckupTax and the change
                            // notification, so nothing is added.
                            return;
                        }
                        var id = PlatformActionTypeConsts.GetCheckupByCategory(Category);
                        var listPlatformActionType = GetDAO<PaidActionTypeDAO>().Get(id);
                        foreach (var pat in listPlatformActionType)
                        {
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                            {
                                // PaidTax is a separate instance with the same price, type and
                                // KBK, used as the template for the other operations; if several
                                // types match, the last one added is kept.
                                PaidTax = new Platform.Core.Data.PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK};
                                AddPaidAction(new Platform.Core.Data.PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                            }
                        }
                    }
                    else
                    {
                        var listId = PlatformActionTypeConsts.GetCheckupByCategoryList();
                        var listPlatformActionType = new List<Platform.Core.Data.PaidActionType>();
                        foreach (var item in listId)
                        {
                            listPlatformActionType.AddRange(GetDAO<PaidActionTypeDAO>().Get(item));
                        }
                        foreach (var pat in listPlatformActionType)
                        {
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() > 0)
                            {
                                // Only the first entry of each type is deleted, so duplicate
                                // entries of one type remain.
                                var item = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                                if (item != null)
                                {
                                    GetDAO<PaidActionDAO>().DeleteFromLocal(item);
                                }
                            }
                        }
                        // A fresh template replaces the old one; AddPaidAction copies the template
                        // fee only when its Price has a value.
                        PaidTax = new Platform.Core.Data.PaidAction();
                        
                    }
                    // The bound fee list is rebuilt after Model.PaidAction changed in either
                    // branch.
                    this.RefreshPaidActionCollection();
                    OnPropertyChanged(() => CheckupTax);
                    
                }
                this.SelectCheckupTax();
            }
        }

        /// <summary>
        /// Total fee is the template price times the number of selected registrations, for example
        /// 500 with 3 selected gives 1500; a null price or a cleared flag gives zero.
        /// </summary>
        private void SelectCheckupTax()
        {
            if (CheckupTax)
            {
                SumMoneyTax = PaidTax.Price.HasValue ? PaidTax.Price.Value * _countSelected : decimal.Zero;
            }
            else
            {
                SumMoneyTax = decimal.Zero;
            }
            OnPropertyChanged(() => SumMoneyTax);
        }

        /// <summary>
        /// GetSpecialDocument searches this collection by SerieNumber to find each blank of the
        /// group.
        /// </summary>
        public RangeListCollectionView SpecialDocumentCollection { get; private set; }
        
        public Platform.Core.Data.SpecialDocument SpecialDocument
        {
            get
            {
                return _specialDocument;
            }
            set
            {
                _specialDocument = value;
                // Shows the blank the group ends on: series plus number + count − 1, padded to six
                // digits. For example, series "AB", number 120 and 3 selected give "AB 000122".
                // The result is empty when nothing is selected or no blank is chosen. A null
                // Number makes the sum null, so the number part formats as empty.
                this.LastSpecialDocument = _countSelected == 0 || value == null ? "" : String.Format("{0} {1:000000}", this.SpecialDocument.SpecialDocumentBlock.Serie,
                    this.SpecialDocument.Number + _countSelected - 1);
                OnPropertyChanged(() => this.SpecialDocument);
            }
        }

        public string LastSpecialDocument
        {
            get
            {
                return _lastSpecialDocument;
            }
            set
            {
                _lastSpecialDocument = value;
                OnPropertyChanged(() => LastSpecialDocument);
            }
        }

        /// <summary>
        /// Linear search on the exact "series number" text, so callers must build it in the same
        /// format as LastSpecialDocument; a missing blank throws NotImplementedException, which
        /// CreateCheckup's pre-check catches to list the missing blanks.
        /// </summary>
        private Platform.Core.Data.SpecialDocument GetSpecialDocument(string serieNumber)
        {
            Platform.Core.Data.SpecialDocument item = null;
            foreach (Platform.Core.Data.SpecialDocument s in SpecialDocumentCollection)
            {
                if (s.SerieNumber == serieNumber)
                {
                    item = s;
                    break;
                }
            }
            if (item == null)
            {
                throw new NotImplementedException(String.Format("Отсутствует бланк {0}", serieNumber));
            }
            return item;
        }

        /// <summary>
        /// Добавляет платежный документ из справочника Личности.
        /// </summary>
        public override void AddPaymentDocument()
        {
            // A form opens only for an IEditOperationView; its callback stores the chosen
            // document's id, or null when nothing was chosen. Person_Id and person.Number are read
            // with .Value and throw if null.
            if (this._view is IEditOperationView)
            {
                Person person = this.GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);
                (this._view as IEditOperationView).AddPaymentDocumentForm.Execute(ExecuteType.None, null, (item) =>
                {
                    this._paymentDocument_Id = item == null ? (long?)null : item.Id;
                }, new AllPersonView() { Id = person.Id, Address = person.FullAddress, FullName = person.Fullname, Number = person.Number.Value }, TypePaymentDocument.PaymentOrder, false);
            }
            // Runs whether or not a form was shown: both residue flags are cleared before the
            // payment document and both residues are announced as changed.
            this.isLoadResidueMoneyOnPersonGT = false;
            this.isLoadResidueMoneyOnPersonSB = false;
            this.OnPropertyChanged(() => PaymentDocument);
            this.OnPropertyChanged(() => ResidueMoneyOnPersonGT);
            this.OnPropertyChanged(() => ResidueMoneyOnPersonSB);
        }

        /// <summary>
        /// Copies fees onto one operation: the trailer list when the registration's level-1 mark
        /// group is the trailer group, otherwise the car list. Entries in the payment group with Id
        /// 3 get price 0 when personHasNoGostax is true. The checkup template is added last, if
        /// present. MarkGroup_Id is read with .Value and throws if null.
        /// </summary>
        public void AddPaidAction(CheckupTempRegistrationCarOperation operation, TempRegistrationView operationView)
        {
            if (IS.DaldeNia.DAL.NSI.MarkGroupDAO.GetLevel1MarkGroup(operationView.MarkGroup_Id.Value) == Core.Data.Consts.MarkGroupConsts.Trailer)
            {
                foreach (var pat in listPaidActionForTrailer)
                {
                    if (pat.PaymentGroup != null && pat.PaymentGroup.Id == 3 && personHasNoGostax == true)
                    {
                        AddPaidAction(operation, new Platform.Core.Data.PaidAction { Price = 0, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                    }
                    else
                    {
                        AddPaidAction(operation, new Platform.Core.Data.PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                    }
                }
            }
            else
            {
                foreach (var pat in listPaidActionForCar)
                {
                    if (pat.PaymentGroup != null && pat.PaymentGroup.Id == 3 && personHasNoGostax == true)
                    {
                        AddPaidAction(operation, new Platform.Core.Data.PaidAction { Price = 0, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                    }
                    else
                    {
                        AddPaidAction(operation, new Platform.Core.Data.PaidAction { Price = pat.Price, PaidActionType_Id = pat.Id, KBK = pat.KBK }, false);
                    }
                }
            }
            // Skipped when the operation already has this fee type, either from the car or trailer
            // list or from the CheckupTax setter on Model, so the checkup fee is never added
            // twice.
            if (PaidTax.Price.HasValue && operation.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == PaidTax.PaidActionType_Id) == null)
            {
                AddPaidAction(operation, new Platform.Core.Data.PaidAction { Price = PaidTax.Price, PaidActionType_Id = PaidTax.PaidActionType_Id, KBK = PaidTax.KBK}, false);
            }
        }

        /// <summary>
        /// Empty override, so changes to the fee collection trigger no handling in this class.
        /// </summary>
        protected override void PaidActionCollection_ListCollectionChanged()
        {
           
        }

        /// <summary>
        /// Creates checkup operations for all selected registrations in one transaction. Model
        /// takes the first registration and the selected blank; each further registration i gets a
        /// new operation with blank number + i and, if issued, laminating bag i. Everything is then
        /// saved through CurrentSave.
        /// </summary>
        public void CreateCheckup()
        {
            // Set only in the catch below; otherwise the scope completes, including the paths that
            // only show a message and write nothing.
            bool recure = false;
            // Required joins an ambient transaction if one exists, or else starts a new one at
            // ReadCommitted isolation.
            using (var transaction = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required
                , new System.Transactions.TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted }))
            {
                if (_countSelected > 0 && this.SpecialDocument != null)
                {
                    listOnPrint = new List<CheckupTempRegistrationCarOperation>();
                    List<OperationSpecialDocument> listOperationsSpecialDocujments = new List<OperationSpecialDocument>();
                    // Snapshot of Model's fees before this run, so the catch removes only fees
                    // added here and keeps those chosen earlier, such as the CheckupTax fee.
                    var paidActionsBefore = new List<Platform.Core.Data.PaidAction>(Model.PaidAction);
                    try
                    {
                        string error = "";
                        bool noErrors = true;
                        // Pre-check before anything is built: blanks number+1 to number+count−1
                        // must exist, the first being the selected blank itself. For example,
                        // number 120 with 3 selected checks 000121 and 000122, and every missing
                        // one is gathered into one message.
                        for (int i = 1; i < _countSelected; i++)
                        {
                            try
                            {
                                GetSpecialDocument(string.Format("{0} {1:000000}", this.SpecialDocument.SpecialDocumentBlock.Serie,
                                    this.SpecialDocument.Number.Value + i));
                            }
                            catch (NotImplementedException exc)
                            {
                                noErrors = false;
                                error += string.Format("\n {0}", exc.Message);
                            }
                        }
                        if (noErrors)
                        {
                            List<TempRegistrationView> listTempReg = new List<TempRegistrationView>();
                            // Selected items are taken in list order; index 0 goes to Model and
                            // index i to the i-th extra operation, matching blank number + i and
                            // listLamBag[i].
                            foreach (var item in TempRegistrationListBox)
                            {
                                if (item.IsSelected)
                                {
                                    listTempReg.Add(item.TempRegistration);
                                }
                            }
                            Model.TempRegistrationOperation_Id = listTempReg[0].Id;
                            // Fees for Model come from its registration's mark group plus the
                            // checkup template, and the bound fee list is then refreshed to show
                            // them.
                            AddPaidAction(Model, listTempReg[0]);
                            CollectionHelper.Refresh(this.PaidActionCollection, new List<IS.DaldeNia.Platform.Core.Data.PaidAction>(Model.PaidAction), null);
                            OperationSpecialDocument os = new OperationSpecialDocument();
                            os.Operation = Model;
                            // The next checkup date is computed once from Model's OperationDate
                            // and copied to every extra operation; OperationDate is read with
                            // .Value and throws if null.
                            Model.NextCheckupDate = GetCheckUpEndDate.Invoke(((Operation)Model).OperationDate.Value);
                            os.SpecialDocument = this.SpecialDocument;
                            os.SpecialDocumentType_Id = PlatformSpecialDocumentTypeConsts.Checkup;
                            // Model's blank links are replaced by a new collection holding this
                            // run's checkup blank and optional bag.
                            Model.OperationSpecialDocument = new Collection<OperationSpecialDocument>();
                            Model.OperationSpecialDocument.Add(os);
                            listOperationsSpecialDocujments.Add(os);
                            
                            if (IsIssueLamBag)
                            {
                                var lamBagOs = new OperationSpecialDocument();
                                lamBagOs.Operation = Model;
                                lamBagOs.SpecialDocument = listLamBag[0];
                                lamBagOs.SpecialDocumentType_Id = PlatformSpecialDocumentTypeConsts.LaminatingBag;
                                Model.OperationSpecialDocument.Add(lamBagOs);
                                listOperationsSpecialDocujments.Add(lamBagOs);
                            }
                            listOnPrint.Add(Model);
                            for (int i = 1; i < _countSelected; i++)
                            {
                                // Each extra operation copies the shared fields from Model but
                                // gets its own registration, fees, next blank and bag; its date
                                // comes from the view model's OperationDate and its result is set
                                // to Passed.
                                CheckupTempRegistrationCarOperation checkupOper = GetDAO<CheckupTempRegistrationCarOperationDAO>().Create();
                                checkupOper.OperationType_Id = Model.OperationType_Id;
                                checkupOper.Person_Id = Model.Person_Id;
                                checkupOper.NextCheckupDate = Model.NextCheckupDate;
                                checkupOper.Note = Model.Note;
                                checkupOper.Inspector_Id = Model.Inspector_Id;
                                checkupOper.TempRegistrationOperation_Id = listTempReg[i].Id;
                                checkupOper.SpecialMarks = Model.SpecialMarks;
                                checkupOper.PercentDiscountGP = Model.PercentDiscountGP;
                                checkupOper.PercentDiscountSB = Model.PercentDiscountSB;
                                AddPaidAction(checkupOper, listTempReg[i]);
                                checkupOper.OperationDate = OperationDate;
                                checkupOper.CheckupResult_Id = CheckupResultConsts.Passed;
                                OperationSpecialDocument os1 = new OperationSpecialDocument();
                                // Same number formula as the pre-check, so this lookup finds the
                                // blank already confirmed there.
                                os1.SpecialDocument = GetSpecialDocument(string.Format("{0} {1:000000}", this.SpecialDocument.SpecialDocumentBlock.Serie,
                                    this.SpecialDocument.Number.Value + i));
                                os1.SpecialDocumentType_Id = PlatformSpecialDocumentTypeConsts.Checkup;
                                os1.Operation = checkupOper;
                                listOperationsSpecialDocujments.Add(os1);
                                checkupOper.OperationSpecialDocument = new Collection<OperationSpecialDocument>();
                                checkupOper.OperationSpecialDocument.Add(os1);
                                if (IsIssueLamBag)
                                {
                                    var lamBagOs = new OperationSpecialDocument();
                                    lamBagOs.Operation = checkupOper;
                                    lamBagOs.SpecialDocument = listLamBag[i];
                                    lamBagOs.SpecialDocumentType_Id = PlatformSpecialDocumentTypeConsts.LaminatingBag;
                                    checkupOper.OperationSpecialDocument.Add(lamBagOs);
                                    listOperationsSpecialDocujments.Add(lamBagOs);
                                }
                                listOnPrint.Add(checkupOper);
                                // This list feeds both CurrentSave and the cleanup in the catch.
                                CheckupTempRegistrationCarOperationList.Add(checkupOper);
                            }
                            // Validation or save failures throw ApplicationException here and land
                            // in the catch below.
                            CurrentSave();
                        }
                        else
                        {
                            this._view.ShowMessage(error, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                    catch (Exception exc)
                    {
                        // On any failure the fees and links added to Model and the extra operations
                        // with theirs are removed from the local context, so a retry starts from the state the
                        // group had before. recure keeps the transaction from completing, which
                        // rolls back the database work too.
                        recure = true;
                        // Except against the snapshot selects only this run's fees; ToList lets
                        // Model.PaidAction be changed inside the loop.
                        foreach (var paid in Model.PaidAction.Except(paidActionsBefore).ToList())
                        {
                            GetDAO<PaidActionDAO>().DeleteFromLocal(paid);
                            Model.PaidAction.Remove(paid);
                        }
                        this.RefreshPaidActionCollection();
                        int count = Model.OperationSpecialDocument.Count;
                        for (int i = 0; i < count; i++)
                        {
                            GetDAO<OperationSpecialDocumentDAO>().DeleteFromLocal(Model.OperationSpecialDocument.First());
                        }
                        // Extra operations are deleted locally together with their fees and blank
                        // links, and the list is cleared so the next attempt starts empty.
                        foreach (var item in CheckupTempRegistrationCarOperationList)
                        {
                            foreach (var paid in item.PaidAction.ToList())
                                GetDAO<PaidActionDAO>().DeleteFromLocal(paid);
                            foreach (var link in item.OperationSpecialDocument.ToList())
                                GetDAO<OperationSpecialDocumentDAO>().DeleteFromLocal(link);
                            GetDAO<CheckupTempRegistrationCarOperationDAO>().DeleteFromLocal(item);
                        }
                        CheckupTempRegistrationCarOperationList.Clear();
                        this._view.ShowMessage(exc.Message, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
                else
                {
                    this._view.ShowMessage("Не выбраны машины или бланки спецпродукции.", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                // Completing commits the scope; skipping it after a caught exception rolls back
                // the database work of this run.
                if (!recure)
                {
                    transaction.Complete();
                }
            }
        }

        /// <summary>
        /// Saves the extra operations and Model in a single DAO call, with Model last in the list.
        /// It passes the inspector, whether the execute type is Continue, an error text by ref, the
        /// person number and the chosen payment document id.
        /// </summary>
        protected void CurrentSave()
        {
            // Проверяем на корректность заполнения активного элемента с данными
            if (IsValidate())
            {
                try
                {
                    string error = "";
                    var list = new List<CheckupTempRegistrationCarOperation>();
                    list.AddRange(CheckupTempRegistrationCarOperationList.ToList());
                    list.Add(Model);
                    GetDAO<CheckupTempRegistrationCarOperationDAO>().Save(list, Current.Inspector_Id, _executeType == ExecuteType.Continue, ref error, base.PersonNumber, _paymentDocument_Id);

                    if (!String.IsNullOrEmpty(error))
                    {
                        this._view.ShowMessage(error, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    // Set even when the DAO returned error text, which is only shown to the user.
                    this.IsCreated = true;
                }
                catch (ApplicationException aex)
                {
                    string message = aex.Message;
                    // Inner messages are appended one per line, for example outer "A" with inner
                    // "B" and "C" gives "A", "B" and "C" on three lines after the prefix;
                    // exceptions of other types pass through unchanged.
                    for (Exception inner_ex = aex.InnerException; inner_ex != null; inner_ex = inner_ex.InnerException)
                    {
                        message += Environment.NewLine + inner_ex.Message;
                    }
                    throw new ApplicationException("Невозможно сохранить запись: " + message);
                }
            }
            else
            {
                // Thrown when validation fails, so CreateCheckup's catch undoes the local changes
                // and shows this message.
                throw new ApplicationException("Невозможно сохранить запись.");
            }
        }
    }
}
