/*
 * Drives an edit dialog for a TempRegistrationOperation record that carries exactly one
 * CheckupTempRegistrationCarOperation checkup, together with its blanks and fees. The constructor
 * picks a setup path from the ExecuteType: copy an earlier record, start a blank one, fill one
 * from an EPGU statement and car, or load the stored checkup. It then wires handlers that keep the
 * two blank view models mutually exclusive and replay the fee waivers. Fee flags add or delete
 * PaidAction entries on the checkup, and RefreshPaidActionCollection then merges the model's and
 * the checkup's fees for display. Aggregate-number edits are checked asynchronously, with dialogs
 * marshalled back through the captured UI context. For new records, saving is a two-step sequence.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Data;
using IS.DaldeNia.BLL.NSI;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.GISGMP;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.Platform.Common.Delegates;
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
using DevExpress.XtraLayout.Utils;
using System.Threading;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
	/// <summary>
	/// ViewModel формы регистрации ТО.
	/// </summary>
	public class CheckupOtherInspectorateEditViewModel : AbstractOperationEditViewModel<TempRegistrationOperation, TempRegistrationOperationDAO, IEditView>
	{
	    #region .  Fleds  .
	    /// <summary>
	    /// Captured from SynchronizationContext.Current in the constructor. CheckResultCar and
	    /// CheckCarOperation run off the UI thread and use its Send to show dialogs; Send blocks
	    /// until the UI thread has run them.
	    /// </summary>
	    private SynchronizationContext uiContext;
	    /// <summary>
	    /// The same view passed to the base, kept with its specific interface. Some members also
	    /// cast it to ICheckupRegisteredCarOperationView or ISpecialProductionWriteOffable, so the
	    /// view must implement those interfaces as well.
	    /// </summary>
	    public ITempRegistrationOperationEditView _view;
		/// <summary>
		/// The single checkup record edited by this dialog. The Reissue, Add and AddByEPGU paths
		/// create it, and Edit and Show take the stored one. Most properties dereference it, so it
		/// must be set before the constructor goes on past the ExecuteType branch.
		/// </summary>
		public CheckupTempRegistrationCarOperation CheckupTempRegistrationCarOperation;

		bool _hasNoGostax;
		/// <summary>
		/// These are the last requested values of the waiver flags, kept apart from the values
		/// stored on the checkup. A setter can force the stored flag to false while no blank
		/// exists. The PaidActionChanged handlers later assign these remembered values back through
		/// the properties, so the waiver is applied again once fees can be rebuilt.
		/// </summary>
		bool _isNotGetGosTax;
		bool _isNotGetGosTaxAct;
		bool _isNotGetTax;
		/// <summary>
		/// Backing value for NotStandartGrz; true when the GRZ text does not match Car.GrzMask.
		/// </summary>
		bool _notStandartGrz;
		bool _isNewTechnic;
		/// <summary>
		/// True when the mark's level-1 mark group equals MarkGroupConsts.Trailer. It is computed
		/// for Edit and Show and on MarkName changes, and the fee setters use it to choose the
		/// trailer action types instead of the ordinary ones.
		/// </summary>
		bool isTrailer;
		/// <summary>
		/// Set while this code itself writes Model fields from a found car or clears a number.
		/// Model_PropertyChanged ignores every change while it is true, so the automatic filling
		/// does not start another GRZ lookup or number check.
		/// </summary>
		bool _isFound;
		bool _isNotGetAllTax;

        /// <summary>
        /// Pattern of a standard GRZ; a match keeps NotStandartGrz false and allows the GRZ to be
        /// split into parts in Model_PropertyChanged.
        /// </summary>
        System.Text.RegularExpressions.Regex rgx = new System.Text.RegularExpressions.Regex(Car.GrzMask);

	    /// <summary>
	    /// Computes the end of a checkup period from a start date. It is chosen once in the
	    /// constructor from a region option, and it supplies Model.EndDate and each
	    /// NextCheckupDate.
	    /// </summary>
	    private Func<DateTime, DateTime> GetCheckUpEndDate;

        /// <summary>
        /// Remembers that switching IsNotGetAllTax on also switched CheckupTax off. Switching the
        /// waiver back off then restores CheckupTax. Turning CheckupTax off clears this flag.
        /// </summary>
        private bool flagIsNotGetAllTax = false;

        /// <summary>
        /// The region option record behind ShowAdditionalCheckupOptions. It is kept so the setter
        /// can write its ValueData.
        /// </summary>
        RegionOption _showAdditionalCheckupOptions;

	    /// <summary>
	    /// Set by the GRZ lookup when ConstraintCarChecker reports an arrest on the found car.
	    /// SaveAndExit refuses to save while it is true, and every new GRZ value resets it first.
	    /// </summary>
	    private bool _hasArest;

	    /// <summary>
	    /// Bound to CheckResultCar in the constructor and started with BeginInvoke by
	    /// ExecuteMyAsynModel, so number checks do not block the form.
	    /// </summary>
	    private MyModelPropertyChangedDelegate _myAsyncModelPropertyChanged;

	    private bool flagExecuteMyAsynModel;

        /// <summary>
        /// View model of the act blank. Its handler and CheckupSpecialDocument's handler turn each
        /// other off, so at most one of the two blanks stays selected once both handlers are
        /// attached.
        /// </summary>
        public SpecialDocumentViewModel ActCheckup { get; private set; }
	    #endregion

        #region .  Properties  .
        public CheckupOtherInspectorateEditViewModel(ExecuteType executeType, TempRegistrationOperation item, ITempRegistrationOperationEditView view, object[] properties)
			: base(executeType, item, view)
		{
		    // The constructor must run on the UI thread, because the background number checks
		    // marshal their message boxes and forms through this context.
		    uiContext = SynchronizationContext.Current;
			_view = view;

			IsShowButtons = true;

            flagIsNotGetAllTax = false;

		    // When region option 266 holds "1", the checkup period ends at the month-end helper's
		    // date. Any other value, or no value, gives a plain one-year period.
		    var regionOption66 = this.GetDAO<RegionOptionDAO>().Get(266).ValueData;
		    if (regionOption66 == "1")
		    {
		        // Worked example: for a date on day 15 of some month, AddYears(1) gives day 15 of
		        // the same month next year, which moves to the last day of that month. The result
		        // is the end of the month a year on, not the same calendar day.
		        GetCheckUpEndDate = Platform.Common.DateHelper.EndOfMonthAYearOn;
		    }
		    else
		    {
		        // Plain one-year period. For example, day 15 of a month maps to day 15 of the same
		        // month a year later, and 29 February maps to 28 February.
		        GetCheckUpEndDate = (d) => d.AddYears(1);
		    }

		    // The option record is kept, not only its value, so ShowAdditionalCheckupOptions can
		    // read "1" from it and, on a main site, write it back.
		    _showAdditionalCheckupOptions = this.GetDAO<RegionOptionDAO>().Get(97);

		    _view.SetVisibleNewTechnic(ShowAdditionalCheckupOptions);

		    var specialDocumentBlockDao = this.GetDAO<SubtypeDAO>();
		    // Subtypes of the Checkup document type, loaded once for the dialog's lists.
		    SpecialDocumentTypesCollection = specialDocumentBlockDao.GetByDocumentTypeId(PlatformSpecialDocumentTypeConsts.Checkup);
		    // The Reissue, Add and AddByEPGU paths build a new checkup, the three blank view
		    // models and the dates. Edit and Show load the stored checkup instead. Everything
		    // after this branch assumes CheckupTempRegistrationCarOperation,
		    // CheckupSpecialDocument and ActCheckup already exist.
		    if (executeType == ExecuteType.Reissue)
			{
				ReregistrationOperation(item, properties);
			}
			else if (executeType == ExecuteType.Add)
			{
				AddOperation(properties);
			}
			else if (executeType == ExecuteType.AddByEPGU)
			{
				AddByEPGU(properties);
			}
			else
			{
				EditOrShowOperation(executeType);
				// The charge id is read only for stored records. Single() throws unless the model
				// holds exactly one checkup.
				charge_Id = this.GetDAO<GISGMPChargeDAO>().GetChargeId(Model.CheckupTempRegistrationOperation.Single().Id);
			}

		    if (CheckupTempRegistrationCarOperation.PaidAction != null)
		    {
		        // Category is derived from the fee types already on the checkup. The CheckupTax
		        // setter refuses to add checkup fees while Category is blank.
		        Category = this.GetDAO<PaidActionTypeDAO>().GetCategoryByPaidActionType(CheckupTempRegistrationCarOperation.PaidAction.ToList());
		    }

			// Runs the IsNotGetAllTax setter with the stored flag. For a stored record with the
			// waiver on, this removes payment-group-2 fees from the checkup again and records the
			// waiver in _isNotGetAllTax. New records pass false.
			IsNotGetAllTax = CheckupTempRegistrationCarOperation.IsNotGetAllTax.GetValueOrDefault();

			// Fills the shown fee list from the model's and the checkup's fees once the setup
			// paths have added them.
			RefreshPaidActionCollection();

			// A caller passes exactly three properties with the second set to true to start the
			// deregistration date at the current time; the online statement's three carry the
			// car's id there instead.
			if (properties != null && properties.Length == 3 && properties[1] is bool && (bool)properties[1])
			{
				Model.DeregistrationDate = DateTime.Now;
			}

			// Makes the leasing checkbox pick up the leasing copied or cleared by the setup path.
			OnPropertyChanged(() => HasTempRegistrationLeasing);

			// Person_Id must be set by now; reading .Value on a null Person_Id throws.
			PersonNumber = this.GetDAO<PersonDAO>().GetNumber(Model.Person_Id.Value);

			// The handlers are attached only after setup, so the GRZ, numbers and dates written by
			// Reissue or AddByEPGU do not start lookups, number checks or date recomputation.
			Model.PropertyChanged += Model_PropertyChanged;
			CheckupTempRegistrationCarOperation.PropertyChanged += CheckupTempRegistrationCarOperation_PropertyChanged;

		    // When the checkup blank's fees change, the remembered waivers are pushed back through
		    // their setters. Fees for the new blank's types are then deleted or added to match the
		    // waiver choices.
		    CheckupSpecialDocument.PaidActionChanged += () =>
		    {
		        IsNotGetTax = _isNotGetTax;
		        IsNotGetGosTax = _isNotGetGosTax;
		        IsNotGetAllTax = _isNotGetAllTax;
		    };
		    // Copies the stored flag to the blank view model as well.
		    CheckupSpecialDocument.IsNewTechnic = CheckupTempRegistrationCarOperation.IsNewTechnic;

		    // Same replay for the act blank, which also carries the separate act waiver.
		    ActCheckup.PaidActionChanged += () =>
		    {
		        IsNotGetTax = _isNotGetTax;
		        IsNotGetGosTaxAct = _isNotGetGosTaxAct;
		        IsNotGetGosTax = _isNotGetGosTax;
		        IsNotGetAllTax = _isNotGetAllTax;
		    };
		    ActCheckup.IsNewTechnic = CheckupTempRegistrationCarOperation.IsNewTechnic;
            if (executeType == ExecuteType.Reissue)
			{
				// For a reissue, the previous checkup's certificate and act documents are looked
				// up on the source record. Save turns them into SurrenderedGrz entries. Each stays
				// null when the source has no such document.
				LastCertificate = item.CheckupTempRegistrationOperation.FirstOrDefault()?.OperationSpecialDocument?.ToList().FirstOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup);
				LastAct = item.CheckupTempRegistrationOperation.FirstOrDefault()?.OperationSpecialDocument?.ToList().FirstOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.ActCheckup || x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.CertificatePartTimeWorker);
			}

		    // The number check is wired last, once Model exists with its final values.
		    _myAsyncModelPropertyChanged = CheckResultCar;
		    // Attached after setup, so the CheckupResult setter's switch of the checkup blank
		    // during setup does not clear NumberOfAct or switch the act blank off.
		    ActCheckup.PropertyChanged += ActCheckup_PropertyChanged;
		    CheckupSpecialDocument.PropertyChanged += CheckupSpecialDocument_PropertyChanged;

        }

        /// <summary>
        /// Runs on a worker thread after an aggregate number changes, and first asks
        /// CheckCarOperation whether the numbers match a known record. A stealing hit shows a
        /// warning on the edited field and may clear that field. No hit shows "nothing found" in
        /// place of the loading tooltip. A WorkNumber edit additionally looks up the car by work
        /// number and fills the form from it.
        /// </summary>
        private void CheckResultCar(PropertyChangedEventArgs e)
        {
            // Property names to compare with e.PropertyName; only these four fields lead to a
            // tooltip.
            var propWork = GetPropertyName<TempRegistrationOperation>(x => x.WorkNumber);
            var propPP = GetPropertyName<TempRegistrationOperation>(x => x.TransmissionNumber);
            var propMotor = GetPropertyName<TempRegistrationOperation>(x => x.EngineNumber);
            var propAxle = GetPropertyName<TempRegistrationOperation>(x => x.MainAxleNumber);

            var message = "Ничего не найдено";
            // This may block the worker thread until the user has answered the message box shown
            // on the UI thread.
            var obj =  CheckCarOperation(e.PropertyName);
            // A CarView hit is not treated as a stealing, so no tooltip is shown for it here; only
            // the work-number lookup below may still run.
            if (obj != null)
            {
                // Запись найдена

                if (obj is Core.Data.Stealing)
                {
                    // Машина в угоне
                    if (e.PropertyName == propWork)
                    {
                        // Была правка зав. номера
                        if (_view != null)
                            _view.ShowAggregateToolTip(
                                $"Машина с заводским номером {Model.WorkNumber} числится в угоне",
                                AggregateTypeConsts.Work);
                    }
                    else if (e.PropertyName == propPP)
                    {
                        // Была правка номера ПП
                        if (_view != null)
                            _view.ShowAggregateToolTip(
                                $"Машина с номером КПП {Model.TransmissionNumber} числится в угоне",
                                AggregateTypeConsts.Transmission);
                    }
                    else if (e.PropertyName == propMotor)
                    {
                        // Была правка номера двигателя
                        if (_view != null)
                            _view.ShowAggregateToolTip(
                                $"Машина с номером двигателя {Model.EngineNumber} числится в угоне",
                                AggregateTypeConsts.Engine);
                    }
                    else if (e.PropertyName == propAxle)
                    {
                        // Была правка номера осн. моста
                        if (_view != null)
                            _view.ShowAggregateToolTip(
                                $"Машина с номером осн. моста {Model.MainAxleNumber} числится в угоне",
                                AggregateTypeConsts.MainAxle);
                    }

                    // Raised around the clearing so that Model_PropertyChanged does not start a
                    // new check for the emptied field.
                    _isFound = true;
                    if (Model != null && Platform.DAL.Common.Options.CheckRegistrationOrChange)
                        // Очиста поля, выбранног пользователем, только, если проверка работает на перерегистрации и смене номеров
                    {
                        // Clears the edited property by its name through reflection. This works
                        // only because e.PropertyName is one of the four number properties of
                        // Model.
                        Model.GetType().GetProperty(e.PropertyName).SetValue(Model, null, null);
                    }

                    _isFound = false;
                }
            }
            else if (obj == null)
            {
                // No record matched, so the "nothing found" text replaces the "Загрузка..." text
                // that ExecuteMyAsynModel put on the same field.
                if (e.PropertyName == propWork)
                {
                    // Была правка зав. номера
                    if (_view != null)
                        _view.ShowAggregateToolTip(message, AggregateTypeConsts.Work);
                }
                else if (e.PropertyName == propPP)
                {
                    // Была правка номера ПП
                    if (_view != null)
                        _view.ShowAggregateToolTip(message, AggregateTypeConsts.Transmission);
                }
                else if (e.PropertyName == propMotor)
                {
                    // Была правка номера двигателя
                    if (_view != null)
                        _view.ShowAggregateToolTip(message, AggregateTypeConsts.Engine);
                }
                else if (e.PropertyName == propAxle)
                {
                    // Была правка номера осн. моста
                    if (_view != null)
                        _view.ShowAggregateToolTip(message, AggregateTypeConsts.MainAxle);
                }
            }

            // The work-number lookup runs whatever CheckCarOperation returned, as long as the
            // number passes Car.IsAggregateNumber.
            if (e.PropertyName == propWork)
            {
                if (Car.IsAggregateNumber(Model.WorkNumber))
                {
                    var mess = string.Empty;
                    // The DAO reports problems through the ref string. Showing it needs the UI
                    // context because this method runs off the UI thread.
                    var carView = this.GetDAO<CarViewDAO>().GetByWorkNumber(Model.WorkNumber, ref mess);
                    if (!string.IsNullOrWhiteSpace(mess))
                    {
                        uiContext.Send(state => _view.ShowMessage(mess, MessageBoxButton.OK, MessageBoxImage.Exclamation), null);
                    }
                    if (carView != null)
                    {
                        // _isFound keeps these writes, including EngineNumber and the other
                        // numbers, from starting more number checks. The Mark setter loads the car
                        // name in its own UnitOfWork.
                        _isFound = true;
                        Model.IssueYear = carView.IssueYear;
                        Model.Color = carView.Color;
                        Model.Name = carView.CarName;
                        Model.EngineNumber = carView.EngineNumber;
                        Model.TransmissionNumber = carView.TransmissionNumber;
                        Model.MainAxleNumber = carView.MainAxleNumber;
                        Model.OtherAxleNumber = carView.OtherAxleNumbers;
                        Mark = this.GetDAO<CarDAO>().GetMarkByCarId(carView.Car_Id.Value);
                        _isFound = false;
                        _view.ShowAggregateToolTip(
                            "  Найдено ТС, с указанным заводским номером: " + Model.WorkNumber + ".\n\rПоля заполнены автоматически.",
                            AggregateTypeConsts.Work);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a CarOperation from the four current numbers and asks
        /// CarOperationDAO.CheckNumbers about the edited property. On a hit, the user is asked
        /// Yes/No. Yes opens the car form for a CarView or the stealing form for a Stealing, and
        /// any other type throws, which reaches the async callback. Without a hit, a non-blank DAO
        /// message is only shown. The method returns the hit or null.
        /// </summary>
        private object CheckCarOperation(string propertyName)
        {
            string message;

            object findedResult = null;

            if (Model != null)
            {
                var currentOperation = new CarOperation()
                {
                    WorkNumber = Model.WorkNumber,
                    TransmissionNumber = Model.TransmissionNumber,
                    EngineNumber = Model.EngineNumber,
                    MainAxleNumber = Model.MainAxleNumber
                };

                // The DAO fills message in both cases: as the question to ask on a hit, or as a
                // notice when nothing matched.
                findedResult = this.GetDAO<CarOperationDAO>().CheckNumbers(currentOperation, propertyName, out message, false);

                if (findedResult != null)
                {
                    // Запись есть и он найдена
                    if (_view != null)
                    {
                        // Defaults to No. Send runs the lambda synchronously on the UI thread, so
                        // the variable holds the user's answer once Send returns.
                        var mbResult = MessageBoxResult.No;
                        uiContext.Send(state =>
                        {
                            mbResult = _view.ShowMessage(message, MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
                        }, null);
                        if (mbResult == MessageBoxResult.Yes)
                        {
                            // Выбран просмотр записи
                            if (findedResult is CarView)
                            {
                                // Если это просмотр витрины авто
                                if (_view != null)
                                    uiContext.Send(state => _view.CarInfoForm.Execute(ExecuteType.Show, findedResult as CarView, null), null);
                            }
                            else if (findedResult is Core.Data.Stealing)
                            {
                                // Если просмотр записи угона
                                if (_view != null)
                                    uiContext.Send(state => _view.StealingEditForm.Execute(ExecuteType.Show, findedResult as Core.Data.Stealing, null), null);
                            }
                            else
                            {
                                // CheckCarOperation runs inside the BeginInvoke call, so this
                                // exception surfaces in EndInvoke and is shown by
                                // CallbackMyAsyncModelPropertyChanged.
                                throw new NotSupportedException(
                                    $"Неподдерживаемый тип элемента при проверке номеров: {findedResult.GetType().Name}");
                            }
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(message))
                {
                    if (_view != null)
                    {
                        uiContext.Send(state =>
                        {
                            _view.ShowMessage(message, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }, null);
                    }
                }
            }
            return findedResult;
        }

        /// <summary>
        /// Set only for Reissue and read only when Save writes off documents after a reissue.
        /// </summary>
        private OperationSpecialDocument LastAct { get; set; }
		private OperationSpecialDocument LastCertificate { get; set; }
	    /// <summary>
	    /// Filled in the constructor with the Checkup document subtypes.
	    /// </summary>
	    public List<Subtype> SpecialDocumentTypesCollection { get; set; }

        /// <summary>
        /// Есть бланк
        /// </summary>
        public bool HasStockedAct
		{
			get
			{
				// A stocked blank counts only when number, serie and type id are all present; any
				// one missing gives false.
				return Model.StockedActNumber.HasValue && !string.IsNullOrEmpty(Model.StockedActSerie) &&
					   Model.StockedActType_Id.HasValue;
			}
		}

		public bool IsAllowPrintTD
		{
            // Read from the client options on each access; it is not stored in this view model.
            get { return ClientOptionManager.IsAllowPrintTD; }
		}

		/// <summary>
		/// For Edit and Show, binds the stored checkup, derives the GRZ flag and trailer flag, and
		/// builds the three blank view models. For every type, it then loads the note choices of
		/// the current result and refreshes the view's new-technic checkbox.
		/// </summary>
		private void EditOrShowOperation(ExecuteType executeType)
		{
			if (executeType == ExecuteType.Edit || executeType == ExecuteType.Show)
			{
				// Throws unless the stored record has exactly one checkup.
				CheckupTempRegistrationCarOperation = Model.CheckupTempRegistrationOperation.Single();
				if (!string.IsNullOrWhiteSpace(Model.GRZNumber))
				{
					// Only a non-blank GRZ is tested; a blank one leaves the mask on.
					NotStandartGrz = !rgx.IsMatch(Model.GRZNumber);
				}
				// The trailer flag must be known before the blank view models are created, because
				// it is passed to them and selects their fee types.
				this.isTrailer = MarkGroupDAO.GetLevel1MarkGroup(this.GetDAO<TempRegistrationOperationDAO>().GetMarkGroupIdOnOperationId(CheckupTempRegistrationCarOperation.TempRegistrationOperation_Id.Value)) == MarkGroupConsts.Trailer;
				CheckupSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Checkup, null, true, true, isTrailer, CheckupTempRegistrationCarOperation);
				IsCheckupResultEnabled = true;
				LaminatingBagSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.LaminatingBag, null, true, true, false, CheckupTempRegistrationCarOperation);
				ActCheckup = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.ActCheckup, null, true, true, isTrailer, CheckupTempRegistrationCarOperation);
				// The waivers that a blank's changed fees replay start as stored.
				_isNotGetTax = CheckupTempRegistrationCarOperation.IsNotGetTax;
				_isNotGetGosTax = CheckupTempRegistrationCarOperation.IsNotGetGosTax;
				_isNotGetGosTaxAct = CheckupTempRegistrationCarOperation.IsNotGetGosTaxAct;
			}
			// The stored result's note list is loaded directly, not through the CheckupResult
			// setter, so opening a record does not reset its next checkup date or its blank.
			if (CheckupResult != null)
			{
				CheckupResultForNoteCollection = new ListCollectionView(this.GetDAO<CheckupResultForNoteDAO>().GetByCheckupResultId(CheckupResult.Id)
							.OrderBy(x => x.Name).ToList());
				((ICheckupRegisteredCarOperationView)_view).RefreshCheckupNote();
			}

		    // Syncs the view's separate new-technic control with the stored flag.
		    _view.RefreshCheckEditOtherNewTechnic(IsNewTechnic);
		}

		/// <summary>
		/// Builds a new record from an EPGU statement and its car. properties must hold the
		/// statement's PGU id as a string, the car's id as a long and a PersonView, in that order;
		/// other types make the casts throw. The rest mirrors AddOperation, then copies the car's
		/// data into Model.
		/// </summary>
		private void AddByEPGU(object[] properties)
		{
			var pushCarOperation = this.GetDAO<EPGUCarCheckupStatementDAO>().GetByPguId((string)properties[0]);
			var pushCarCheckupCar = this.GetDAO<EPGUCheckupCarDAO>().GetById((long)properties[1]);
			Model.Person_Id = ((PersonView)properties[2]).Id;
			Model.OperationType_Id = PlatformOperationTypeConsts.TempRegistrationOperation;

			HasTempRegistrationOwner = false;
			HasTempRegistrationLeasing = false;

			// Only a statement with a checkup date sets the operation date and end date. The
			// checkup record below still uses the current time for its own dates.
			if(pushCarOperation.CheckupDate.HasValue)
            {
				Model.OperationDate = pushCarOperation.CheckupDate.Value;
				Model.EndDate = GetCheckUpEndDate(pushCarOperation.CheckupDate.Value);
            }

			Model.IsCheckup = true;

			// A fresh checkup with every waiver off, linked to this record's Id.
			CheckupTempRegistrationCarOperation = this.GetDAO<CheckupTempRegistrationCarOperationDAO>().Create();
			CheckupTempRegistrationCarOperation.OperationType_Id = PlatformOperationTypeConsts.CheckupOperation;

			CheckupTempRegistrationCarOperation.IsNotGetTax = false;
			CheckupTempRegistrationCarOperation.Inspector_Id = Model.Inspector_Id;
			CheckupTempRegistrationCarOperation.Person_Id = Model.Person_Id;
			CheckupTempRegistrationCarOperation.IsNotGetTax = false;
			CheckupTempRegistrationCarOperation.IsNotGetGosTax = false;
			CheckupTempRegistrationCarOperation.IsNotGetAllTax = false;
			CheckupTempRegistrationCarOperation.OperationDate = DateTime.Now;
			CheckupTempRegistrationCarOperation.NextCheckupDate = GetCheckUpEndDate(DateTime.Now);
			CheckupTempRegistrationCarOperation.TempRegistrationOperation_Id = Model.Id;

			// Replaces any existing checkup list, so the model holds exactly this one checkup.
			// Single() in printing and saving relies on that.
			Model.CheckupTempRegistrationOperation = new Collection<CheckupTempRegistrationCarOperation>();

			Model.CheckupTempRegistrationOperation.Add(CheckupTempRegistrationCarOperation);
			LaminatingBagSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.LaminatingBag, null, true, true, false, CheckupTempRegistrationCarOperation);
			// Whether a laminating bag is issued by default comes from the client options.
			LaminatingBagSpecialDocument.HasSpecialDocument = ClientOptionManager.IsIssueLamBag;
			// isTrailer still has its initial false here, since this path never computes it.
			CheckupSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Checkup, null, true, true, this.isTrailer, CheckupTempRegistrationCarOperation);
			ActCheckup = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.ActCheckup, null, true, true, this.isTrailer, CheckupTempRegistrationCarOperation);

			// The CheckupResult setter needs CheckupSpecialDocument, so the blanks must exist
			// first. Passed switches the checkup blank on, loads the note list and sets the next
			// checkup date.
			CheckupResult = this.GetDAO<CheckupResultDAO>().GetById(CheckupResultConsts.Passed);
			// With the checkup blank just switched on, this assigns no act number.
			AddNumberOfAct();

			// Lets the user change the result from now on.
			IsCheckupResultEnabled = true;

			if (ClientOptionManager.NameToSpecialNotes)
			{
				// Optionally starts the special marks with the person's name; Person_Id must be
				// set.
				CheckupTempRegistrationCarOperation.SpecialMarks = this.GetDAO<PersonViewDAO>().GetByIdFromPersonCommon(CheckupTempRegistrationCarOperation.Person_Id.Value).Name;
			}
			// The setter returns at once when the value equals the current one, so this changes
			// nothing on a fresh checkup.
			IsIssueAct = false;
			EPGUCheckupCar origCar = pushCarCheckupCar;

			// The mark is looked up by name within the current inspectorate. Name and mark group
			// fields are copied only when the mark is found and has a car name. A found mark
			// without a car name copies nothing, and a missing mark only shows a message.
			Mark mark = this.GetDAO<MarkDAO>().GetMarkByNameAndInspectorate(origCar.Mark, Current.Inspectorate_Id);
			CarName carName = null;
			if (mark != null)
			{
				if (mark.CarName_Id != null)
				{
					Model.MarkName = mark.Name;
					Model.Name = origCar.CarName;
					Model.CarNameName = origCar.CarName;

					carName = this.GetDAO<CarNameDAO>().GetById(mark.CarName_Id.Value);

					Model.MarkGroup_Id = carName.MarkGroup_Id;
				}
			}
			else
			{
				_view.ShowMessage("В справочнике не была найдена марка с наименованием " + origCar.Mark,
					MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
			// Non-numeric or negative years leave IssueYear unset; "abc" or "-5" change nothing.
			int year = -1;
			if (Int32.TryParse(origCar.IssueYear, out year) && year >= 0)
			{
				Model.IssueYear = year;
			}
			// A GRZ without spaces is split into 4, 2 and the remaining characters. For example,
			// "ABCD1234" becomes "ABCD 12 34" and "ABCD12345" becomes "ABCD 12 345". Other
			// lengths, or text that already has a space, stay as they are.
			var grz = origCar.Grz;
			if(grz != null && grz.IndexOf(" ") == -1)
			{
				if (grz.Length == 8 || grz.Length == 9)
				{
					grz = grz.Substring(0, 4) + " " + grz.Substring(4, 2) + " " + grz.Substring(6);
				}
			}
			// A GRZ that still fails the mask removes the view's input mask before it is assigned;
			// a null GRZ leaves the flag unchanged.
			if (grz != null && !rgx.IsMatch(grz))
			{
				NotStandartGrz = true;
			}
			Model.GRZNumber = grz;
			Model.DiscardSvrSerie = origCar.SvrSerie;
			int number = -1;
			// Non-numeric document numbers are skipped and the fields stay empty; the same holds
			// for the Psm number below.
			if (Int32.TryParse(origCar.SvrNumber, out number))
			{
				Model.DiscardSvrNumber = number;
			}
			int psNum = -1;
			Model.DiscardSvrIssueDate = origCar.SvrIssueDate;
			Model.DiscardSvrIssued = origCar.SvrIssued;
			Model.DiscardPsmSerie = origCar.PsmSerie;
			if (Int32.TryParse(origCar.PsmNumber, out psNum))
			{
				Model.DiscardPsmNumber = psNum;
			}
			Model.DiscardPsmIssuedDate = origCar.PsmIssueDate;
			Model.DiscardPsmIssued = origCar.PsmIssued;
			Model.OsagoSerie = origCar.OsagoSerie;
			Model.OsagoNumber = origCar.OsagoNumber;
			Model.OsagoStartDate = origCar.OsagoStartDate;
			Model.OsagoEndDate = origCar.OsagoEndDate;

			// The insurer is matched by name within the current inspectorate; no match leaves the
			// model's insurer empty.
			var insComp = this.GetDAO<InsuranceCompanyDAO>().GetByName(origCar.OsagoInsuranceCompany, Current.Inspectorate_Id);
			if(insComp != null)
			{
				Model.InsuranceCompany = insComp;
				Model.InsuranceCompany_Id = insComp.Id;
			}
			Model.WorkNumber = origCar.WorkNumber;
			Model.TransmissionNumber = origCar.TransmissionNumber;
			Model.EngineNumber = origCar.EngineNumber;
			Model.MainAxleNumber = origCar.MainAxleNumber;
			Model.OtherAxleNumber = origCar.OtherAxleNumbers;
			Model.Color = origCar.Color;
			// Storing the statement id makes HasEPGUStatement true and lets OpenStatement show the
			// statement.
			Model.EPGUStatement_Id = pushCarOperation.PguId;
		}

		/// <summary>
		/// Starts an empty checkup record for today. properties may be null; if not null, it must
		/// have at least one element, and the person is taken only when that first element is a
		/// PersonView.
		/// </summary>
		private void AddOperation(object[] properties)
		{
			// AllowPrint false makes SaveAndExit's first call save without closing and then enable
			// printing.
			AllowPrint = false;

			Model.OperationType_Id = PlatformOperationTypeConsts.TempRegistrationOperation;
			if (properties != null && properties[0] is PersonView)
				Model.Person_Id = ((PersonView)properties[0]).Id;

			HasTempRegistrationOwner = false;
			HasTempRegistrationLeasing = false;

			Model.OperationDate = DateTime.Now;
			// The record's end date is one checkup period after the current time.
			Model.EndDate = GetCheckUpEndDate(DateTime.Now);

			Model.IsCheckup = true;

			// Same checkup setup as the other new-record paths: every waiver off and both dates
			// from the current time.
			CheckupTempRegistrationCarOperation = this.GetDAO<CheckupTempRegistrationCarOperationDAO>().Create();
			CheckupTempRegistrationCarOperation.OperationType_Id = PlatformOperationTypeConsts.CheckupOperation;

			CheckupTempRegistrationCarOperation.IsNotGetTax = false;
			CheckupTempRegistrationCarOperation.Inspector_Id = Model.Inspector_Id;
			CheckupTempRegistrationCarOperation.Person_Id = Model.Person_Id;
			CheckupTempRegistrationCarOperation.IsNotGetTax = false;
			CheckupTempRegistrationCarOperation.IsNotGetGosTax = false;
			CheckupTempRegistrationCarOperation.IsNotGetAllTax = false;
			CheckupTempRegistrationCarOperation.OperationDate = DateTime.Now;
			CheckupTempRegistrationCarOperation.NextCheckupDate = GetCheckUpEndDate(DateTime.Now);
			CheckupTempRegistrationCarOperation.TempRegistrationOperation_Id = Model.Id;

			// A fresh list holding only this checkup, which Single() elsewhere relies on.
			Model.CheckupTempRegistrationOperation = new Collection<CheckupTempRegistrationCarOperation>();

			Model.CheckupTempRegistrationOperation.Add(CheckupTempRegistrationCarOperation);
			LaminatingBagSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.LaminatingBag, null, true, true, false, CheckupTempRegistrationCarOperation);
			LaminatingBagSpecialDocument.HasSpecialDocument = ClientOptionManager.IsIssueLamBag;
			CheckupSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Checkup, null, true, true, isTrailer, CheckupTempRegistrationCarOperation);
			ActCheckup = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.ActCheckup, null, true, true, isTrailer, CheckupTempRegistrationCarOperation);

			// Must follow creation of the blank view models, which this setter uses; Passed turns
			// the checkup blank on.
			CheckupResult = this.GetDAO<CheckupResultDAO>().GetById(CheckupResultConsts.Passed);
			AddNumberOfAct();
			IsCheckupResultEnabled = true;
			if (ClientOptionManager.NameToSpecialNotes)
			{
				CheckupTempRegistrationCarOperation.SpecialMarks = this.GetDAO<PersonViewDAO>().GetByIdFromPersonCommon(CheckupTempRegistrationCarOperation.Person_Id.Value).Name;
			}
			IsIssueAct = false;
		}

		/// <summary>
		/// Starts a new checkup on a copy of an earlier record, reloaded by item.Id. The owner,
		/// leasing and insurer are resolved again for the current inspectorate. The car data is
		/// copied, and a new checkup is built as in AddOperation. Special marks come from the
		/// person's name or from item's only checkup.
		/// </summary>
		private void ReregistrationOperation(TempRegistrationOperation item, object[] properties)
		{
			AllowPrint = false;

			Model.OperationType_Id = PlatformOperationTypeConsts.TempRegistrationOperation;
			if (properties != null && properties[0] is PersonView)
				Model.Person_Id = ((PersonView)properties[0]).Id;

			HasTempRegistrationOwner = false;
			HasTempRegistrationLeasing = false;
			
			Model.OperationDate = DateTime.Now;
			Model.EndDate = GetCheckUpEndDate(DateTime.Now);

			// The copying below reads this record's fields, so it has to be found.
			TempRegistrationOperation oldTempRegistrationOperation = this.GetDAO<TempRegistrationOperationDAO>().GetByIdForReregistration(item.Id);

			InsuranceCompany insurance = null;
			if (oldTempRegistrationOperation != null && oldTempRegistrationOperation.InsuranceCompany != null)
			{
				insurance = this.GetDAO<InsuranceCompanyDAO>().GetByName(oldTempRegistrationOperation.InsuranceCompany.Name, Current.Inspectorate_Id);
			}

			TempRegistrationOwner owner = null;
			if (oldTempRegistrationOperation != null && oldTempRegistrationOperation.TempRegistrationOwner != null)
			{
				// An owner with the same name and address in the current inspectorate is reused.
				// Otherwise a new, unsaved owner is built from the old owner's fields and bound to
				// the current inspectorate.
				owner = this.GetDAO<TempRegistrationOwnerDAO>().GetTempRegistrationOwnerByNameAndInspectorate(oldTempRegistrationOperation.TempRegistrationOwner.Name, oldTempRegistrationOperation.TempRegistrationOwner.Address, Current.Inspectorate_Id);
				if (owner == null)
				{
					owner = new TempRegistrationOwner();
					owner.Name = oldTempRegistrationOperation.TempRegistrationOwner.Name;
					owner.Address = oldTempRegistrationOperation.TempRegistrationOwner.Address;
					owner.Email = oldTempRegistrationOperation.TempRegistrationOwner.Email;
					owner.Fax = oldTempRegistrationOperation.TempRegistrationOwner.Fax;
					owner.Inspectorate_Id = Current.Inspectorate_Id;
					owner.IsActive = oldTempRegistrationOperation.TempRegistrationOwner.IsActive;
					owner.Note = oldTempRegistrationOperation.TempRegistrationOwner.Note;
					owner.PhoneNumber = oldTempRegistrationOperation.TempRegistrationOwner.PhoneNumber;
				}
			}

			TempRegistrationLeasing leasing = null;
			if (oldTempRegistrationOperation != null && oldTempRegistrationOperation.TempRegistrationLeasing != null)
			{
				// Leasing is always a new object with only the contract date, number and end date
				// copied.
				leasing = new TempRegistrationLeasing();
				leasing.ContractDate = oldTempRegistrationOperation.TempRegistrationLeasing.ContractDate;
				leasing.ContractNumber = oldTempRegistrationOperation.TempRegistrationLeasing.ContractNumber;
				leasing.EndDate = oldTempRegistrationOperation.TempRegistrationLeasing.EndDate;
			}

			Model.Note = oldTempRegistrationOperation.Note;
			// This overwrites any person taken from properties[0] with the old record's person,
			// and the operation type set above with the old one.
			Model.Person_Id = oldTempRegistrationOperation.Person_Id;
			Model.OperationType_Id = oldTempRegistrationOperation.OperationType_Id;
			// The inspector is the current one, not the old record's.
			Model.Inspector_Id = Current.Inspector_Id;
			Model.Name = oldTempRegistrationOperation.Name;
			Model.IssueYear = oldTempRegistrationOperation.IssueYear;
			Model.GRZNumber = oldTempRegistrationOperation.GRZNumber;
			Model.WorkNumber = oldTempRegistrationOperation.WorkNumber;
			Model.EngineNumber = oldTempRegistrationOperation.EngineNumber;
			Model.TransmissionNumber = oldTempRegistrationOperation.TransmissionNumber;
			Model.MainAxleNumber = oldTempRegistrationOperation.MainAxleNumber;
			Model.OtherAxleNumber = oldTempRegistrationOperation.OtherAxleNumber;
			Model.Color = oldTempRegistrationOperation.Color;
			Model.DeregistrationDate = oldTempRegistrationOperation.DeregistrationDate;
			Model.DiscardSvrSerie = oldTempRegistrationOperation.DiscardSvrSerie;
			Model.DiscardSvrNumber = oldTempRegistrationOperation.DiscardSvrNumber;
			Model.DiscardSvrIssueDate = oldTempRegistrationOperation.DiscardSvrIssueDate;
			Model.DiscardSvrIssued = oldTempRegistrationOperation.DiscardSvrIssued;
			Model.OsagoSerie = oldTempRegistrationOperation.OsagoSerie;
			Model.OsagoNumber = oldTempRegistrationOperation.OsagoNumber;
			Model.OsagoStartDate = oldTempRegistrationOperation.OsagoStartDate;
			Model.OsagoEndDate = oldTempRegistrationOperation.OsagoEndDate;
			Model.MarkName = oldTempRegistrationOperation.MarkName;
			Model.MarkGroup_Id = oldTempRegistrationOperation.MarkGroup_Id;
			Model.CarNameName = oldTempRegistrationOperation.CarNameName;
			Model.OperationType = oldTempRegistrationOperation.OperationType;
			Model.Person = oldTempRegistrationOperation.Person;
			Model.Category = oldTempRegistrationOperation.Category;
			Model.Category_Id = oldTempRegistrationOperation.Category_Id;
			Model.DiscardPsmSerie = oldTempRegistrationOperation.DiscardPsmSerie;
			Model.DiscardPsmNumber = oldTempRegistrationOperation.DiscardPsmNumber;
			Model.DiscardPsmIssued = oldTempRegistrationOperation.DiscardPsmIssued;
			Model.DiscardPsmIssuedDate = oldTempRegistrationOperation.DiscardPsmIssuedDate;

			// Owner, leasing and insurer are set only when they were resolved, so a source without
			// them leaves the fields as the earlier steps set them.
			if (owner != null)
				Model.TempRegistrationOwner = owner;

			if (leasing != null)
				Model.TempRegistrationLeasing = leasing;

			if (insurance != null)
			{
				Model.InsuranceCompany = insurance;
				Model.InsuranceCompany_Id = insurance.Id;
			}

			Model.IsCheckup = true;

			// The new checkup starts with the waivers off and the current time, like a plain Add.
			CheckupTempRegistrationCarOperation = this.GetDAO<CheckupTempRegistrationCarOperationDAO>().Create();
			CheckupTempRegistrationCarOperation.OperationType_Id = PlatformOperationTypeConsts.CheckupOperation;

			CheckupTempRegistrationCarOperation.IsNotGetTax = false;
			CheckupTempRegistrationCarOperation.Inspector_Id = Model.Inspector_Id;
			CheckupTempRegistrationCarOperation.Person_Id = Model.Person_Id;
			CheckupTempRegistrationCarOperation.IsNotGetTax = false;
			CheckupTempRegistrationCarOperation.IsNotGetGosTax = false;
			CheckupTempRegistrationCarOperation.OperationDate = DateTime.Now;
			CheckupTempRegistrationCarOperation.NextCheckupDate = GetCheckUpEndDate(DateTime.Now);
			CheckupTempRegistrationCarOperation.TempRegistrationOperation_Id = Model.Id;

			Model.CheckupTempRegistrationOperation = new Collection<CheckupTempRegistrationCarOperation>();
			Model.CheckupTempRegistrationOperation.Add(CheckupTempRegistrationCarOperation);

			LaminatingBagSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.LaminatingBag, null, true, true, false, CheckupTempRegistrationCarOperation);
			LaminatingBagSpecialDocument.HasSpecialDocument = ClientOptionManager.IsIssueLamBag;
			CheckupSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Checkup, null, true, true, isTrailer, CheckupTempRegistrationCarOperation);
			ActCheckup = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.ActCheckup, null, true, true, isTrailer, CheckupTempRegistrationCarOperation);

			CheckupResult = this.GetDAO<CheckupResultDAO>().GetById(CheckupResultConsts.Passed);
			AddNumberOfAct();
			IsCheckupResultEnabled = true;
			if (ClientOptionManager.NameToSpecialNotes)
			{
				CheckupTempRegistrationCarOperation.SpecialMarks = this.GetDAO<PersonViewDAO>().GetByIdFromPersonCommon(CheckupTempRegistrationCarOperation.Person_Id.Value).Name;
			}
			else { 
			// Without the name option, the previous checkup's special marks are carried over. This
			// needs item to have exactly one checkup.
			CheckupTempRegistrationCarOperation.SpecialMarks = item.CheckupTempRegistrationOperation.Single().SpecialMarks;
			}
			IsIssueAct = false;
		}

		public bool HasEPGUStatement
		{
			get { return Model.EPGUStatement_Id != null; }
		}

		public LayoutVisibility AllowGostaxInspectionCheckup
		{
			// Region option 74 is read from the DAO on every access; "1" shows the layout item,
			// any other value hides it.
			get { return this.GetDAO<RegionOptionDAO>().Get(74).ValueData == "1" ? LayoutVisibility.Always : LayoutVisibility.Never; }
		}

		/// <summary>
		/// Fee category, derived in the constructor from the checkup's fee types. CheckupTax needs
		/// it to be non-blank.
		/// </summary>
		public string Category { get; set; }

		public RangeListCollectionView CarCategoryCollection { get; private set; }

		/// <summary>
		/// Reads through to the checkup. The setter needs a non-null value and
		/// CheckupSpecialDocument. It switches the blank, refreshes fees, loads the note choices
		/// for the new result, sets the next checkup date, and only then stores the result and
		/// notifies.
		/// </summary>
		public CheckupResult CheckupResult
		{
			get
			{
				return CheckupTempRegistrationCarOperation.CheckupResult;
			}
			set
			{
				// Only Passed keeps a checkup blank. Once the handlers are attached, switching it
				// on turns the act blank off and clears NumberOfAct, and switching it off assigns
				// a new act number.
				if (value.Id == CheckupResultConsts.Passed)
				{
					CheckupSpecialDocument.HasSpecialDocument = true;
				}
				else
				{
					CheckupSpecialDocument.HasSpecialDocument = false;
				}

				CollectionHelper.Refresh(base.PaidActionCollection, new List<PaidAction>(CheckupTempRegistrationCarOperation.PaidAction), null);
				CheckupResultForNoteCollection = new ListCollectionView(this.GetDAO<CheckupResultForNoteDAO>().GetByCheckupResultId(value.Id)
							.OrderBy(x => x.Name).ToList());
				((ICheckupRegisteredCarOperationView)_view).RefreshCheckupNote();
				// The note field is editable only when the chosen result has note choices.
				IsNotReadonlyNote = CheckupResultForNoteCollection.Count > 0;

				if (value.Id == CheckupResultConsts.NoGostax)
				{
					// For NoGostax, the next checkup date equals the operation date, which may be
					// null. Any other result gets one full period from the operation date, or from
					// the current time when there is none.
					CheckupTempRegistrationCarOperation.NextCheckupDate = this.OperationDate;
				}
				else
				{
					CheckupTempRegistrationCarOperation.NextCheckupDate = OperationDate.HasValue ? GetCheckUpEndDate(OperationDate.Value) : GetCheckUpEndDate(DateTime.Now);
				}
				CheckupTempRegistrationCarOperation.CheckupResult = value;
				OnPropertyChanged(() => CheckupResult);

				OnPropertyChanged(() => CheckupResultForNoteCollection);
			}
		}

		public ListCollectionView CheckupResultCollection { get; private set; }

		private CheckupResultForNote _checkupResultForNote { get; set; }

		/// <summary>
		/// Choosing a note writes its TextForAct into the checkup's result note. With IsConcatinate
		/// on, the text is appended on a new line and trimmed: note "A" plus text "B" gives
		/// "A\r\nB", and an empty text leaves "A". Otherwise the note is replaced. Choosing none
		/// clears the note only when not concatenating.
		/// </summary>
		public CheckupResultForNote CheckupResultForNote
		{
			get { return _checkupResultForNote; }
			set
			{
				_checkupResultForNote = value;
				
				if(value != null)
				{
					if (IsConcatinate)
					{
						if (string.IsNullOrWhiteSpace(CheckupTempRegistrationCarOperation.CheckupResultNote))
                        {
							CheckupTempRegistrationCarOperation.CheckupResultNote = !string.IsNullOrEmpty(value.TextForAct) ? value.TextForAct : "";
						}
						else
                        {
							CheckupTempRegistrationCarOperation.CheckupResultNote = (CheckupTempRegistrationCarOperation.CheckupResultNote
								+ "\r\n" + (!string.IsNullOrEmpty(value.TextForAct) ? value.TextForAct : "")).Trim();
						}
					}
					else
                    {
						CheckupTempRegistrationCarOperation.CheckupResultNote = !string.IsNullOrEmpty(value.TextForAct) ? value.TextForAct : "";
					}
				}
				else if (!IsConcatinate)
				{
					CheckupTempRegistrationCarOperation.CheckupResultNote = String.Empty;
				}
				OnPropertyChanged(() => CheckupResultForNote);
				OnPropertyChanged(() => CheckupTempRegistrationCarOperation.CheckupResultNote);
				((ICheckupRegisteredCarOperationView) _view).RefreshResultNote();
			}
		}

		public ListCollectionView CheckupResultForNoteCollection { get; private set; }
		public SpecialDocumentViewModel CheckupSpecialDocument { get; private set; }

		/// <summary>
		/// Взимается плата за проверку
		/// </summary>
		public bool CheckupTax
		{
			get { return CheckupTempRegistrationCarOperation.CheckupTax == true; }
			set
			{
				if(value != CheckupTax)
				{
					if (value)
					{
						if (string.IsNullOrWhiteSpace(Category))
						{
							MdiManager.ShowMessage("Необходимо выбрать категорию.");
							return;
						}
						var paidActionTypeId = PlatformActionTypeConsts.GetCheckupByCategory(Category);
						var paidActionTypes = this.GetDAO<PaidActionTypeDAO>().Get(paidActionTypeId);
						foreach (var pat in paidActionTypes)
						{
							// A fee type already on the checkup is not added twice.
							if(CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
							base.AddPaidAction(CheckupTempRegistrationCarOperation, new PaidAction()
							{
								Price = pat.Price,
								PaidActionType_Id = pat.Id,
								KBK = pat.KBK
							});
						}
					}
					else
					{
						var checkupIds = PlatformActionTypeConsts.GetCheckupByCategoryList();
						var paidActionTypes = new List<PaidActionType>();
						flagIsNotGetAllTax = false;
						foreach (var item in checkupIds)
						{
							paidActionTypes.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(item));
						}

						foreach (var pat in paidActionTypes)
						{
							if(CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
							{
								var pa = CheckupTempRegistrationCarOperation.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
								if (pa != null)
								{
									this.GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
								}
							}
						}
					}
					CheckupTempRegistrationCarOperation.CheckupTax = value;
					// Replays the remembered all-fees waiver. When that waiver is on, this deletes
					// the payment-group-2 fees just added and switches CheckupTax back off.
					IsNotGetAllTax = _isNotGetAllTax;
					RefreshPaidActionCollection();
					OnPropertyChanged(() => CheckupTax);
				}
			}
		}

		/// <summary>
		/// Both OSAGO date properties write straight into Model. StartDateOsago drives this one.
		/// </summary>
		public DateTime? EndDateOsago
		{
			get { return Model.OsagoEndDate; }
			set
			{
				Model.OsagoEndDate = value;
				OnPropertyChanged(() => EndDateOsago);
			}
		}

		public override List<PaidAction> GetGostaxPaidAction
		{
			get
			{
				// Payment-group-3 fees from the model and the checkup together;
				// InternalPaidActionType must be loaded on every fee.
				var gosPaidAction = Model.PaidAction.Where(x => x.InternalPaidActionType.PaymentGroup.Id == 3).ToList();
				if (CheckupTempRegistrationCarOperation != null)
				{
					gosPaidAction.AddRange(CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.InternalPaidActionType.PaymentGroup.Id == 3).ToList());
				}
				return gosPaidAction;
			}
		}

		public override List<PaidAction> GetTaxPaidAction
		{
			get
			{
				// Same as above for payment group 2.
				var gosPaidAction = Model.PaidAction.Where(x => x.InternalPaidActionType.PaymentGroup.Id == 2).ToList();
				if (CheckupTempRegistrationCarOperation != null)
				{
					gosPaidAction.AddRange(CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.InternalPaidActionType.PaymentGroup.Id == 2).ToList());
				}
				return gosPaidAction;
			}
		}

		/// <summary>
		/// Zeroes the price of each checkup fee whose type belongs to the model's operation type,
		/// or restores the catalogue price when switched off. There is no change check, so setting
		/// the same value again re-applies prices. SaveChanges zeroes the model's own fees of those
		/// types.
		/// </summary>
		public bool HasNoGostax
		{
			get { return _hasNoGostax; }
			set
			{
                if (value)
                {
                    foreach (var paidActionType in this.GetDAO<PaidActionTypeDAO>().GetByOperationTypeId(Model.OperationType_Id.Value))
                    {
                        foreach (var paidAction in CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == paidActionType.Id))
                        {
                            paidAction.Price = 0.00m;
                        }
                    }
                }
                else
                {
                    foreach (var paidActionType in this.GetDAO<PaidActionTypeDAO>().GetByOperationTypeId(Model.OperationType_Id.Value))
                    {
                        foreach (var paidAction in CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == paidActionType.Id))
                        {
                            paidAction.Price = paidActionType.Price;
                        }
                    }
                }

                _hasNoGostax = value;

				RefreshPaidActionCollection();

				OnPropertyChanged(() => HasNoGostax);
			}
		}

		public bool HasNotTempRegistrationLeasing
		{
			get { return !HasTempRegistrationLeasing; }
			set { HasTempRegistrationLeasing = !value; }
		}

		/// <summary>
		/// The getter reads the model. Turning it on creates a leasing through the DAO only if none
		/// exists. Turning it off asks first, and a No keeps the leasing, which the notifications
		/// then show as still checked.
		/// </summary>
		public bool HasTempRegistrationLeasing
		{
			get { return Model.TempRegistrationLeasing != null; }
			set
			{
				if (value)
				{
					if (Model.TempRegistrationLeasing == null)
					{
						Model.TempRegistrationLeasing = this.GetDAO<TempRegistrationLeasingDAO>().Add(new TempRegistrationLeasing());
					}
				}
				else if (Model.TempRegistrationLeasing != null)
				{
					if (_view.ShowMessage("Вы уверены, что хотите удалить лизинг?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
					{
						this.GetDAO<TempRegistrationLeasingDAO>().DeleteFromLocal(Model.TempRegistrationLeasing);
					}
				}
				OnPropertyChanged(() => HasNotTempRegistrationLeasing);
				OnPropertyChanged(() => HasTempRegistrationLeasing);
			}
		}

		/// <summary>
		/// The setter can only remove the owner. Setting true creates nothing, and the getter stays
		/// false until TempRegistrationOwner is assigned.
		/// </summary>
		public bool HasTempRegistrationOwner
		{
			get { return Model.TempRegistrationOwner != null; }
			set
			{
				if (!value && Model.TempRegistrationOwner != null)
				{
					Model.TempRegistrationOwner = null;
					OnPropertyChanged(() => TempRegistrationOwner);
				}
				OnPropertyChanged(() => HasTempRegistrationOwner);
			}
		}

		/// <summary>
		/// Set true by every setup path once a result exists.
		/// </summary>
		public bool IsCheckupResultEnabled { get; private set; }

		private bool _isConcatinate { get; set; }
		/// <summary>
		/// Chooses whether CheckupResultForNote appends to the note or replaces it.
		/// </summary>
		public bool IsConcatinate
		{
			get { return _isConcatinate; }
			set
			{
				_isConcatinate = value;
				OnPropertyChanged(() => IsConcatinate);
			}
		}

		/// <summary>
		/// Выдать акт
		/// </summary>
		public bool IsIssueAct
		{
			get { return CheckupTempRegistrationCarOperation.IsIssueAct == true; }
			set
			{
				if (value != IsIssueAct)
				{
					if (value)
					{
						var paidActionTypeId = PlatformActionTypeConsts.IssueOrContinueActOfCheckup;
						foreach (var pat in this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(paidActionTypeId))
						{
							if (pat.PaymentGroup_Id == 2)
							{
								var expertizeId = 0L;
								if (this.IsNewTechnic)
                                {
									if (pat.Id == 55)
															expertizeId = 134;
									if (pat.Id == 90)
															expertizeId = 137;
									if (pat.Id == 109)
															expertizeId = 135;
									if (pat.Id == 128)
															expertizeId = 136;
								}
								else
                                {
									expertizeId = pat.Id;
								}
								var expert = this.GetDAO<PaidActionTypeDAO>().GetById(expertizeId);
								// A mapped fee is added only if its type is active and no fee of
								// the source type id is already on the checkup.
								if (expert.IsActive && CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
								{ 
								base.AddPaidAction(CheckupTempRegistrationCarOperation, new PaidAction()
								{
									Price = expert.Price,
									PaidActionType_Id = expertizeId,
									KBK = pat.KBK
								});
								}
							}
							else if (CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
							{
								base.AddPaidAction(CheckupTempRegistrationCarOperation, new PaidAction()
								{
									Price = pat.Price,
									PaidActionType_Id = pat.Id,
									KBK = pat.KBK
								});
							}
						}
					}
					else
					{
						var paidActionType = new List<PaidActionType>();
						paidActionType.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.IssueOrContinueActOfCheckup));
						paidActionType.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.IssueOrContinueActOfCheckupNewTechnic));
						foreach (var pat in paidActionType)
						{
							if (CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
							{
								var pa = CheckupTempRegistrationCarOperation.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
								if (pa != null)
								{
									this.GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
								}
							}
						}
					}
					// Stored after the fee changes, and followed by a refresh so the list shows
					// them.
					CheckupTempRegistrationCarOperation.IsIssueAct = value;

					RefreshPaidActionCollection();

					OnPropertyChanged(() => IsIssueAct);
				}
			}
		}

		/// <summary>
		/// Взимается плата за выдачу актов
		/// </summary>
		public bool IsNotGetGosTaxAct
		{
			get { return CheckupTempRegistrationCarOperation.IsNotGetGosTaxAct; }
			set
			{
				if (ActCheckup.HasSpecialDocument)
				{
					_isNotGetGosTaxAct = value;
					if (CheckupTempRegistrationCarOperation.OperationSpecialDocument.Count > 0)
					{
						var paidActionTypes = new List<PaidActionType>();
						if (ActCheckup.HasSpecialDocument)
						{
							paidActionTypes.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.ActCheckup, false).Value).Where(x => x.PaymentGroup_Id == 3).ToList());
						}

						foreach (var pat in paidActionTypes)
						{
							if (value)
							{
								if (CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
								{
									var pa = CheckupTempRegistrationCarOperation.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
									if (pa != null)
									{
										this.GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
									}
								}
							}
							else if (CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
							{
								base.AddPaidAction(CheckupTempRegistrationCarOperation, new PaidAction()
								{
									Price = pat.Price,
									PaidActionType_Id = pat.Id,
									KBK = pat.KBK
								});
							}
						}
						CheckupTempRegistrationCarOperation.IsNotGetGosTaxAct = value;
						RefreshPaidActionCollection();
					}
					else
					{
						this.CheckupTempRegistrationCarOperation.IsNotGetGosTaxAct = false;
					}
				}
				else
				{
					this.CheckupTempRegistrationCarOperation.IsNotGetGosTaxAct = false;
				}
				OnPropertyChanged(() => IsNotGetGosTaxAct);
			}
		}

		/// <summary>
		/// Взимается плата за выдачу СТО
		/// </summary>
		public bool IsNotGetGosTax
		{
			get { return CheckupTempRegistrationCarOperation.IsNotGetGosTax; }
			set
			{
				if (CheckupSpecialDocument.HasSpecialDocument)
				{
					_isNotGetGosTax = value;
					if (CheckupTempRegistrationCarOperation.OperationSpecialDocument.Count > 0)
					{
						var paidActionTypes = new List<PaidActionType>();
						if (CheckupSpecialDocument.HasSpecialDocument)
						{
							if (this.isTrailer)
							{
								paidActionTypes = this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForTrailerCheckupId(false).Value).Where(x => x.PaymentGroup_Id == 3).ToList();
							}
							else
							{
								paidActionTypes = this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.Checkup, false).Value).Where(x => x.PaymentGroup_Id == 3).ToList();
							}
						}

						foreach (var pat in paidActionTypes)
						{
							if (value)
							{
								if (CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
								{
									var pa = CheckupTempRegistrationCarOperation.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
									if (pa != null)
									{
										this.GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
									}
								}
							}
							else if (CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
							{
								base.AddPaidAction(CheckupTempRegistrationCarOperation, new PaidAction()
								{
									Price = pat.Price,
									PaidActionType_Id = pat.Id,
									KBK = pat.KBK
								});
							}
						}
						CheckupTempRegistrationCarOperation.IsNotGetGosTax = value;
						RefreshPaidActionCollection();
					}
					else
					{
						this.CheckupTempRegistrationCarOperation.IsNotGetGosTax = false;
					}
				}
				else
				{
					this.CheckupTempRegistrationCarOperation.IsNotGetGosTax = false;
				}
				OnPropertyChanged(() => IsNotGetGosTax);
			}
		}

		/// <summary>
		/// Applies only while a blank is selected or CheckupTax is on; otherwise the stored flag is
		/// forced false. On, it deletes every payment-group-2 fee of the checkup and switches
		/// CheckupTax off, remembering that. Off, it replays IsNotGetTax, restores CheckupTax if
		/// the waiver had switched it off, and re-adds the category's checkup fees.
		/// </summary>
		public bool IsNotGetAllTax
		{
			get
			{
                return CheckupTempRegistrationCarOperation.IsNotGetAllTax == true; 
			}
			set
			{
				if (CheckupSpecialDocument.HasSpecialDocument || ActCheckup.HasSpecialDocument || this.CheckupTax)
				{
                    _isNotGetAllTax = value;

					CheckupTempRegistrationCarOperation.IsNotGetAllTax = value;

                    if (_isNotGetAllTax)
                    {
                        PaidAction pa;
                        do
                        {
                            // Each pass looks up the types again and deletes one fee, until no
                            // payment-group-2 fee is left. This avoids deleting from the
                            // collection while it is being enumerated.
                            pa = CheckupTempRegistrationCarOperation.PaidAction.Where(x => this.GetDAO<PaidActionTypeDAO>().GetById(x.PaidActionType_Id.Value).PaymentGroup_Id == 2).FirstOrDefault();
                            if (pa != null)
                            {
                                this.GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                            }
                        } while (pa != null);

                        if (this.CheckupTax)
                        {
                            this.CheckupTax = false;
                            // Set after CheckupTax = false, because that setter clears the flag.
                            flagIsNotGetAllTax = true;
                        }
                    }
                    else if (!_isNotGetAllTax)
                    {
                        IsNotGetTax = _isNotGetTax;
                        // A null Category passes this test, in which case the CheckupTax setter
                        // shows its "choose a category" message.
                        if ((Category != "") && flagIsNotGetAllTax)
                            this.CheckupTax = true;

                        if (CheckupTax)
                        {
                            var paidActionTypeId = PlatformActionTypeConsts.GetCheckupByCategory(Category);
                            foreach (var pat in this.GetDAO<PaidActionTypeDAO>().Get(paidActionTypeId))
                            {
                                if (CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                                {
                                    base.AddPaidAction(CheckupTempRegistrationCarOperation, new PaidAction()
                                    {
                                        Price = pat.Price,
                                        PaidActionType_Id = pat.Id,
                                        KBK = pat.KBK
                                    });
                                }
                            }
                        }
                    }
                    RefreshPaidActionCollection();
                }
				else
                {
					CheckupTempRegistrationCarOperation.IsNotGetAllTax = false;
				}
				OnPropertyChanged(() => IsNotGetAllTax);
			}
		}

		/// <summary>
		/// Waives the payment-group-2 fees of the selected blanks. For the checkup blank, the
		/// trailer or ordinary type is used, and for the act blank the act type, each for the
		/// current new-technic state. True deletes them and false adds them once. The setting takes
		/// effect only when the checkup has special documents, otherwise the stored flag is reset.
		/// </summary>
		public bool IsNotGetTax
		{
			get { return CheckupTempRegistrationCarOperation.IsNotGetTax; }
			set
			{
				if (CheckupSpecialDocument.HasSpecialDocument || ActCheckup.HasSpecialDocument)
				{
					// While the all-fees waiver is on, this flag stays false and the remembered
					// value is left as it was.
					if (!IsNotGetAllTax)
					{
						_isNotGetTax = value;
						if (CheckupTempRegistrationCarOperation.OperationSpecialDocument.Count > 0)
						{
							var paidActionTypes = new List<PaidActionType>();
							if (CheckupSpecialDocument.HasSpecialDocument)
							{
								if (this.isTrailer)
								{
									paidActionTypes = this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForTrailerCheckupId(this.IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == 2).ToList();
								}
								else
								{
									paidActionTypes = this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.Checkup, this.IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == 2).ToList();
								}
							}
							if (ActCheckup.HasSpecialDocument)
							{
								paidActionTypes.AddRange(this.GetDAO<PaidActionTypeDAO>().Get(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.ActCheckup, this.IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == 2).ToList());
							}

							foreach (var pat in paidActionTypes)
							{
								if (value)
								{
									if (CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
									{
										var pa = CheckupTempRegistrationCarOperation.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
										if (pa != null)
										{
											this.GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
										}
									}
								}
								else if (CheckupTempRegistrationCarOperation.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
								{
									base.AddPaidAction(CheckupTempRegistrationCarOperation, new PaidAction()
									{
										Price = pat.Price,
										PaidActionType_Id = pat.Id,
										KBK = pat.KBK
									});
								}
							}
							CheckupTempRegistrationCarOperation.IsNotGetTax = value;
							RefreshPaidActionCollection();
						}
						else
						{
							this.CheckupTempRegistrationCarOperation.IsNotGetTax = false;
						}
					}
					else
					{
						this.CheckupTempRegistrationCarOperation.IsNotGetTax = false;
					}
				}
				else
				{
					this.CheckupTempRegistrationCarOperation.IsNotGetTax = false;
				}
				OnPropertyChanged(() => IsNotGetTax);
			}
		}

		private bool _isNotReadonlyNote { get; set; }
		public bool IsNotReadonlyNote
		{
			get { return _isNotReadonlyNote; }
			set
			{
				_isNotReadonlyNote = value;
				OnPropertyChanged(() => IsNotReadonlyNote);
			}
		}

		/// <summary>
		/// When no fee waiver is on and some blank or act issue is present, this swaps the
		/// payment-group-2 fees between ordinary and new-technic types. Ordinary to new maps 55 to
		/// 134, 90 to 137, 109 to 135 and 128 to 136, and the reverse maps back. Price comes from
		/// the target type and KBK from the source. Otherwise it only stores the flag on the
		/// checkup and both blanks.
		/// </summary>
		public bool IsNewTechnic
		{
			get { return CheckupTempRegistrationCarOperation.IsNewTechnic == true; }
			set
			{
				if (!IsNotGetTax)
				{
					if (CheckupSpecialDocument.HasSpecialDocument || ActCheckup.HasSpecialDocument || IsIssueAct) // Если есть формируемый документ или выдается СТО или выдается акт
					{
						_isNewTechnic = value;
						CheckupSpecialDocument.IsNewTechnic = value;
						ActCheckup.IsNewTechnic = value;
						var paidActionTypes = new List<PaidActionType>();
						if (CheckupSpecialDocument.HasSpecialDocument)
						{
							if (this.isTrailer)
							{
								// The getter still returns the old state here, because the new
								// value is stored only after the loop, so these are the types
								// currently charged.
								paidActionTypes = this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(ActionTypeDAO.GetActionTypeForTrailerCheckupId(this.IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == 2).ToList();
							}
							else
							{
								paidActionTypes = this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.Checkup, this.IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == 2).ToList();
							}
						}
						if (ActCheckup.HasSpecialDocument)
						{
							paidActionTypes.AddRange(this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(ActionTypeDAO.GetActionTypeForCheckupId(PlatformSpecialDocumentTypeConsts.ActCheckup, this.IsNewTechnic).Value).Where(x => x.PaymentGroup_Id == 2).ToList());
						}
						if (IsIssueAct)
						{
							var actTypeId = 0L;
							// Switching on collects the plain act types and switching off the
							// new-technic ones, which are the fees the loop then swaps.
							if (value)
							{
								actTypeId = PlatformActionTypeConsts.IssueOrContinueActOfCheckup;
							}
							else
							{
								actTypeId = PlatformActionTypeConsts.IssueOrContinueActOfCheckupNewTechnic;
							}
							paidActionTypes.AddRange(this.GetDAO<PaidActionTypeDAO>().GetAllByActionTypeId(actTypeId).Where(x => x.PaymentGroup_Id == 2).ToList());
						}

						foreach (var pat in paidActionTypes)
						{
							if (value)
							{
								PaidAction pa = CheckupTempRegistrationCarOperation.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
								if (pa != null)
								{
									this.GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
								}
								var expertizeId = 0L;
								if (pat.Id == 55)
									expertizeId = 134;
								if (pat.Id == 90)
									expertizeId = 137;
								if (pat.Id == 109)
									expertizeId = 135;
								if (pat.Id == 128)
									expertizeId = 136;
								var expert = this.GetDAO<PaidActionTypeDAO>().GetById(expertizeId);
								// A target type that is not active is not added, so the swap
								// leaves that fee deleted.
								if (expert.IsActive)
								{
								base.AddPaidAction(CheckupTempRegistrationCarOperation, new PaidAction()
								{
									Price = expert.Price,
									PaidActionType_Id = expertizeId,
									KBK = pat.KBK
								});
								}
							}
							else if (!value)
							{
								var pa = CheckupTempRegistrationCarOperation.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
								if (pa != null)
								{
									this.GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
								}
								var expertizeId = 0L;
								if (pat.Id == 134)
									expertizeId = 55;
								if (pat.Id == 137)
									expertizeId = 90;
								if (pat.Id == 135)
									expertizeId = 109;
								if (pat.Id == 136)
									expertizeId = 128;
								var expert = this.GetDAO<PaidActionTypeDAO>().GetById(expertizeId);
								if (expert.IsActive)
								{
									base.AddPaidAction(CheckupTempRegistrationCarOperation, new PaidAction()
									{
										Price = expert.Price,
										PaidActionType_Id = expertizeId,
										KBK = pat.KBK
									});
								}
							}
						}
						// Stored last, so the type lookups above still saw the old state.
						CheckupTempRegistrationCarOperation.IsNewTechnic = value;
						RefreshPaidActionCollection();
					}
					else
					{
						CheckupTempRegistrationCarOperation.IsNewTechnic = value;
						this.CheckupSpecialDocument.IsNewTechnic = value;
						this.ActCheckup.IsNewTechnic = value;
					}
				}
				else
				{
					CheckupTempRegistrationCarOperation.IsNewTechnic = value;
					this.CheckupSpecialDocument.IsNewTechnic = value;
					this.ActCheckup.IsNewTechnic = value;
				}
				OnPropertyChanged(() => IsNewTechnic);
			}
		}

		public SpecialDocumentViewModel LaminatingBagSpecialDocument { get; private set; }

		/// <summary>
		/// The getter returns a new Mark holding only the name, so its Id is 0. Setting a Mark with
		/// Id 0 changes nothing in the model and only notifies, while null clears MarkName. For a
		/// real Id, the mark and its car name are loaded in a separate UnitOfWork and copied; the
		/// mark must have a car name.
		/// </summary>
		public Mark Mark
		{
			get
			{
				if (Model.MarkName != null)
					return new Mark()
					{
						Name = Model.MarkName
					};
				return null;

			}
			set
			{
				if (value != null)
				{
					if (value.Id != 0)
					{
						Mark mark = null;
						CarName carName = null;
						using (var uow = new UnitOfWork())
						{
							mark = new MarkDAO(uow).GetById(value.Id);
							carName = new CarNameDAO(uow).GetById(mark.CarName_Id.Value);
						}

						Model.Name = carName.Name;
						Model.CarNameName = carName.Name;

						Model.MarkGroup_Id = carName.MarkGroup_Id;
						// MarkName is written after MarkGroup_Id because Model_PropertyChanged
						// recomputes the trailer flag on MarkName and needs the new group.
						Model.MarkName = value.Name;
					}
				}
				else
                {
					Model.MarkName = null;
				}

				OnPropertyChanged(() => Mark);
				OnPropertyChanged(() => Model.MarkName);
				OnPropertyChanged(() => Model.CarNameName);
				OnPropertyChanged(() => Model.Name);
			}
		}

		public bool NotCheckupTax
		{
			get { return !CheckupTax; }
		}

		/// <summary>
		/// Switching the flag on removes the view's GRZ input mask and switching it off restores
		/// the mask; this runs before the value is stored.
		/// </summary>
		public bool NotStandartGrz
		{
			get
			{
				return _notStandartGrz;
			}
			set
			{
				if (value)
				{
					_view.DeleteMaskFromGrz();
				}
				else
				{
					_view.SetMaskToGrz();
				}
				_notStandartGrz = value;
				OnPropertyChanged(() => NotStandartGrz);
			}
		}

		public DateTime? OperationDate
		{
			get { return Model.OperationDate; }
			set
			{
				Model.OperationDate = value;
				// Writing the checkup's date fires its handler, which recomputes NextCheckupDate;
				// this setter raises no notification itself.
				CheckupTempRegistrationCarOperation.OperationDate = value;
			}
		}

		public string OsagoNumber
		{
			get { return Model.OsagoNumber; }
			set
			{
				// Pads the policy number to 10 characters: "123" becomes "0000000123". An empty
				// or null value clears the number.
				Model.OsagoNumber = string.IsNullOrEmpty(value) ? null : value.PadLeft(10, '0');
				OnPropertyChanged(() => OsagoNumber);
			}
		}

		public DateTime? StartDateOsago
		{
			get { return Model.OsagoStartDate; }
			set
			{
				Model.OsagoStartDate = value;
				if (Model.OsagoStartDate.HasValue)
				{
					// OSAGO cover ends one day short of a year: a start on day 10 of a month gives
					// an end on day 9 of that month a year later.
					EndDateOsago = Model.OsagoStartDate.Value.AddYears(1).AddDays(-1);
				}
				OnPropertyChanged(() => StartDateOsago);
			}
		}

		public TempRegistrationOwner TempRegistrationOwner
		{
			get { return Model.TempRegistrationOwner; }
			set
			{
				// The chosen owner is reloaded by Id through the DAO, so the model holds the DAO's
				// instance.
				Model.TempRegistrationOwner = value != null ? this.GetDAO<TempRegistrationOwnerDAO>().GetById(value.Id) : value;
				OnPropertyChanged(() => HasTempRegistrationOwner);
			}
		}
		#region RegionOptions
		public bool ShowAdditionalCheckupOptions
		{
			// Shown only when the region option exists and holds "1".
			get { return _showAdditionalCheckupOptions != null && _showAdditionalCheckupOptions.ValueData == "1"; }
			set
			{
				// Only a main site may change the option; elsewhere the assignment is ignored.
				if (Current.IsMain)
				{
					_showAdditionalCheckupOptions.ValueData = value ? "1" : "0";
				}
			}
		}
		#endregion

		#endregion

		#region  Methods  .
		public void OpenStatement()
		{
			// Opens the EPGU statement read-only; does nothing for records without one.
			if (Model.EPGUStatement_Id != null)
			{
				_view.EPGUCarCheckupStatementEditForm.Execute(ExecuteType.Show, this.GetDAO<EPGUCarCheckupStatementDAO>().GetByPguId(Model.EPGUStatement_Id));
			}
		}

		public void PrintCheckup()
		{
			// Prints only when exactly one checkup exists. A non-standard GRZ is warned about and
			// printed without the standard GRZ format.
			if (Model.CheckupTempRegistrationOperation.Count == 1)
			{
				if (this.NotStandartGrz)
				{
					_view.ShowMessage("Указан нестандартный ГРЗ!", MessageBoxButton.OK, MessageBoxImage.Information);
				}
				RegistrationBlankManager.PrintCheckupTemp(Model.CheckupTempRegistrationOperation.Single(), this.GetDAO<TempRegistrationOperationDAO>().GetByIdForPrint(Model.CheckupTempRegistrationOperation.Single().TempRegistrationOperation_Id.Value), ClientOptionManager.TemplatesType, !this.NotStandartGrz);
			}
		}

		public void PrintCheckupNew(int moveYears)
		{
			// Same single-checkup rule; moveYears, the template type and the current inspectorate
			// and inspector names are passed through to the printer.
			if (Model.CheckupTempRegistrationOperation.Count == 1)
			{
				RegistrationBlankManager.PrintCheckupTempNew(Model.CheckupTempRegistrationOperation.Single(),
					this.GetDAO<TempRegistrationOperationDAO>()
						.GetByIdForPrint(Model.CheckupTempRegistrationOperation.Single().TempRegistrationOperation_Id.Value),
					moveYears,
					ClientOptionManager.TemplatesType,
					ClientOptionManager.IsPrintInspectorCheckupDo,
					Current.Inspectorate.LongPrintName,
					Current.Inspector.InitialsName);
			}
		}

		public bool IsVO
		{
			// Tests the current region code against a fixed value.
			get { return Current.RegionCode == 35; }
		}

		/// <summary>
		/// печатает Заявление на проведение ТО
		/// </summary>
		public void PrintCarCheckupStatementVO()
		{
			Person person = null;
			string region = string.Empty;
			string oldPaymentDocs = string.Empty;
			string newPaymentDocs = string.Empty;

			// Payment documents are collected when the model has fees, or when there is no owner
			// and the person is needed. The person is reloaded in a separate UnitOfWork. An owner
			// record with no model fees therefore prints with empty document strings.
			if (Model.PaidAction.Count > 0 || Model.TempRegistrationOwner == null)
			{
				// так как очищается контекст, все ссылки на данные будут null
				using (var uow = new UnitOfWork())
				{
					var sb = new StringBuilder();
					var paymentDocumentDAO = new PaymentDocumentDAO(uow);
					var phisycalPersonDAO = new PersonDAO(uow);
					person = phisycalPersonDAO.GetById(Model.Person_Id.Value);
					region = person.Region != null ? person.Region.Name : null;
					var gisGmpDoc = new List<long>();
					var fitst = new List<long>();
					// Only the model's own fees are read, not the checkup's. A document linked
					// through several payments appears once per payment.
					foreach (var pa in Model.PaidAction.ToList())
					{
						foreach (var pd in pa.Payment.ToList())
						{
							if (pa.PaidActionType.PaymentGroup_Id.HasValue)
							{
								switch (pa.PaidActionType.PaymentGroup_Id.GetValueOrDefault())
								{
									case 2:
										gisGmpDoc.Add(pd.PaymentDocument_Id.Value);
										break;
									case 3:
										fitst.Add(pd.PaymentDocument_Id.Value);
										break;
                                }
							}
						}
					}
                    for (int i = 0; i < gisGmpDoc.Count; i++)
					{
						var doc = paymentDocumentDAO.GetById(gisGmpDoc[i]);
						// Entries have the form "ShortName №Number от dd.MM.yyyy" and are joined
						// with ", ". Payment group 2 fills the first string and group 3 the
						// second.
						sb.Append(string.Format("{0} №{1} от {2:dd.MM.yyyy}", doc.PaymentDocumentType.ShortName, doc.Number, doc.PaymentDate.Value));
						if (i + 1 < gisGmpDoc.Count)
						{
							sb.Append(", ");
						}
					}

					oldPaymentDocs = sb.ToString();
					sb.Clear();
					for (int i = 0; i < fitst.Count; i++)
					{
						var doc = paymentDocumentDAO.GetById(fitst[i]);
						sb.Append(string.Format("{0} №{1} от {2:dd.MM.yyyy}", doc.PaymentDocumentType.ShortName, doc.Number, doc.PaymentDate.Value));
						if (i + 1 < fitst.Count)
						{
							sb.Append(", ");
						}
					}

					newPaymentDocs = sb.ToString();
				}
			}
			// An owner prints the owner variant; otherwise the person variant prints with the
			// identity document types and region.
			if (Model.TempRegistrationOwner != null)
			{
				RegistrationBlankWordManager.PrintCarCheckupStatementVO_OtherInspectorate(ClientOptionManager.TemplatesType, Model.TempRegistrationOwner, oldPaymentDocs, newPaymentDocs);
			}
			else
			{
				RegistrationBlankWordManager.PrintCarCheckupStatementVO(ClientOptionManager.TemplatesType, person, this.GetDAO<IdentityDocumentTypeDAO>().GetAll(), region, oldPaymentDocs, newPaymentDocs);
			}
		}

		public void PrintDeclarationInspectionCheckupPersonOneCar(bool isEmpty)
		{
			// An empty form picks its template by whether the person is a PhysicalPerson.
			if (isEmpty)
			{
				NSI.Print.Checkup.PrintDeclarationInspectionCheckupPersonOneCarEmpty(Model.Person is PhysicalPerson ? @"Бланки\Заявление на проведение ТО для физ. лиц на одну машину.dot" : @"Бланки\Заявление на проведение ТО для юр. лиц на одну машину.dot");
			}
			else
			{
				var carView = new CarView();
				// Only the checkup serie number is set on this CarView; the car data comes from
				// the checkup's own operation.
				carView.CheckupSerieNumber = this.CheckupTempRegistrationCarOperation?.CheckupSerieNumber ?? String.Empty;
				var paymentDocs = new List<PaymentDocument>();
				if (CheckupTempRegistrationCarOperation != null)
				{
					foreach (var paidAction in CheckupTempRegistrationCarOperation.PaidAction)
					{
						// Payment documents come from the operation of the first fee only, because
						// the loop breaks after one pass; without fees the list stays empty.
						paymentDocs = this.GetDAO<PaymentDocumentDAO>().GetOnOperation(Convert.ToInt64(paidAction.Operation_Id));
						break;
					}
				}
				NSI.Print.Checkup.PrintDeclarationInspectionCheckupPersonOneCarOther(
					carView,
					CheckupTempRegistrationCarOperation?.TempRegistrationOperation,
					Model.Person,
					paymentDocs,
					CheckupTempRegistrationCarOperation?.ActCheckupSerieNumber,
					new IdentityDocumentTypeBLL(Current.UserRights, _context).GetAll(),
					Current.Inspectorate,
					Current.Inspector,
					ClientOptionManager.RemoveCommas);
			}
		}
		#endregion

		#region  Overrisen Method  .

		/// <summary>
		/// Loads the result choices sorted by name and the categories. The note list starts empty
		/// until a result is chosen.
		/// </summary>
		protected override void LoadData()
		{
			OnPropertyChanged(() => HasTempRegistrationLeasing);
			CheckupResultCollection = new ListCollectionView(this.GetDAO<CheckupResultDAO>().GetAll().OrderBy(x => x.Name).ToList());
			CheckupResultForNoteCollection = new ListCollectionView(new List<CheckupResultForNote>());
			CarCategoryCollection = new RangeListCollectionView(this.GetDAO<CategoryDAO>().GetAll());
		}

		/// <summary>
		/// The displayed fee list is the model's fees followed by the checkup's. The null check
		/// covers calls made before the checkup exists.
		/// </summary>
		protected override void RefreshPaidActionCollection()
		{
            List<PaidAction> paidActionToRefresh = Model.PaidAction.ToList();

            if (CheckupTempRegistrationCarOperation != null)
            {
                paidActionToRefresh.AddRange(CheckupTempRegistrationCarOperation.PaidAction.ToList());
            }
			CollectionHelper.Refresh(base.PaidActionCollection, new List<PaidAction>(paidActionToRefresh), null);
		}

		/// <summary>The dialog charges its fees on the record's checkup.</summary>
		protected override long PaidActionsOperationId
		{
			get { return CheckupTempRegistrationCarOperation.Id; }
		}

		/// <summary>
		/// Does nothing when read-only or when CheckCanEdit rejects the record, and refuses while
		/// an arrest was found on the GRZ. New records save in two steps, edits in one.
		/// </summary>
		protected override void SaveAndExit()
		{
			if (!base.IsReadOnly && CheckCanEdit(base.Model))
			{
                if (_hasArest)
                {
                    MdiManager.ShowMessage("На машину наложен арест.", "Внимание!", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
				if (_executeType == ExecuteType.Add || _executeType == ExecuteType.Reissue ||
					_executeType == ExecuteType.AddByEPGU)
				{
					if (!AllowPrint)
					{
						// First call: saves without writing off documents or closing; on success
						// printing is enabled and the dialog stays open. A failed save leaves
						// AllowPrint false, so the next call tries this step again.
						if (Save(false))
						{
							AllowPrint = true;
							return;
						}
					}
					else
					{
						// Second call: saves again, then writes off documents and finishes.
						Save(true);
						return;
					}
				}
				else
				{
					Save(true);
					return;
				}
			}
		}

		protected override void SaveChanges()
		{
			if (!HasTempRegistrationOwner)
				Model.TempRegistrationOwner = null;

			// Zeroes the model's own fees of this operation type; the HasNoGostax setter already
			// zeroed the checkup's.
			if (HasNoGostax)
			{
				foreach (var paidActionType in this.GetDAO<PaidActionTypeDAO>().GetByOperationTypeId(Model.OperationType_Id.Value))
				{
					foreach (var paidAction in Model.PaidAction.Where(x => x.PaidActionType_Id == paidActionType.Id))
					{
						paidAction.Price = 0.00m;
					}
				}
			}

			if (!HasTempRegistrationLeasing)
				Model.TempRegistrationLeasing = null;

			base.SaveChanges();
		}

		/// <summary>
		/// Validates first and returns false on failure. Client.Save gets an edit flag only for
		/// Edit and may return a uid, which is shown. On exit, documents to write off are gathered
		/// by type and the execution-finished event is raised. ApplicationException is shown and
		/// returns false; other exceptions propagate.
		/// </summary>
		protected override bool Save(bool exit)
		{
			if (!IsValidate() || !IsValidateUSMT())
				return false;

			try
			{
				var uid = string.Empty;
				base.Client.Save(base.Model, Current.Inspector_Id, _executeType == ExecuteType.Edit, ref uid, base.PersonNumber, _paymentDocument_Id, charge_Id, oldCharge_Id, true);

                if (!string.IsNullOrEmpty(uid))
                {
                    _view.ShowMessage(uid, MessageBoxButton.OK, MessageBoxImage.Information);
                }

				if (exit)
				{
					List<SurrenderedGrz> surrenderedGrzs = new List<SurrenderedGrz>();
					switch (this._executeType)
					{
						case ExecuteType.Reissue:
							// A reissue writes off the previous act and certificate. Add and Edit
							// write off the stocked blank, which may be null when incomplete.
							// Other types open the form with an empty list.
							surrenderedGrzs.Add(SurrenderedGrz.CreateInstance(LastAct, Model, Current.Inspector));
							surrenderedGrzs.Add(SurrenderedGrz.CreateInstance(LastCertificate, Model, Current.Inspector));
							break;
						case ExecuteType.Add:
							surrenderedGrzs.Add(SurrenderedGrz.CreateInstance(this.CreateStockedActInstance(), Model, Current.Inspector));
							break;
						case ExecuteType.Edit:
							surrenderedGrzs.Add(SurrenderedGrz.CreateInstance(this.CreateStockedActInstance(), Model, Current.Inspector));
							break;
						default:
							break;
					}
					StockedSpecialDocumentsHelper.OpenProductionWriteOffForm((SpecialDocument.ViewModels.ISpecialProductionWriteOffable)_view, surrenderedGrzs);
					this.RaiseExecutionFinishedEvent(base.Model);
				}
				return true;
			}
			catch (ApplicationException ex)
			{
				_view.ShowMessage("Невозможно сохранить запись: " + Platform.Common.ExceptionHelper.GetFullMessage(ex), MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return false;
			}
		}

		/// <summary>
		/// Builds an unsaved document of the Checkup type from the stocked serie, number and type.
		/// It returns null when any of the three is missing, using the type object rather than the
		/// id that HasStockedAct tests.
		/// </summary>
		private OperationSpecialDocument CreateStockedActInstance()
		{
			if (string.IsNullOrEmpty(this.Model.StockedActSerie) ||
				!this.Model.StockedActNumber.HasValue ||
				this.Model.StockedActType == null)
			{
				return null;
			}

			OperationSpecialDocument operationDocument = new OperationSpecialDocument();
            operationDocument.SpecialDocument = new Platform.Core.Data.SpecialDocument();
            operationDocument.SpecialDocument.SpecialDocumentBlock = new SpecialDocumentBlock();
            
			operationDocument.SpecialDocumentType = this.GetDAO<SpecialDocumentTypeDAO>().GetById(PlatformSpecialDocumentTypeConsts.Checkup);
            
			operationDocument.SpecialDocument.SpecialDocumentBlock.Serie = this.Model.StockedActSerie;
            
			operationDocument.SpecialDocument.Number = this.Model.StockedActNumber.Value;
			operationDocument.SpecialDocument.SpecialDocumentBlock.Subtype = this.Model.StockedActType;

			return operationDocument;
		}

        /// <summary>
        /// Keeps the next checkup date one period after the checkup's operation date; the date must
        /// not be cleared to null, since .Value would throw.
        /// </summary>
        private void CheckupTempRegistrationCarOperation_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == GetPropertyName<DateTime?>(x => x.OperationDate))
			{
				CheckupTempRegistrationCarOperation.NextCheckupDate = GetCheckUpEndDate(CheckupTempRegistrationCarOperation.OperationDate.Value);
			}
		}

		/// <summary>
		/// Skipped entirely while _isFound is set. An EndDate change copies into
		/// DeregistrationDate. A MarkName change recomputes the trailer flag and rebuilds fees. A
		/// GRZ change looks up the car and checks the GRZ document. A number change starts the
		/// async check.
		/// </summary>
		private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (!_isFound)
			{
				if (e.PropertyName == GetPropertyName<DateTime?>(x => x.EndDate))
				{
					Model.DeregistrationDate = Model.EndDate;
				}
				if (e.PropertyName == GetPropertyName<string>(x => x.MarkName) &&
					Model != null && Model.MarkName != null && Model.MarkGroup_Id != null)
				{
					isTrailer = MarkGroupDAO.GetLevel1MarkGroup(Model.MarkGroup_Id) == MarkGroupConsts.Trailer;
					CheckupSpecialDocument.IsCheckupTrailer = isTrailer;
					// Each selected blank is switched off and on so its fees are rebuilt for the
					// trailer or ordinary types. Each active waiver is then toggled so its setter
					// deletes the new fees again.
					if (CheckupSpecialDocument.HasSpecialDocument)
					{
						CheckupSpecialDocument.HasSpecialDocument = false;
						CheckupSpecialDocument.HasSpecialDocument = true;
						if (IsNotGetTax)
						{
							IsNotGetTax = false;
							IsNotGetTax = true;
						}

						if (IsNotGetAllTax)
						{
							IsNotGetAllTax = false;
							IsNotGetAllTax = true;
						}

						if (IsNotGetGosTax)
						{
							IsNotGetGosTax = false;
							IsNotGetGosTax = true;
						}
					}

					if (ActCheckup.HasSpecialDocument)
					{
						ActCheckup.HasSpecialDocument = false;
						ActCheckup.HasSpecialDocument = true;
						if (IsNotGetTax)
						{
							IsNotGetTax = false;
							IsNotGetTax = true;
						}

						if (IsNotGetAllTax)
						{
							IsNotGetAllTax = false;
							IsNotGetAllTax = true;
						}

						if (IsNotGetGosTax)
						{
							IsNotGetGosTax = false;
							IsNotGetGosTax = true;
						}
					}
				}

				if (e.PropertyName == GetPropertyName<TempRegistrationOperation>(x => x.GRZNumber))
				{
                    // Reset first, so only the car found for the current GRZ can block saving.
                    _hasArest = false;
                    string mess = string.Empty;
					CarView carView = this.GetDAO<CarViewDAO>().GetByGRZOnRegistration(Model.GRZNumber, ref mess);
					if (!string.IsNullOrWhiteSpace(mess))
					{
						_view.ShowMessage(mess, MessageBoxButton.OK, MessageBoxImage.Exclamation);
					}
					if (carView != null)
					{
						// _isFound keeps these writes, including WorkNumber and the other numbers,
						// from triggering the number checks.
						_isFound = true;
						Model.IssueYear = carView.IssueYear;
						Model.Color = carView.Color;
						Model.Name = carView.CarName;
						Model.WorkNumber = carView.WorkNumber;
						Model.EngineNumber = carView.EngineNumber;
						Model.TransmissionNumber = carView.TransmissionNumber;
						Model.MainAxleNumber = carView.MainAxleNumber;
						Model.OtherAxleNumber = carView.OtherAxleNumbers;
						Mark = this.GetDAO<CarDAO>().GetMarkByCarId(carView.Car_Id.Value);
						_isFound = false;
						_view.ShowSpecialDocumentToolTip(string.Format("Машина с ГРЗ {0} найдена.\n\r Поля заполнены автоматически", Model.GRZNumber), PlatformSpecialDocumentTypeConsts.Grz);
                        if(new ConstraintCarChecker().HasArrest(carView))
                        {
                            _hasArest = true;
                        }
                    }
					else
					{
						_view.ShowSpecialDocumentToolTip(string.Format("Машин с ГРЗ {0} не найдено", Model.GRZNumber), PlatformSpecialDocumentTypeConsts.Grz);
					}
					// A matching GRZ is split at its spaces: the first part is the region, the
					// second the serie and the rest the number. "12 XY 345" gives region 12, serie
					// "XY" and number 345. Convert.ToInt32 throws if the region or number part is
					// not numeric.
					if (!string.IsNullOrWhiteSpace(Model.GRZNumber) && rgx.IsMatch(Model.GRZNumber) && Model.GRZNumber.Length <= 11)
					{
						string tmpGRZ = Model.GRZNumber;
						var region = tmpGRZ.Substring(0, tmpGRZ.IndexOf(" "));
						tmpGRZ = tmpGRZ.Substring(Model.GRZNumber.IndexOf(" ") + 1, tmpGRZ.Length - 1 - Model.GRZNumber.IndexOf(" "));
						string serie = tmpGRZ.Substring(0, tmpGRZ.IndexOf(" "));
						tmpGRZ = tmpGRZ.Substring(tmpGRZ.IndexOf(" ") + 1, tmpGRZ.Length - 1 - tmpGRZ.IndexOf(" "));
						string number = tmpGRZ;
						CheckSpecialDocument(PlatformSpecialDocumentTypeConsts.Grz, serie, Convert.ToInt32(region), Convert.ToInt32(number));
					}
				}

				if (e.PropertyName == GetPropertyName<string>(x => x.WorkNumber) ||
					e.PropertyName == GetPropertyName<string>(x => x.TransmissionNumber) ||
					e.PropertyName == GetPropertyName<string>(x => x.EngineNumber) ||
					e.PropertyName == GetPropertyName<string>(x => x.MainAxleNumber))
				{
				    if (!flagExecuteMyAsynModel)
				    {
				        flagExecuteMyAsynModel = true;
				    }
				    // Each edit of one of the four numbers starts its own check, so several checks
				    // can run at the same time.
				    ExecuteMyAsynModel(e);
				}

			}
		}

		#endregion

		#region  Print methods  .
		internal void PrintBlankAkt()
		{
			if (Model.CheckupTempRegistrationOperation.Count == 1)
			{
				// Prints only when exactly one checkup exists, reloading the operation for
				// printing.
				RegistrationBlankManager.PrintBlankAktCheckup(Model.CheckupTempRegistrationOperation.Single(), this.GetDAO<TempRegistrationOperationDAO>().GetByIdForPrint(Model.CheckupTempRegistrationOperation.Single().TempRegistrationOperation_Id.Value), ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType, Platform.DAL.Common.Current.Inspectorate.LongPrintName, Platform.DAL.Common.Current.Inspector.InitialsName);
			}
		}
		#endregion

        /// <summary>
        /// The getter wraps the model's two percentages. The setter treats null as an empty
        /// discount and re-prices only the parts that changed, for both the model's and the
        /// checkup's fees. A previous value of null counts as 100.
        /// </summary>
        public override PercentDiscount PercentDiscount { get => new PercentDiscount
        { PercentDiscountGP = Model.PercentDiscountGP, PercentDiscountSB = Model.PercentDiscountSB }; set
        {
            var pd = new PercentDiscount();
            if (value != null)
            {
                pd = value;
            }

            if (Model.PercentDiscountGP != pd.PercentDiscountGP)
            {
                // The old percentage lets the base method re-price from the previous rate; for
                // example, null becomes 100.
                var oldDiscount = Model.PercentDiscountGP ?? 100;
                Model.PercentDiscountGP = pd.PercentDiscountGP;
                CheckPercentDiscountGP(Model, pd.PercentDiscountGP, oldDiscount);
                CheckPercentDiscountGP(CheckupTempRegistrationCarOperation, pd.PercentDiscountGP, oldDiscount);
           }
            if (Model.PercentDiscountSB != pd.PercentDiscountSB)
            {
                var oldDiscount = Model.PercentDiscountSB ?? 100;
                Model.PercentDiscountSB = pd.PercentDiscountSB;
                CheckPercentDiscountSB(Model, pd.PercentDiscountSB, oldDiscount);
                CheckPercentDiscountSB(CheckupTempRegistrationCarOperation, pd.PercentDiscountSB, oldDiscount);
            }
            RefreshPaidActionCollection();
            OnPropertyChanged(() => PercentDiscount);
        } }

        protected override bool IsValidate()
		{

			// IssueYear must lie between 1930 and the current year. A null year passes, because
			// comparisons with null are false.
			if (Model.IssueYear < 1930 || Model.IssueYear > DateTime.Now.Year)
			{
				this._view.ShowMessage("Год выпуска машины не может быть меньше 1930-го года или больше текущего.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return false;
			}

			// At least one of GRZ and work number is required. A blank GRZ also asks for
			// confirmation, and Cancel stops the save.
			if (string.IsNullOrWhiteSpace(Model.GRZNumber) && string.IsNullOrWhiteSpace(Model.WorkNumber))
			{
				this._view.ShowMessage("Необходимо заполнить одно из следующих полей: \"Гос. рег. знак.\", \"Заводской №\"", MessageBoxButton.OK, MessageBoxImage.Exclamation);
				return false;
			}
			if (string.IsNullOrWhiteSpace(Model.GRZNumber) && this._view.ShowMessage("Поле \"Гос. рег. знак.\" не заполнено, уверены что хотите продолжить?", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
			{
				return false;
			}

			return base.IsValidate();
		}

        #region My verion AsyncMethod
        /// <summary>
        /// Signature of the check started asynchronously; it takes the PropertyChanged arguments of
        /// the edited number.
        /// </summary>
        public delegate void MyModelPropertyChangedDelegate(PropertyChangedEventArgs e);

        private void ExecuteMyAsynModel(PropertyChangedEventArgs e)
        {
            // Starts CheckResultCar through BeginInvoke and returns at once. The "Загрузка..."
            // tooltip is then shown until the check replaces it.
            _myAsyncModelPropertyChanged.BeginInvoke(e, CallbackMyAsyncModelPropertyChanged, null);

            var propWork = GetPropertyName<TempRegistrationOperation>(x => x.WorkNumber);
            var propPP = GetPropertyName<TempRegistrationOperation>(x => x.TransmissionNumber);
            var propMotor = GetPropertyName<TempRegistrationOperation>(x => x.EngineNumber);
            var propAxle = GetPropertyName<TempRegistrationOperation>(x => x.MainAxleNumber);

            var message = "Загрузка...";
            if (e.PropertyName == propWork)
            {
                _view.ShowAggregateToolTip(message, AggregateTypeConsts.Work);
            }
            else if (e.PropertyName == propPP)
            {
                _view.ShowAggregateToolTip(message, AggregateTypeConsts.Transmission);
            }
            else if (e.PropertyName == propMotor)
            {
                _view.ShowAggregateToolTip(message, AggregateTypeConsts.Engine);
            }
            else if (e.PropertyName == propAxle)
            {
                _view.ShowAggregateToolTip(message, AggregateTypeConsts.MainAxle);
            }
        }

        /// <summary>
        /// Runs on the worker thread when the check ends. Failures are handed to ShowCheckFailure
        /// with the UI context.
        /// </summary>
        private void CallbackMyAsyncModelPropertyChanged(IAsyncResult result)
        {
            try
            {
                // EndInvoke passes on any exception from the check; here it is shown to the user.
                _myAsyncModelPropertyChanged.EndInvoke(result);
                flagExecuteMyAsynModel = true;
            }
            catch (Exception ex)
            {
                ShowCheckFailure(uiContext, ex);
            }
        }
        #endregion

        public void DeleteNumberOfAct()
        {
            // Called when either blank is selected, since a blank replaces the act number.
            CheckupTempRegistrationCarOperation.NumberOfAct = null;
        }

        /// <summary>
        /// Assigns the current inspector's highest act number plus one, only when neither blank is
        /// selected: a maximum of 41 gives "42". A null maximum leaves the number null.
        /// </summary>
        public void AddNumberOfAct()
        {
            if (!CheckupSpecialDocument.HasSpecialDocument && !ActCheckup.HasSpecialDocument)
            {
                CheckupTempRegistrationCarOperation.NumberOfAct =
                    (this.GetDAO<CheckupRegisteredCarOperationDAO>().MaxNumberAct(Current.Inspector_Id) + 1)?.ToString();
            }
        }

        /// <summary>
        /// True when an act number is set or no blank is selected.
        /// </summary>
        public bool IsUseNumberOfAct =>
            !String.IsNullOrWhiteSpace(CheckupTempRegistrationCarOperation.NumberOfAct) ||
            (!CheckupSpecialDocument.HasSpecialDocument && !ActCheckup.HasSpecialDocument);

	    public bool IsEnabled
	    {
	        // Binding helper for controls that follow the base read-only state.
	        get { return !IsReadOnly; }
	    }

        /// <summary>
        /// Selecting the act blank deselects the checkup blank and clears the act number.
        /// Deselecting it assigns a number if the checkup blank is also off.
        /// </summary>
        private void ActCheckup_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals(nameof(ActCheckup.HasSpecialDocument)))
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

        private void CheckupSpecialDocument_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Mirror of ActCheckup_PropertyChanged. When one blank turns the other off, the
            // other's handler runs AddNumberOfAct, which assigns nothing because this blank is
            // still on.
            if (e.PropertyName.Equals(nameof(CheckupSpecialDocument.HasSpecialDocument)))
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
