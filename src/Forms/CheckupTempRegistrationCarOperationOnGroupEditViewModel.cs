/*
 * Drives a form that records one checkup operation for a group of temporarily registered cars and
 * trailers belonging to one person. The constructor loads the active fee types for car and trailer
 * checkups, splits them into payment lists, fills the model from the caller's properties array and
 * wraps each passed temp registration as an unselected list item. Each tick or untick of a machine
 * goes through SelectTempRegistration, which moves the laminating-pouch counter and the selected
 * count and adds or removes that machine's fees, scaled by the current discount percents, from the
 * two running sums. Changing PercentDiscount rescales those sums instead of rebuilding them, so
 * they stay consistent only while every selection change passes through SelectTempRegistration.
 * CheckAll applies that same call to each list item in turn.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.AdministrativeViolation;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.EPGU.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.Payment.ViewModels;
using IS.DaldeNia.UI.Registration;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using IS.DaldeNia.UI.Stealing;

namespace IS.DaldeNia.UI.Registration.Forms
{
    public partial class CheckupTempRegistrationCarOperationOnGroupEditViewModel : AbstractOperationEditViewModel<CheckupTempRegistrationCarOperation, CheckupTempRegistrationCarOperationDAO, UI.Common.ViewModels.IEditView>
    {
        /// <summary>
        /// Pouch stock counted at load time; unlike CountLamBag, selection never changes it, and it
        /// only feeds the shortage warning.
        /// </summary>
        private int _countOnStoreLamBag;
        /// <summary>
        /// Active fee types of the trailer checkup action; the one in payment group 3 feeds
        /// SumMoneyOperationGT and the one in group 2 feeds SumMoneyOperationSB.
        /// </summary>
        private List<PaidActionType> listPaidActionForTrailer;
        /// <summary>
        /// Same for the car checkup action; a machine uses this list unless its level-1 mark group
        /// is Trailer.
        /// </summary>
        private List<PaidActionType> listPaidActionForCar;
        private PaidAction PaidTax;

        /// <summary>
        /// properties must hold, in this order, the operation type id as a boxed long, the person
        /// id as a boxed long and a List&lt;TempRegistrationView&gt;; other types make the casts
        /// throw.
        /// </summary>
        public CheckupTempRegistrationCarOperationOnGroupEditViewModel(ExecuteType executeType, CheckupTempRegistrationCarOperation item, object[] properties, UI.Common.ViewModels.IEditView view)
            : base(executeType, item, view)
        {
            PaidTax = new PaidAction();
            _lastSpecialDocument = "";

            listLamBag = new List<Platform.Core.Data.SpecialDocument>();

            // Both fee lists must be loaded before SetPaidAction and before any selection, since
            // the sums are computed from them; inactive types are dropped here.
            listPaidActionForCar = GetDAO<PaidActionTypeDAO>()
                .Get(ActionTypeDAO.GetActionTypeId(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Checkup).Value)
                .Where(x => x.IsActive).ToList();

            listPaidActionForTrailer = GetDAO<PaidActionTypeDAO>()
                .Get(ActionTypeDAO.GetActionTypeForTrailerCheckupId(false).Value)
                .Where(x => x.IsActive).ToList();


            // The region option chooses how the next checkup date follows from the operation date;
            // the function must be set before OperationDate is assigned further down, because that
            // setter calls it.
            if (GetDAO<RegionOptionDAO>().Get(266).ValueData == "1")
            {
                // Last day of the same month next year: 15 Mar 2023 gives 31 Mar 2024.
                GetCheckUpEndDate = Platform.Common.DateHelper.EndOfMonthAYearOn;
            }
            else
            {
                // Otherwise the next checkup falls exactly one year after the operation date.
                GetCheckUpEndDate = (d => d.AddYears(1));
            }

            SetPaidAction();

            CheckupTempRegistrationCarOperationList = new List<CheckupTempRegistrationCarOperation>();

            // Collects special documents of every checkup subtype, passing a limit of 10000 per
            // subtype, into one list shown through SpecialDocumentCollection.
            var listSubtype = GetDAO<SubtypeDAO>().Get(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.Checkup).ToList();
            var list = new List<Platform.Core.Data.SpecialDocument>();

            foreach (var subtype in listSubtype)
            {
                list.AddRange(GetDAO<SpecialDocumentDAO>().Get(subtype, Model, null, 10000));
            }
            SpecialDocumentCollection = new RangeListCollectionView(new List<Platform.Core.Data.SpecialDocument>());
            CollectionHelper.Refresh(SpecialDocumentCollection, list);


            var client = Client;
            Model.OperationType_Id = (long)properties[0];
            Model.Person_Id = (long)properties[1];
            // With this client option on, the person's name is copied into the special marks.
            if (ClientOptionManager.NameToSpecialNotes)
                Model.SpecialMarks = GetDAO<PersonViewDAO>().GetByIdFromPersonCommon((long)Model.Person_Id).Name;

            // At this point CountLamBag is still 0, so the IsIssueLamBag setter accepts the option
            // value.
            IsIssueLamBag = ClientOptionManager.IsIssueLamBag;

            Model.Inspector_Id = Current.Inspector_Id;
            // Assigned through the property so that NextCheckupDate is derived at once; the
            // checkup result defaults to passed.
            OperationDate = DateTime.Now;
            Model.CheckupResult_Id = CheckupResultConsts.Passed;

            // The loaded pouches set both the live counter, which selection moves, and the fixed
            // stock count.
            listLamBag = GetDAO<SpecialDocumentDAO>().GetOnSpecialDocumentType(Platform.Core.Data.Consts.PlatformSpecialDocumentTypeConsts.LaminatingBag);

            CountLamBag = listLamBag.Count();
            this._countOnStoreLamBag = listLamBag.Count();

            // Every registration starts unselected, so the running sums start at zero together
            // with _countSelected.
            var list1 = (List<TempRegistrationView>)properties[2];
            this.TempRegistrationListBox = new List<TempRegistrationListBoxItem>();
            foreach (TempRegistrationView tempRegistrationViewItem in list1)
            {
                this.TempRegistrationListBox.Add(new TempRegistrationListBoxItem(tempRegistrationViewItem, false));
            }
            PersonNumber = GetDAO<PersonDAO>().GetNumber((long)Model.Person_Id);

            // The tax part is shown only when a car or trailer fee type in payment group 2 exists.
            if (listPaidActionForCar.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2) != null
                || listPaidActionForTrailer.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2) != null)
            {
                IsVisibleTax = true;
            }
        }

        /// <summary>
        /// Builds the two payment lists from the trailer fee types first, then the car ones:
        /// payment group 3 goes to ListGostaxPaidAction, any other group to ListTaxPaidAction, each
        /// at full price. Every type needs a Price, since Price.Value is read.
        /// </summary>
        private void SetPaidAction()
        {
            var listPaidAction = new List<PaidAction>();
            var listTaxPaidAction = new List<PaidAction>();
            var listPaidActionType = new List<PaidActionType>();

            listPaidActionType.AddRange(listPaidActionForTrailer);
            listPaidActionType.AddRange(listPaidActionForCar);

            foreach (var item in listPaidActionType)
            {
                if (item.PaymentGroup_Id == 3)
                {
                    listPaidAction.Add(new PaidAction(item.Price.Value, item.Id, item.KBK, 0, null, null));
                }
                else
                {
                    listTaxPaidAction.Add(new PaidAction(item.Price.Value, item.Id, item.KBK, 0, null, null));
                }
            }
            ListGostaxPaidAction = listPaidAction;
            ListTaxPaidAction = listTaxPaidAction;
        }

        public bool NotCheckupTax
        {
            get
            {
                return !CheckupTax;
            }
        }

        /// <summary>
        /// Decides whether the machine is a trailer from the level-1 group of markGroup_Id; the
        /// select argument plays no part in that and is only passed on.
        /// </summary>
        public bool SelectTempRegistration(bool select, long markGroup_Id)
        {
            bool isTraler = select;
            isTraler = MarkGroupDAO.GetLevel1MarkGroup(markGroup_Id) == MarkGroupConsts.Trailer;
            return SelectTempRegistration(select, isTraler);
        }

        /// <summary>
        /// Returns false only when a selection is refused for lack of pouches, leaving counters and
        /// sums untouched; a deselection always returns true. Callers set the item's IsSelected
        /// from this result.
        /// </summary>
        public bool SelectTempRegistration(bool select, bool isTrailer)
        {
            int percentGos;
            int percentSB;

            // A null discount percent means full price, so 100 is used; e.g. a fee of 500 at 40
            // percent adds 200.
            percentGos = Model.PercentDiscountGP ?? 100;
            percentSB = Model.PercentDiscountSB ?? 100;

            if (select)
            {
                if (IsIssueLamBag)
                {
                    // Refused only when no pouch is left: with CountLamBag at 0, 0 - 1 is
                    // negative.
                    if ((CountLamBag - 1) < 0)
                    {
                        _view.ShowMessage("Недостаточно ламинационных пакетов!", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return false;
                    }
                }
                // Decreased even when pouches are not issued and restored on every deselect, so
                // the counter follows the selection whichever way IsIssueLamBag is set.
                CountLamBag -= 1;
                _countSelected += 1;

                if (!isTrailer)
                {
                    // When the person pays the group 3 fee, an active fee of that group must
                    // exist, since First throws otherwise; it is skipped for people without that
                    // duty. The group 2 fee is optional and adds 0 when absent.
                    if (!personHasNoGostax) SumMoneyOperationGT += listPaidActionForCar.First(x => x.IsActive && x.PaymentGroup.Id == 3).Price.Value * percentGos / 100;
                    SumMoneyOperationSB += (listPaidActionForCar.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2) != null) ? listPaidActionForCar.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2).Price.Value * percentSB / 100 : 0;
                }
                else
                {
                    // Trailers use the trailer fee list under the same rules.
                    if (!personHasNoGostax) SumMoneyOperationGT += listPaidActionForTrailer.First(x => x.IsActive && x.PaymentGroup.Id == 3).Price.Value * percentGos / 100;
                    SumMoneyOperationSB += (listPaidActionForTrailer.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2) != null) ? listPaidActionForTrailer.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2).Price.Value * percentSB / 100 : 0;
                }
                // SelectCheckupTax runs after each change of the sums, on select and on deselect
                // alike.
                SelectCheckupTax();
            }
            else
            {
                // Undoes the selection step: the pouch goes back and the fee is subtracted at the
                // current percents.
                _countSelected -= 1;
                CountLamBag += 1;

                if (!isTrailer)
                {
                    if (!personHasNoGostax) SumMoneyOperationGT -= listPaidActionForCar.First(x => x.IsActive && x.PaymentGroup.Id == 3).Price.Value * percentGos / 100;
                    SumMoneyOperationSB -= (listPaidActionForCar.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2) != null) ? listPaidActionForCar.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2).Price.Value * percentSB / 100 : 0;
                }
                else
                {
                    if (!personHasNoGostax) SumMoneyOperationGT -= listPaidActionForTrailer.First(x => x.IsActive && x.PaymentGroup.Id == 3).Price.Value * percentGos / 100;
                    SumMoneyOperationSB -= (listPaidActionForTrailer.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2) != null) ? listPaidActionForTrailer.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2).Price.Value * percentSB / 100 : 0;
                }

                SelectCheckupTax();
                // A count below zero means more deselections than selections; the sums and the
                // count are reset to zero instead of going negative.
                if (_countSelected < 0)
                {
                    SumMoneyOperationGT = 0;
                    SumMoneyOperationSB = 0;
                    SumMoneyTax = 0;
                    _countSelected = 0;
                }
            }

            // Shows the number of the last document the selection uses: with a starting number 120
            // and 3 machines selected it is the series followed by 000122; with nothing selected
            // it is empty.
            if (SpecialDocument != null)
            {
                LastSpecialDocument = (_countSelected == 0) ? "" : string.Format("{0} {1:000000}", SpecialDocument.SpecialDocumentBlock.Serie, (SpecialDocument.Number + _countSelected - 1));
            }

            // Raised here because the sums are changed in several steps above.
            OnPropertyChanged(() => SumMoneyOperationGT);
            OnPropertyChanged(() => SumMoneyOperationSB);
            OnPropertyChanged(() => SumMoneyTax);

            return true;
        }

        /// <summary>
        /// Setting null is treated as a fresh PercentDiscount. Each percent is handled only when it
        /// actually changes, so setting the same value leaves the sums alone.
        /// </summary>
        public override PercentDiscount PercentDiscount
        {
            get
            {
                return base.PercentDiscount;
            }
            set
            {
                var newP = new PercentDiscount();
                if (value != null) newP = value;
                if (Model.PercentDiscountGP != newP.PercentDiscountGP)
                {
                    int oldPercent = Model.PercentDiscountGP ?? 100;
                    Model.PercentDiscountGP = newP.PercentDiscountGP;
                    // Rescales the running sum from the old percent to the new one, e.g. 1000 at
                    // 100% becomes 500 at 50%. A null percent counts as 100, as on selection; from
                    // an old percent of 0 the sum is rebuilt from the selected machines.
                    int newPercent = newP.PercentDiscountGP ?? 100;
                    SumMoneyOperationGT = oldPercent != 0 ? SumMoneyOperationGT * newPercent / oldPercent
                        : personHasNoGostax ? 0 : SelectedSum(3, newPercent);
                }
                if (Model.PercentDiscountSB != newP.PercentDiscountSB)
                {
                    int oldPercent = Model.PercentDiscountSB ?? 100;
                    Model.PercentDiscountSB = newP.PercentDiscountSB;
                    int newPercent = newP.PercentDiscountSB ?? 100;
                    // The group 2 sum follows the same rescale; from an old percent of 0 it is
                    // rebuilt whatever personHasNoGostax says, since that flag only concerns the
                    // group 3 fee.
                    SumMoneyOperationSB = oldPercent != 0 ? SumMoneyOperationSB * newPercent / oldPercent : SelectedSum(2, newPercent);
                }

                // The payment collection is refreshed only after both model percents are updated.
                RefreshPaidActionCollection();

                OnPropertyChanged(() => PercentDiscount);
            }
        }

        /// <summary>The fees of the payment group for the selected machines at the percent, as selecting them adds them.</summary>
        private decimal SelectedSum(long paymentGroup, int percent)
        {
            // Machines without a fee of that group add nothing; e.g. two selected cars with a fee
            // of 300 each at percent 50 give 300.
            return TempRegistrationListBox.Where(x => x.IsSelected)
                .Select(x => (MarkGroupDAO.GetLevel1MarkGroup(x.TempRegistration.MarkGroup_Id.Value) == MarkGroupConsts.Trailer ? listPaidActionForTrailer : listPaidActionForCar)
                    .FirstOrDefault(t => t.IsActive && t.PaymentGroup.Id == paymentGroup))
                .Where(t => t != null)
                .Sum(t => t.Price.Value * percent / 100);
        }

        public List<TempRegistrationListBoxItem> TempRegistrationListBox { get; set; }
        public List<CheckupTempRegistrationCarOperation> CheckupTempRegistrationCarOperationList { get; set; }
        /// <summary>
        /// Maps an operation date to the next checkup date; chosen once in the constructor.
        /// </summary>
        private Func<DateTime, DateTime> GetCheckUpEndDate;
        /// <summary>
        /// Number of machines currently selected; also the offset from the first special document
        /// number to the last one used.
        /// </summary>
        private int _countSelected;
        private bool _isCreated;
        /// <summary>
        /// Inverse of IsCreated; the IsCreated setter raises change notification only for
        /// IsCreated, not for this property.
        /// </summary>
        public bool IsNotCreated
        {
            get
            {
                return !this._isCreated;
            }
        }
        public bool IsCreated
        {
            get
            {
                return this._isCreated;
            }
            set
            {
                this._isCreated = value;
                OnPropertyChanged(() => IsCreated);
            }
        }
        private bool _isIssueLamBag;
        /// <summary>
        /// The flag changes only while CountLamBag is not negative; otherwise the old value is
        /// kept, and turning it on shows a warning naming the selected count and the stock. The
        /// change notification is raised in both cases.
        /// </summary>
        public bool IsIssueLamBag
        {
            get
            {
                return _isIssueLamBag;
            }
            set
            {
                if (CountLamBag >= 0)
                {
                    _isIssueLamBag = value;
                }
                else
                {
                    if (value)
                        _view.ShowMessage(string.Format("Недостаточном ламинационных пакетов!Необходимо {0} пакета(ов),в наличии {1} пакета(ов)!",
                                                        TempRegistrationListBox.Where(x => x.IsSelected).Count(), _countOnStoreLamBag),
                                            MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                OnPropertyChanged(() => IsIssueLamBag);
            }
        }

        private List<Platform.Core.Data.SpecialDocument> listLamBag;
        private int _countLamBag;
        /// <summary>
        /// Pouches left after the current selection; starts at the stock count and drops by one for
        /// each selected machine.
        /// </summary>
        public int CountLamBag
        {
            get
            {
                return _countLamBag;
            }
            set
            {
                _countLamBag = value;
                OnPropertyChanged(() => CountLamBag);
            }
        }

        /// <summary>
        /// Setting a date also recomputes NextCheckupDate with GetCheckUpEndDate, so the value must
        /// not be null, since .Value is read.
        /// </summary>
        public DateTime? OperationDate
        {
            get
            {
                return Model.OperationDate;
            }
            set
            {
                Model.OperationDate = value;
                Model.NextCheckupDate = GetCheckUpEndDate(Model.OperationDate.Value);
                //Если дата проверки окончание следующей проверки считает автоматически!
                OnPropertyChanged(() => OperationDate);
            }
        }

        private bool _checkAll;

        /// <summary>
        /// Selecting all goes through SelectTempRegistration item by item and stops at the first
        /// refusal, so the items after it stay unselected; with 2 pouches and 4 machines, only the
        /// first two are selected. Items already selected are skipped, so their fees are not added
        /// twice.
        /// </summary>
        public bool CheckAll
        {
            get
            {
                return this._checkAll;
            }
            set
            {
                bool proverka = false;
                if (value)
                {
                    foreach (TempRegistrationListBoxItem item in this.TempRegistrationListBox)
                    {
                        if (item.IsSelected != value && !proverka)
                        {
                            bool isTraler = (MarkGroupDAO.GetLevel1MarkGroup(item.TempRegistration.MarkGroup_Id.Value) == MarkGroupConsts.Trailer);
                            item.IsSelected = SelectTempRegistration(value, isTraler);
                            proverka = !item.IsSelected;
                        }
                    }
                    OnPropertyChanged(() => TempRegistrationListBox);
                    this._checkAll = value;
                    OnPropertyChanged(() => CheckAll);
                }
                else
                {
                    foreach (TempRegistrationListBoxItem item in this.TempRegistrationListBox)
                    {
                        if (item.IsSelected != value && !proverka)
                        {
                            bool isTraler = (MarkGroupDAO.GetLevel1MarkGroup(item.TempRegistration.MarkGroup_Id.Value) == MarkGroupConsts.Trailer);
                            // Deselection always returns true, so each selected item ends
                            // unselected and the loop never stops early.
                            item.IsSelected = !SelectTempRegistration(value, isTraler);
                            proverka = item.IsSelected;
                        }
                    }
                    OnPropertyChanged(() => TempRegistrationListBox);
                    this._checkAll = value;
                    OnPropertyChanged(() => CheckAll);
                }
            }
        }

        private Platform.Core.Data.SpecialDocument _specialDocument;

        private List<CheckupTempRegistrationCarOperation> listOnPrint;
        /// <summary>
        /// Text built by SelectTempRegistration for the last special document used; starts empty.
        /// </summary>
        private string _lastSpecialDocument;

        public string Category
        {
            get;
            set;
        }
    }
}
