using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Common.Views;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Edit view model of an operation: its fees (paid actions) and the payments that settle
    /// them, the blanks it issues, and the saving of a new operation in two steps (the first OK
    /// saves it and allows printing its blanks, the next one closes the window). A new operation
    /// is in the unit of work from the start (made by the current inspector, today).
    /// </summary>
    public abstract partial class AbstractOperationEditViewModel<T, TDAO, TView> : AbstractEditViewModel<T, TDAO, TView>
        where T : Operation, new()
        where TDAO : AbstractDAO<T>
        where TView : IEditView
    {
        /// <summary>The payment document picked to pay the fees with.</summary>
        protected long? _paymentDocument_Id;

        /// <summary>The state payment charge picked for the operation, and the one picked before it.</summary>
        protected long? charge_Id, oldCharge_Id;

        private bool _allowPrint;
        private readonly bool _isNew;
        private PercentDiscount _percentDiscount;

        protected AbstractOperationEditViewModel(ExecuteType executeType, T item, TView view)
            : base(executeType, item, view)
        {
            Dispatcher = new ViewModelDispatcher(SynchronizationContext.Current);
            if (Model.Id == 0)
            {
                Model.OperationDate = Model.OperationDate ?? DateTime.Now;
                Model.Inspector = GetDAO<InspectorDAO>().GetById(Current.Inspector_Id);
                Model.Inspector_Id = Current.Inspector_Id;
                Model.Inspectorate_Id = Current.Inspectorate_Id;
                Client.Add(Model);
            }
            _allowPrint = Model.Id != 0;
            _isNew = !_allowPrint;
            PaidActionCollection = new RangeListCollectionView(Model.PaidAction.ToList());
        }

        /// <summary>Runs work on the window's thread from the checks that run on other threads.</summary>
        protected ViewModelDispatcher Dispatcher { get; private set; }

        /// <summary>The owner's number (the payments are the owner's).</summary>
        public long? PersonNumber { get; set; }

        /// <summary>The blanks may be printed: the operation is stored.</summary>
        public bool AllowPrint
        {
            get { return _allowPrint; }
            set
            {
                _allowPrint = value;
                OnPropertyChanged("AllowPrint");
            }
        }

        /// <summary>The operation's fees.</summary>
        public RangeListCollectionView PaidActionCollection { get; private set; }

        /// <summary>The length PaidActionsString is cut to.</summary>
        public virtual int LengthPaidActionsString { get; set; } = 45;

        /// <summary>The fees in one line (each fee's name and price), cut to LengthPaidActionsString.</summary>
        public string PaidActionsString
        {
            get
            {
                var text = string.Join("; ", Model.PaidAction.Select(x => string.Format("{0} {1:0.00}", x.PaidActionType?.Name, x.Price)));
                return text.Length > LengthPaidActionsString ? text.Substring(0, LengthPaidActionsString) + "..." : text;
            }
        }

        /// <summary>Opens a new payment document of the owner and pays the fees with it.</summary>
        public ICommand AddPaymentDocumentCommand
        {
            get { return new RelayCommand(() => PaymentView.AddPaymentDocumentForm.Execute(ExecuteType.Create, null, SetPaymentDocument, Model.Person_Id)); }
        }

        /// <summary>Picks one of the owner's payment documents to pay the fees with.</summary>
        public ICommand SelectPaymentDocumentCommand
        {
            get { return new RelayCommand(() => PaymentView.PaymentDocumentDataSelectForm.Execute(DataFormExecuteType.Select, SetPaymentDocument, Model.Person_Id)); }
        }

        /// <summary>Shows the operation's fees and their payments, as a dialog over the operation's (the list takes the id of PaidActionsOperationId).</summary>
        public ICommand ShowPaidActionsCommand
        {
            get { return new RelayCommand(() => PaymentView.ShowPaidActionsForm.Execute(DataFormExecuteType.Select, x => RefreshPaidActionCollection(), PaidActionsOperationId)); }
        }

        /// <summary>The id of the operation that the dialog charges its fees on: the model's.</summary>
        protected virtual long PaidActionsOperationId
        {
            get { return Model.Id; }
        }

        /// <summary>Picks the state payment charge of the operation.</summary>
        public ICommand SelectChargeCommand
        {
            get
            {
                return new RelayCommand(() => PaymentView.SelectedChargeDataForm.Execute(DataFormExecuteType.Select, item =>
                {
                    oldCharge_Id = charge_Id;
                    charge_Id = item?.Id;
                }, Model.Person_Id));
            }
        }

        private IEditOperationView PaymentView
        {
            get { return (IEditOperationView)_view; }
        }

        private void SetPaymentDocument(PersonPaymentView item)
        {
            _paymentDocument_Id = item?.Id;
        }

        /// <summary>The name of the model's property (x =&gt; x.Property).</summary>
        public string GetPropertyName<TProperty>(Expression<Func<T, TProperty>> property)
        {
            return GetPropertyName<T, TProperty>(property);
        }

        /// <summary>The name of the item's property (x =&gt; x.Property), whatever its type.</summary>
        public static string GetPropertyName<TItem>(Expression<Func<TItem, object>> property)
        {
            return GetPropertyName<TItem, object>(property);
        }

        /// <summary>
        /// Reads the stored operation; a mode without one (or Reregistration and Reissue, which are
        /// given the operation to copy from) makes a new operation.
        /// </summary>
        protected override void ReloadAndFill(T item)
        {
            if (item == null || item.Id == 0 || _executeType == ExecuteType.Reregistration || _executeType == ExecuteType.Reissue)
                Model = new T();
            else
                base.ReloadAndFill(item);
        }

        /// <summary>Adds the fee to the operation; refresh shows the fees anew at once.</summary>
        protected void AddPaidAction(PaidAction paidAction, bool refresh = true)
        {
            if (paidAction.PaidActionType == null && paidAction.PaidActionType_Id != null)
                paidAction.PaidActionType = _context.DbSet<PaidActionType>().Find(paidAction.PaidActionType_Id.Value);
            Model.PaidAction.Add(paidAction);
            if (refresh)
                RefreshPaidActionCollection();
        }

        /// <summary>
        /// Adds the fee to another operation of the same dialog (a group's operations); when that
        /// operation is the model, refresh shows the fees anew at once.
        /// </summary>
        protected void AddPaidAction(Operation operation, PaidAction paidAction, bool refresh = true)
        {
            if (paidAction.PaidActionType == null && paidAction.PaidActionType_Id != null)
                paidAction.PaidActionType = _context.DbSet<PaidActionType>().Find(paidAction.PaidActionType_Id.Value);
            operation.PaidAction.Add(paidAction);
            if (refresh && ReferenceEquals(operation, Model))
                RefreshPaidActionCollection();
        }

        /// <summary>The window shows its command buttons (print, payments).</summary>
        public bool IsShowButtons
        {
            get { return _isShowButtons; }
            set
            {
                _isShowButtons = value;
                OnPropertyChanged("IsShowButtons");
            }
        }

        private bool _isShowButtons;

        /// <summary>
        /// The plate (or other blank) of the series and number, with the region code where there is
        /// one, may be used: it is not reported stolen. The register of stolen blanks
        /// (StealingSpecialDocument) keeps no blank data in this program, so none is found.
        /// </summary>
        protected bool CheckSpecialDocument(long specialDocumentTypeId, string serie, int? number, int? region = null)
        {
            return true;
        }

        /// <summary>Recalculates the state duty fees of the operation from the old discount (percent to pay) to the new one (none is 100).</summary>
        protected void CheckPercentDiscountGP(Operation operation, int? percentDiscount, int oldDiscount)
        {
            Recalculate(operation, Core.Data.Consts.PaymentGroupConsts.SpipdPayment, percentDiscount ?? 100, oldDiscount);
        }

        /// <summary>Recalculates the service fees of the operation from the old discount (percent to pay) to the new one (none is 100).</summary>
        protected void CheckPercentDiscountSB(Operation operation, int? percentDiscount, int oldDiscount)
        {
            Recalculate(operation, Core.Data.Consts.PaymentGroupConsts.SpipdTAxPayment, percentDiscount ?? 100, oldDiscount);
        }

        private static void Recalculate(Operation operation, long paymentGroupId, int percent, int oldPercent)
        {
            if (operation == null)
                return;
            foreach (var paidAction in operation.PaidAction.Where(x => x.InternalPaidActionType?.PaymentGroup_Id == paymentGroupId && x.Price != null))
            {
                var full = oldPercent == 0 ? paidAction.InternalPaidActionType.Price : paidAction.Price * 100 / oldPercent;
                paidAction.Price = Math.Round((full ?? 0) * percent / 100, 2);
            }
        }

        /// <summary>Shows the operation's fees anew.</summary>
        protected virtual void RefreshPaidActionCollection()
        {
            CollectionHelper.Refresh(PaidActionCollection, Model.PaidAction.ToList());
            PaidActionCollection_ListCollectionChanged();
        }

        /// <summary>The fees shown changed: their line is shown anew.</summary>
        protected virtual void PaidActionCollection_ListCollectionChanged()
        {
            OnPropertyChanged("PaidActionsString");
        }

        /// <summary>The discounts (in percent) of the operation's state duty and of its payment for services.</summary>
        public virtual PercentDiscount PercentDiscount
        {
            get { return _percentDiscount; }
            set
            {
                _percentDiscount = value;
                OnPropertyChanged("PercentDiscount");
            }
        }

        /// <summary>The operation's fees of the state duty.</summary>
        public virtual List<PaidAction> GetGostaxPaidAction
        {
            get { return Model.PaidAction.Where(x => x.InternalPaidActionType?.PaymentGroup_Id == Core.Data.Consts.PaymentGroupConsts.SpipdPayment).ToList(); }
        }

        /// <summary>The operation's fees of the payment for services.</summary>
        public virtual List<PaidAction> GetTaxPaidAction
        {
            get { return Model.PaidAction.Where(x => x.InternalPaidActionType?.PaymentGroup_Id == Core.Data.Consts.PaymentGroupConsts.SpipdTAxPayment).ToList(); }
        }

        /// <summary>Adds a payment document of the owner, as the add-payment command does.</summary>
        public virtual void AddPaymentDocument()
        {
            AddPaymentDocumentCommand.Execute(null);
        }

        /// <summary>
        /// The blank of the type (and purpose) that the operation issues; isEnabled lets the user
        /// switch its issue on and off, isPaid charges its fee. isCheckupTrailer tells a trailer's
        /// check-up certificate (the blanks of the car operations are none).
        /// </summary>
        protected SpecialDocumentViewModel CreateSpecialDocumentViewModel(long specialDocumentTypeId, long? purposeId = null, bool isEnabled = true, bool isPaid = true, bool isCheckupTrailer = false)
        {
            var viewModel = new SpecialDocumentViewModel(_context, Model, specialDocumentTypeId, purposeId, isEnabled && !IsReadOnly, isPaid);
            viewModel.IsCheckupTrailer = isCheckupTrailer;
            viewModel.PaidActionChanged += RefreshPaidActionCollection;
            return viewModel;
        }

        /// <summary>The blank of the type (and purpose) that the operation issues, not a trailer's; see the overload.</summary>
        protected SpecialDocumentViewModel CreateSpecialDocumentViewModel(long specialDocumentTypeId, long? purposeId, bool isEnabled, bool isPaid)
        {
            return CreateSpecialDocumentViewModel(specialDocumentTypeId, purposeId, isEnabled, isPaid, false);
        }

        /// <summary>The blank of the type that the operation given issues (an operation the window edits beside its own); see the overload.</summary>
        protected SpecialDocumentViewModel CreateSpecialDocumentViewModel(long specialDocumentTypeId, long? purposeId, bool isEnabled, bool isPaid, bool isCheckupTrailer, Operation operation)
        {
            var viewModel = new SpecialDocumentViewModel(_context, operation ?? Model, specialDocumentTypeId, purposeId, isEnabled && !IsReadOnly, isPaid);
            viewModel.IsCheckupTrailer = isCheckupTrailer;
            viewModel.PaidActionChanged += RefreshPaidActionCollection;
            return viewModel;
        }

        /// <summary>
        /// The check of the machine in the outside register of self-propelled machines (USMT),
        /// which this program does not reach: there is nothing to check.
        /// </summary>
        protected virtual bool IsValidateUSMT()
        {
            return true;
        }

        /// <summary>Shows why the rule check failed; showValidMessage shows the message of a passed check too.</summary>
        protected void HandleValidateResult(ValidateResult result, bool showValidMessage)
        {
            if (!result.IsValidate)
                _view.ShowMessage(result.Message, MessageBoxButton.OK, MessageBoxImage.Warning);
            else if (showValidMessage && !string.IsNullOrEmpty(result.Message))
                _view.ShowMessage(result.Message, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>Shows the errors the data check found in the record (one a line).</summary>
        protected void ShowErrors(DbEntityValidationResult result, object entity)
        {
            _view.ShowMessage(string.Join(Environment.NewLine, result.ValidationErrors.Select(x => x.ErrorMessage)), MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>A new operation: the first OK saves it and allows printing, the next one saves it again and closes the window.</summary>
        protected override void SaveAndExit()
        {
            if (IsReadOnly || !CheckCanEdit(Model))
                return;
            if (AllowPrint)
                Save(true);
            else if (Save(false))
                AllowPrint = true;
        }

        /// <summary>
        /// Отмена after a new operation's first OK leaves the operation as saved and closes the
        /// window as the second OK does (its caller shows the saved operation); before, it changes nothing.
        /// </summary>
        protected override void Cancel()
        {
            if (_isNew && AllowPrint)
                RaiseExecutionFinishedEvent(Model);
            else
                base.Cancel();
        }

        /// <summary>
        /// Shows through uiContext, on the window's thread, the failure of a number check that ran
        /// on a pool thread. A window already closed drops it: an exception here would end the
        /// program from that pool thread.
        /// </summary>
        protected void ShowCheckFailure(SynchronizationContext uiContext, Exception ex)
        {
            try
            {
                if (_view != null)
                    uiContext.Send(x => _view.ShowMessage("Ошибка при проверке реквизитов машины. " + Environment.NewLine
                        + Platform.Common.ExceptionHelper.GetFullMessage(ex), MessageBoxButton.OK, MessageBoxImage.Exclamation), null);
            }
            catch (Exception) { }
        }

        /// <summary>Lets go of the unit of work (the window is closed).</summary>
        public virtual void Dispose()
        {
            _context.Dispose();
        }
    }
}
