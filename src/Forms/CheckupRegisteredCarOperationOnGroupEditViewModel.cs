/*
 * Drives a form that records one checkup operation for a group of a person's vehicles, keeping
 * running fee totals, a laminating-bag count and the next special-document number in step as cars
 * are ticked. The constructor loads region options, the active paid-action types for cars and
 * trailers, the bag stock and the cars from its properties array, then sets the operation date,
 * which also fills the next checkup date. Each SelectCar call adds or removes one vehicle's
 * payment group 3 (GT) and group 2 (SB) fees at the current discount percents, and changing
 * PercentDiscount rescales those totals. The totals are running sums, so a deselect must follow a
 * select of the same kind of vehicle to undo exactly what it added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.XtraLayout.Utils;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.DAL.Common;
using System.Windows.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.SpecialDocument;

namespace IS.DaldeNia.UI.Registration.Forms
{
    public partial class CheckupRegisteredCarOperationOnGroupEditViewModel : AbstractOperationEditViewModel<CheckupRegisteredCarOperation, IS.DaldeNia.DAL.Registration.CheckupRegisteredCarOperationDAO, ICheckupOnGroupCarDataView>
    {
        /// <summary>
        /// Bag stock as loaded in the constructor; unlike CountLamBag it never moves, so the
        /// shortage message can report how many bags were on hand.
        /// </summary>
        private int _countOnStoreLamBag;


        /// <summary>
        /// Active paid-action types for trailer checkups; SelectCar and SelectedSum read the fee of
        /// a payment group from the first active entry of that group.
        /// </summary>
        private List<PaidActionType> listPaidActionForTrailer;
        /// <summary>
        /// Active paid-action types for car checkups, used the same way as the trailer list for
        /// non-trailer vehicles.
        /// </summary>
        private List<PaidActionType> listPaidActionForCar;

        private PaidAction PaidTax = new PaidAction();

        private ICheckupOnGroupCarDataView _view;
        private const int maxCountRowRemoveMoving = 10;
        private const int minCountRowRemoveMoving = -10;
        private int countRowRemoveMoving;
        #region International
        /// <summary>
        /// Set once in the constructor from region option 266 and called by the OperationDate
        /// setter to derive Model.NextCheckupDate.
        /// </summary>
        private Func<DateTime, DateTime> GetCheckUpEndDate;
        #endregion

        #region Регионозависимости
        /// <summary>
        /// Region option 145; when it holds "1" the performing-inspector field is shown and filled.
        /// </summary>
        private RegionOption _showCheckupPerformedInspectorOptions;
        #endregion

        #region Поля для количества, специальных сообщений и рекомендаций
        /// <summary>
        /// Number of cars currently selected; it feeds the special-document number shown in
        /// LastSpecialDocument and is reset to 0 if it ever drops below zero.
        /// </summary>
        private int _countSelected = 0;
        private bool _isCreated = false;
        private bool _isIssueLamBag = false;
        /// <summary>
        /// Laminating-bag special documents on hand; only its count is used.
        /// </summary>
        private List<Platform.Core.Data.SpecialDocument> listLamBag = new List<Platform.Core.Data.SpecialDocument>();
        private int _countLamBag = 0;
        private bool _checkAll = false;
        /// <summary>
        /// When set, its serie and number are the start from which the last document number of the
        /// group is counted.
        /// </summary>
        private Platform.Core.Data.SpecialDocument _specialDocument = null;
        private string _lastSpecialDocument = "";
        List<CheckupRegisteredCarOperation> listOnPrint = null;
        #endregion

        public CheckupRegisteredCarOperationOnGroupEditViewModel(
            ExecuteType executeType,
            CheckupRegisteredCarOperation item,
            object[] properties,
            ICheckupOnGroupCarDataView view)
            : base(executeType, item, view)
        {
            _view = view;

            // Must be loaded before CheckupPerformedInspectorVisible is read at the end of the
            // constructor.
            _showCheckupPerformedInspectorOptions = GetDAO<RegionOptionDAO>().Get(145L);

            #region Международные operations по подсчету даты окончания диагностической карты
            // Chooses the end-date rule before OperationDate is first set below, because that
            // setter calls GetCheckUpEndDate and needs it assigned.
            if (GetDAO<RegionOptionDAO>().Get(266L).ValueData == "1")
            {
                // Counts a year from the operation date and then moves to the last day of that
                // month. For example, 15.03.2024 gives 15.03.2025, which moves to 31.03.2025.
                GetCheckUpEndDate = Platform.Common.DateHelper.EndOfMonthAYearOn;
            }
            else
            {
                // Plain one-year term: 15.03.2024 gives 15.03.2025.
                GetCheckUpEndDate = d => d.AddYears(1);
            }

            #endregion

            listLamBag = new List<Platform.Core.Data.SpecialDocument>();

            #region Заполнить платные operationы

            listPaidActionForCar =
                GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeId(PlatformSpecialDocumentTypeConsts.Checkup).Value)
                .Where(x => x.IsActive)
                .ToList();

            listPaidActionForTrailer =
                GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForTrailerCheckupId(false).Value)
                .Where(x => x.IsActive)
                .ToList();

            // Splits the two lists just loaded, so it has to run after them.
            SetPaidAction();

            #endregion

            CheckupRegisteredCarOperationList = new List<CheckupRegisteredCarOperation>();

            // SingleOrDefault leaves CurrentSubtype null when no subtype has this id and throws if
            // more than one has it.
            CurrentSubtype = SubtypeCollection.SourceCollection.OfType<Subtype>()
                .SingleOrDefault(x => x.Id == 54L);

            _view.RefreshButtonLabels(true);

            // The properties array is positional: [0] and [1] must be boxed long values (any other
            // boxed type fails the unboxing cast), [2] a List<CarView> and [3] an optional EPGU
            // statement id.
            Model.OperationType_Id = (long)(properties[0]);
            Model.Person_Id = (long)(properties[1]);

            if (properties.Length >= 4 &&
                properties[3] != null)
            {
                Model.EPGUStatement_Id = properties[3].ToString();
            }

            // With this client option the person's name is copied into the special marks.
            if (ClientOptionManager.NameToSpecialNotes)
            {
                Model.SpecialMarks = GetDAO<PersonViewDAO>().GetByIdFromPersonCommon(Model.Person_Id.Value).Name;
            }

            IsIssueLamBag = ClientOptionManager.IsIssueLamBag;

            Model.Inspector_Id = Current.Inspector_Id;
            // Goes through the property setter, so Model.NextCheckupDate is filled at the same
            // time.
            OperationDate = DateTime.Now;
            Model.CheckupResult_Id = CheckupResultConsts.Passed;

            listLamBag = GetDAO<SpecialDocumentDAO>().GetOnSpecialDocumentType(PlatformSpecialDocumentTypeConsts.LaminatingBag);
            // CountLamBag is the number of bags still free; every selected car takes one from it.
            CountLamBag = listLamBag.Count();
            _countOnStoreLamBag = listLamBag.Count();

            // The second OrderBy becomes the main key, so cars end up ordered by GrzNumber, and
            // since LINQ ordering is stable, equal numbers keep their GrzSerie order.
            List<CarView> list = ((List<CarView>)(properties[2])).OrderBy(x => x.GrzSerie).OrderBy(x => x.GrzNumber).ToList();
            CarListBox = new List<CarListBoxItem>();
            foreach (CarView car in list)
            {
                // Every car starts unselected, so the totals begin at zero.
                CarListBox.Add(new CarListBoxItem(car, false));
            }
            PersonNumber = GetDAO<PersonDAO>().GetNumber(Model.Person_Id.Value);

            // The tax block is shown only if a car or trailer paid action of payment group 2 is
            // active.
            if (this.listPaidActionForCar.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2L) != null
                || this.listPaidActionForTrailer.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2L) != null)
            {
                IsVisibleTax = true;
            }
            //чтобы список обновился снаружи
            CountRowRemoveMoving = 0;

            // Defaults the performing inspector to the current inspector only where region option
            // 145 shows the field.
            CheckupPerformedInspector = CheckupPerformedInspectorVisible
                ? GetDAO<InspectorDAO>().GetById(Current.Inspector_Id)
                : null;
        }

        #region Регионозависимости

        #region Показывать проводил ли диагностику
        public LayoutVisibility ShowCheckupPerformedInspector => CheckupPerformedInspectorVisible
            ? LayoutVisibility.Always
            : LayoutVisibility.Never;

        /// <summary>
        /// False when option 145 is missing as well as when its value is anything other than "1".
        /// </summary>
        public bool CheckupPerformedInspectorVisible => _showCheckupPerformedInspectorOptions != null &&
                                                        _showCheckupPerformedInspectorOptions.ValueData == "1";

        public Inspector CheckupPerformedInspector
        {
            get { return Model.CheckupPerformedInspector; }
            set
            {
                Model.CheckupPerformedInspector = value;
                OnPropertyChanged(() => CheckupPerformedInspector);
            }
        }

        public ListCollectionView InspectorCollection { get; private set; }
        #endregion

        #region Печатать-ПД с ассистентом
        public bool IsAllowPrintTD => ClientOptionManager.IsAllowPrintTD;
        #endregion

        #region NotCheckupTax()
        /// <summary>
        /// The inverse of CheckupTax, which is defined elsewhere in the class.
        /// </summary>
        public bool NotCheckupTax
        {
            get
            {
                return !CheckupTax;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Builds the two paid-action lists from trailer types first, then car types: payment group
        /// 3 goes to ListGostaxPaidAction and every other group to ListTaxPaidAction, each with its
        /// price as a decimal and a discount argument of 0.
        /// </summary>
        private void SetPaidAction()
        {
            List<PaidAction> listPaidActionHelpGt = new List<PaidAction>();
            List<PaidAction> listPaidActionHelpGp = new List<PaidAction>();
            List<PaidActionType> resultlistPaidAction = new List<PaidActionType>();
            resultlistPaidAction.AddRange(listPaidActionForTrailer);
            resultlistPaidAction.AddRange(listPaidActionForCar);

            foreach (PaidActionType item in resultlistPaidAction)
            {
                if (item.PaymentGroup_Id == 3L)
                {
                    listPaidActionHelpGt.Add(new PaidAction(((decimal)(item.Price)), item.Id, item.KBK, 0));
                }
                else
                {
                    listPaidActionHelpGp.Add(new PaidAction(((decimal)(item.Price)), item.Id, item.KBK, 0));
                }

            }

            ListGostaxPaidAction = listPaidActionHelpGt;
            ListTaxPaidAction = listPaidActionHelpGp;
        }

        /// <summary>
        /// Does nothing when the base class calls it; the totals here are kept by SelectCar and the
        /// PercentDiscount setter instead.
        /// </summary>
        protected override void PaidActionCollection_ListCollectionChanged()
        {
        }

        #region Добавление/удаление допов
        public bool SelectCar(bool select, long markGroup_Id)
        {
            // Either way, a vehicle counts as a trailer when the level-1 mark group of its mark
            // group is Trailer.
            bool isTrailer = select
                ? DAL.NSI.MarkGroupDAO.GetLevel1MarkGroup(markGroup_Id) == MarkGroupConsts.Trailer
                : DAL.NSI.MarkGroupDAO.GetLevel1MarkGroup(markGroup_Id) == MarkGroupConsts.Trailer;

            return SelectCar(select, isTrailer);
        }
        
        /// <summary>
        /// Returns false only when a bag must be issued and none is left; in that case nothing is
        /// changed.
        /// </summary>
        public bool SelectCar(bool select, bool isTrailer)
        {
            // A missing discount percent counts as 100, meaning full price.
            int percentDiscountGp = Model.PercentDiscountGP ?? 100;
            int percentDiscountSb = Model.PercentDiscountSB ?? 100;

            if (select)
            {
                #region Ламинационные пакеты

                //Вывоз пакета
                if (IsIssueLamBag && (CountLamBag - 1) < 0)
                {
                    _view.ShowMessage("Недостаточно ламинационных пакетов!", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
                // Decrements even when bags are not being issued, so CountLamBag can go negative;
                // the IsIssueLamBag setter then refuses to turn issuing on.
                CountLamBag--;

                #endregion

                _countSelected++;

                if (!isTrailer)
                {
                    if (!personHasNoGostax)
                    {
                        if (listPaidActionForCar.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 3L) != null)
                        {
                            // Adds the group 3 fee at the discount: a price of 1000 at 80 percent
                            // adds 800. Persons flagged personHasNoGostax add nothing here.
                            SumMoneyOperationGT +=
                                (decimal)listPaidActionForCar.First(x => x.IsActive && x.PaymentGroup.Id == 3L).Price * percentDiscountGp / 100;
                        }
                    }

                    // With no active group 2 type the SB total is left unchanged.
                    var paidActionHelp = listPaidActionForCar.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2L);
                    SumMoneyOperationSB +=
                        (paidActionHelp != null) ?
                        (decimal)paidActionHelp.Price * percentDiscountSb / 100 : 0;
                }
                else
                {
                    //////Стоимость Гостехосмотра
                    if (!personHasNoGostax)
                    {
                        if (listPaidActionForTrailer.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 3L) != null)
                        {
                            SumMoneyOperationGT +=
                                (decimal)listPaidActionForTrailer.First(x => x.IsActive && x.PaymentGroup.Id == 3L).Price * percentDiscountGp / 100;
                        }
                    }
                    var paidActionHelp = listPaidActionForTrailer.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2L);
                    SumMoneyOperationSB +=
                        (paidActionHelp != null) ?
                        (decimal)paidActionHelp.Price * percentDiscountSb / 100 : 0;
                }
                // Runs after the sums change so that SelectCheckupTax sees the updated totals.
                SelectCheckupTax();
            }
            else
            {

                _countSelected--;

                #region Ламинационные пакеты

                //Отмена вывоза,возвращение пакета
                CountLamBag++;

                #endregion

                if (!isTrailer)
                {
                    if (!personHasNoGostax)
                    {
                        if (listPaidActionForCar.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 3L) != null)
                        {
                            SumMoneyOperationGT -=
                            (decimal)listPaidActionForCar.First(x => x.IsActive && x.PaymentGroup.Id == 3L).Price * percentDiscountGp / 100;
                        }
                    }
                    var paidActionHelp = listPaidActionForCar.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2L);
                    SumMoneyOperationSB -=
                        (paidActionHelp != null)
                        ? (decimal)paidActionHelp.Price * percentDiscountSb / 100
                        : 0;
                }
                else
                {
                    //////Стоимость Гостехосмотра
                    if (!personHasNoGostax)
                    {
                        if (listPaidActionForTrailer.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 3L) != null)
                        {
                            SumMoneyOperationGT -=
                                (decimal)listPaidActionForTrailer.First(x => x.IsActive && x.PaymentGroup.Id == 3L).Price * percentDiscountGp / 100;
                        }
                    }

                    var paidActionHelp = listPaidActionForTrailer.FirstOrDefault(x => x.IsActive && x.PaymentGroup.Id == 2L);
                    SumMoneyOperationSB -=
                        (paidActionHelp != null)
                            ? (decimal)paidActionHelp.Price * percentDiscountSb / 100
                            : 0;
                }
                SelectCheckupTax();
                // Guards against more deselects than selects: all totals and the counter go back
                // to zero rather than staying negative.
                if (_countSelected < 0)
                {
                    SumMoneyOperationGT = 0;
                    SumMoneyOperationSB = 0;
                    SumMoneyTax = 0;
                    _countSelected = 0;
                }
            }

            // к следующему номеру спецбланка
            if (SpecialDocument != null)
            {
                // Shows the number of the last document the group will use. For example, serie AB,
                // start number 120 and 3 selected cars give "AB 000122", zero-padded to six
                // digits. With no car selected it is blank.
                LastSpecialDocument = _countSelected == 0
                    ? ""
                    : string.Format("{0} {1:000000}", SpecialDocument.SpecialDocumentBlock.Serie, SpecialDocument.Number + _countSelected - 1);
            }

            OnPropertyChanged(() => SumMoneyOperationGT);
            OnPropertyChanged(() => SumMoneyOperationSB);
            OnPropertyChanged(() => SumMoneyTax);
            return true;
        }
        #endregion

        /// <summary>
        /// Built in the constructor from the cars passed in; SelectedSum reads the IsSelected flags
        /// of its items.
        /// </summary>
        public List<CarListBoxItem> CarListBox { get; set; }
        public List<CheckupRegisteredCarOperation> CheckupRegisteredCarOperationList { get; set; }

        #region Создание operation
        /// <summary>
        /// 1) Сделать operation диагностика в СПО
        /// </summary>
        public bool IsNotCreated
        {
            get { return !_isCreated; }
        }
        /// <summary>
        /// 2) ждет выполнения operation
        /// </summary>
        public bool IsCreated
        {
            get { return _isCreated; }
            set
            {
                _isCreated = value;
                OnPropertyChanged(() => IsCreated);
            }
        }
        #endregion

        #region Ламинационные пакеты
        /// <summary>
        /// Выдавать ли пакет на всю группу
        /// </summary>
        public bool IsIssueLamBag
        {
            get
            {
                return _isIssueLamBag;
            }
            set
            {
                // Issuing can be switched on only while the free-bag count is not negative.
                // Switching it off while the count is negative also leaves the flag as it was, and
                // the change notification below still makes the view read the kept value.
                if (CountLamBag >= 0)
                {
                    _isIssueLamBag = value;
                }
                else if (value)
                {
                    // Reports the bags needed (the selected cars) against the stock loaded at
                    // start.
                    _view.ShowMessage(String.Format("Недостаточном ламинационных пакетов!Необходимо {0} пакета(ов),в наличии {1} пакета(ов)!",
                                                CarListBox.Where(x => x.IsSelected).Count(), _countOnStoreLamBag), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                OnPropertyChanged(() => IsIssueLamBag);
            }
        }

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
        #endregion

        public DateTime? OperationDate
        {
            get
            {
                return Model.OperationDate;
            }
            set
            {
                Model.OperationDate = value;
                // Needs a non-null value, since .Value on a null date throws; the next checkup
                // date always follows the new operation date.
                Model.NextCheckupDate = GetCheckUpEndDate(Model.OperationDate.Value);
                OnPropertyChanged(() => OperationDate);
            }
        }

        #region Скидки, льготы
        public override PercentDiscount PercentDiscount
        {
            get
            {
                return base.PercentDiscount;
            }
            set
            {
                // A null value is replaced by a fresh PercentDiscount, and its percents are
                // compared with the current ones like any other value.
                var percentDiscountHelp = new PercentDiscount();
                if (value != null)
                {
                    percentDiscountHelp = value;
                }

                if (Model.PercentDiscountGP != percentDiscountHelp.PercentDiscountGP)
                {
                    int percentHelp = Model.PercentDiscountGP ?? 100;
                    Model.PercentDiscountGP = percentDiscountHelp.PercentDiscountGP;
                    // Rescales the running total rather than recomputing it: multiplies by the new
                    // percent and divides by the old one, treating a null percent as 100. For
                    // example, a total of 500 at 100 percent that moves to 80 percent becomes 500
                    // * 80 / 100 = 400. A new null percent is also treated as 100. From an old
                    // percent of 0 the total is rebuilt from the selected cars.
                    SumMoneyOperationGT = percentHelp != 0 ? SumMoneyOperationGT * (percentDiscountHelp.PercentDiscountGP ?? 100) / percentHelp
                        : personHasNoGostax ? 0 : SelectedSum(3L, percentDiscountHelp.PercentDiscountGP ?? 100);
                }

                if (Model.PercentDiscountSB != percentDiscountHelp.PercentDiscountSB)
                {
                    int percentHelp = Model.PercentDiscountSB ?? 100;
                    Model.PercentDiscountSB = percentDiscountHelp.PercentDiscountSB;
                    // Same rescaling as for GT, but without the personHasNoGostax check: from 0
                    // percent the SB total is rebuilt from the selected cars' group 2 fees.
                    SumMoneyOperationSB = percentHelp != 0 ? SumMoneyOperationSB * (percentDiscountHelp.PercentDiscountSB ?? 100) / percentHelp
                        : SelectedSum(2L, percentDiscountHelp.PercentDiscountSB ?? 100);
                }
                // Runs after both totals and percents are updated.
                RefreshPaidActionCollection();
                OnPropertyChanged(() => PercentDiscount);
            }
        }

        /// <summary>The fees of the payment group for the selected cars at the percent, as selecting them adds them.</summary>
        private decimal SelectedSum(long paymentGroup, int percent)
        {
            // For each selected car, chooses the trailer or car list by its level-1 mark group,
            // takes the first active type of the payment group and skips cars without one. Two
            // selected cars priced 500 and 300 at 90 percent give 450 + 270 = 720. Each selected
            // car must have a MarkGroup_Id.
            return CarListBox.Where(x => x.IsSelected)
                .Select(x => (DAL.NSI.MarkGroupDAO.GetLevel1MarkGroup(x.Car.MarkGroup_Id.Value) == MarkGroupConsts.Trailer ? listPaidActionForTrailer : listPaidActionForCar)
                    .FirstOrDefault(t => t.IsActive && t.PaymentGroup.Id == paymentGroup))
                .Where(t => t != null)
                .Sum(t => (decimal)t.Price * percent / 100);
        }
        #endregion
    }
}
