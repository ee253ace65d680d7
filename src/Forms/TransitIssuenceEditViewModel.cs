/*
 * Backs the form that issues a transit document for a person's vehicle. It fills a TransitIssuance
 * model from an EPGU statement, from an existing car, or from what the stored operation already
 * holds. The Mark and MarkOriginFactory properties drive each other: setting a non-null make
 * reloads its factory list and preselects a factory, and setting a factory reloads its certificate
 * list and stores a freshly loaded copy on the model. PSM edits are checked on the spot against
 * Stealing records, while unit number edits start an asynchronous check whose dialogs are sent
 * back through the context captured in the constructor. Validation requires a make and a factory,
 * and printing copies the model into a TransitIssuanceView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using System.Windows.Input;
using IS.DaldeNia.Core.Data.Domain.Registration;
using System.Diagnostics;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.DAL.Common;
using System.ComponentModel;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Windows;

namespace IS.DaldeNia.UI.Registration.Forms
{
    using IS.DaldeNia.UI.Common;
    using Stealing = IS.DaldeNia.Core.Data.Stealing;

    public class TransitIssuenceEditViewModel : AbstractOperationEditViewModel<TransitIssuance, TransitIssuanceDAO, ITransitDataView>
    {
        /// <summary>
        /// Car summary passed as the second property in Update mode; its numbers and PSM data seed
        /// the model.
        /// </summary>
        private CarView _carView;
        /// <summary>
        /// Factory link the model already had, remembered for every mode except Update;
        /// FillCollections(Mark) puts it back into the list if the make's query does not return it.
        /// </summary>
        private MarkOriginFactory _markOriginFactory;
        /// <summary>
        /// Context of the thread that built the form; the background number check uses Send on it
        /// for every dialog and form it opens.
        /// </summary>
        private SynchronizationContext uiContext;
        #region Constructor

        public TransitIssuenceEditViewModel(ExecuteType executeType, TransitIssuance item, ITransitDataView view, object[] properties)
            : base(executeType, item, view)
        {
            // Must be captured here, on the constructing thread, because CheckResultCar runs on a
            // pool thread and relies on this stored context.
            uiContext = SynchronizationContext.Current;
            this.TransitSpecialDocument = base.CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Transit);

            // In Create mode properties[1] must be a PersonView; an optional third entry holds the
            // PGU id of a statement used to prefill the vehicle. OperationDate must have a value,
            // because reading Value on an empty nullable throws.
            if (executeType == ExecuteType.Create)
            {
                this.Model.OperationType_Id = IS.DaldeNia.Core.Data.Consts.PlatformOperationTypeConsts.IssueTransit;
                this.Model.Person_Id = ((PersonView)properties[1]).Id;
                TransitSpecialDocument.HasSpecialDocument = true;// используется нормальный бланк
                this.Model.EndDate = this.Model.OperationDate.Value.AddDays(20);//срок действия документа 20 дней

                // The collections must exist before the Mark setter below, which refreshes them
                // and picks from them.
                this.MarkOriginFactoryCollection = new RangeListCollectionView(new List<MarkOriginFactory>());
                this.MarkOriginFactoryCertificateCollection = new RangeListCollectionView(new List<MarkOriginFactoryCertificate>());

                // The prefill runs only when the array has exactly three entries and the third is
                // not null; that entry is cast to string.
                if (properties.Length == 3 && properties[2] != null)
                {
                    EPGUCarRegistrationStatement st = GetDAO<EPGUCarRegistrationStatementDAO>().GetByPguId((string)properties[2]);
                    Model.EPGUStatement_Id = st.PguId;

                    // The make is matched by name within the current inspectorate. Assigning
                    // through the Mark property reloads the factory list and preselects a factory;
                    // with a null make the selection becomes null, because the list is empty.
                    Mark mark = GetDAO<MarkDAO>().GetActiveMarkByNameAndInspectorate(st.Mark, Platform.DAL.Common.Current.Inspectorate_Id);
                    Mark = mark;

                    // The factory is matched by name the same way; if there is no match, the
                    // factory chosen by the Mark setter stays.
                    OriginFactory originFactory = GetDAO<OriginFactoryDAO>().GetMarkByNameAndInspectorate(st.OriginFactory, Platform.DAL.Common.Current.Inspectorate_Id);
                    if (originFactory != null)
                    {
                        long _originfactory = originFactory.Id;
                        MarkOriginFactory _mof = null;
                        // The make and factory are reloaded through this unit of work so the new
                        // link is saved with it alone.
                        using (UnitOfWork unitOfWork = new UnitOfWork(false))
                        {
                            // The link is created only when the make is set and its
                            // MarkOriginFactory set has no entry for this factory.
                            if (Mark != null && originFactory != null && Mark.MarkOriginFactory.FirstOrDefault(x => x.OriginFactory.Id == originFactory.Id) == null)
                            {
                                mark = new MarkDAO(unitOfWork).GetById(Mark.Id);
                                OriginFactory of = new OriginFactoryDAO(unitOfWork).GetWithCertificate(originFactory.Id);

                                MarkOriginFactory _mof1 = new MarkOriginFactory(false, of.Id, mark.Id, of, mark);

                                _mof = new MarkOriginFactoryDAO(unitOfWork).AddOriginFactoryToMark(mark, _mof1);

                                unitOfWork.SaveChanges();

                            }
                        }

                        // Reloads the factory list so that a link created just above is listed.
                        FillCollections(Mark);

                        // _mof is set only when a link was just created; its certificates are then
                        // loaded from a copy fetched by id.
                        if (_mof != null)
                        {
                            FillCollections(GetDAO<MarkOriginFactoryDAO>().GetById(_mof.Id));    
                        }

                        
                        // Selects the entry for the statement's factory; if several match, the
                        // last one wins. Each assignment reloads certificates and stores a fresh
                        // copy on the model.
                        foreach (MarkOriginFactory mof in MarkOriginFactoryCollection)
                        {
                            if (mof.OriginFactory.Id == _originfactory)
                            {
                                MarkOriginFactory = mof;
                            }
                        }
                    }

                    // Statement text is uppercased and null stays null, for example "ab12" becomes
                    // "AB12".
                    this.Model.WorkNumber = UpRegister(st.WorkNumber);
                    this.Model.EngineNumber = UpRegister(st.EngineNumber);
                    this.Model.MainAxleNumber = UpRegister(st.MainAxleNumber);
                    this.Model.TransmissionNumber = UpRegister(st.TransmissionNumber);
                    this.Model.Color = UpRegister(st.Color);
                    this.Model.PsmSerie = UpRegister(st.PsmSerie);
                    // The PSM number and the issue year are copied only when their text parses as
                    // int; otherwise the model keeps its current value.
                    int psmNumber;
                    if (int.TryParse(st.PsmNumber, out psmNumber))
                    {
                        this.Model.PsmNumber = psmNumber;
                    }
                    this.Model.PsmIssuedDate = st.PsmIssueDate;

                    int issueYear;
                    if (int.TryParse(st.IssueYear, out issueYear))
                    {
                        this.Model.IssueYear = issueYear;
                    }
                    // Only the first ownership document of the statement is used.
                    if (st.EPGUOwnershipDocument.Count > 0)
                    {
                        EPGUOwnershipDocument document = st.EPGUOwnershipDocument.First();

                        Model.OwnershipDocument = document.OwnershipDocumentType;
                        if (document.Number != null)
                        {
                            // The number is split at the first space, so "12 345678" gives serie
                            // "12" and number "345678", and "12 34 56" gives "12" and "34 56".
                            // Text without a space fills only the number and leaves the serie as
                            // it was.
                            if (document.Number.IndexOf(" ") != -1)
                            {
                                Model.OwnershipDocumentSerie = document.Number.Substring(0, document.Number.IndexOf(" "));
                                Model.OwnershipDocumentNumber = document.Number.Substring(document.Number.IndexOf(" ") + 1);
                            }
                            else
                            {
                                Model.OwnershipDocumentNumber = document.Number;
                            }
                        }

                        Model.OwnershipDocumentIssued = document.Issued;
                        Model.OwnershipDocumentIssueDate = document.IssueDate;
                    }
                }

            }

            // Update mode: properties[0] is the person id as a long. A second entry, a CarView,
            // seeds the make, numbers and PSM from an existing car. Trace.Assert reports a failed
            // condition but does not stop execution.
            if (executeType == ExecuteType.Update)
            {
                if (properties.Length == 1)
                {
                    Trace.Assert(properties[0] is long, "Свойство №1 не является long.");
                }
                else if (properties.Length == 2)
                {

                    Trace.Assert(properties[0] is long, "Свойство №1 не является long.");
                    Trace.Assert(properties[1] is CarView, "Свойство №1 не является CarView.");

                    // Created before the Mark setter below refreshes them.
                    this.MarkOriginFactoryCollection = new RangeListCollectionView(new List<MarkOriginFactory>());
                    this.MarkOriginFactoryCertificateCollection = new RangeListCollectionView(new List<MarkOriginFactoryCertificate>());

                    _carView = (CarView)properties[1];
                    // _carView.Car_Id must have a value.
                    Car car = GetDAO<CarDAO>().GetById(_carView.Car_Id.Value);
                    // With a centralized reference the make is looked up under inspectorate code
                    // 0, otherwise under the current inspectorate. If no make is found, Mark is
                    // not assigned and no factory is preselected.
                    if (Options.CentralizedMarkReference)
                    {
                        Mark p = GetDAO<MarkDAO>().GetMarkByNameAndInspectorateCode(car.Mark.Name, 0);
                        if (p != null)
                        {
                            Mark = p;
                        }
                    }
                    else
                    {
                        Mark p = GetDAO<MarkDAO>().GetMarkByNameAndInspectorate(car.Mark.Name, Platform.DAL.Common.Current.Inspectorate.Id);
                        if (p != null)
                        {
                            Mark = p;
                        }
                    }
                    
                    

                    this.Model.WorkNumber = _carView.WorkNumber;
                    this.Model.EngineNumber = _carView.EngineNumber;
                    this.Model.TransmissionNumber = _carView.TransmissionNumber;
                    this.Model.MainAxleNumber = _carView.AllAxleNumbers;
                    this.Model.IssueYear = _carView.IssueYear;
                    this.Model.Color = _carView.Color;
                    // When the car has no issued PSM, the discarded PSM values fill the model
                    // instead.
                    if (_carView.IssuedPsm == null)
                    {
                        Model.PsmSerie = _carView.DiscardPsmSerie;
                        Model.PsmNumber = _carView.DiscardPsmNumber;
                        Model.PsmIssuedDate = _carView.DiscardPsmIssueDate;
                    }
                    else
                    {
                        Model.PsmSerie = _carView.PsmSerie;
                        Model.PsmNumber = _carView.PsmNumber;
                        Model.PsmIssuedDate = _carView.PsmIssueDate;
                    }
                }
                else
                {
                    Trace.Assert(false, string.Format("Количество свойств должно быть равно 1 или 2. Количество свойств равно {0}.", properties.Length));
                }
                // These lines run for Update with any property count and cast properties[0] to
                // long; Create sets the same fields inside its own branch.
                this.Model.OperationType_Id = IS.DaldeNia.Core.Data.Consts.PlatformOperationTypeConsts.IssueTransit;
                this.Model.Person_Id = (long)properties[0];
                TransitSpecialDocument.HasSpecialDocument = true;// используется нормальный бланк
                this.Model.EndDate = this.Model.OperationDate.Value.AddDays(20);//срок действия документа 20 дней

            }
            else
            {
                // This runs for Create too. There the Mark setter above has already run without
                // this value, so the call to FillCollections(Mark) below is the first to use it.
                _markOriginFactory = Model.MarkOriginFactory;
            }

            // Modes other than Create and the two-property Update reach this point without
            // collections, so both are created here to give the refreshes and bindings a target.
            if (MarkOriginFactoryCollection == null)
            {
                MarkOriginFactoryCollection = new RangeListCollectionView(new List<MarkOriginFactory>());
            }

            if (MarkOriginFactoryCertificateCollection == null)
            {
                MarkOriginFactoryCertificateCollection = new RangeListCollectionView(new List<MarkOriginFactoryCertificate>());
            }

            // Fills the factory list again, now with _markOriginFactory known; in Create this
            // repeats the load the setter already did.
            FillCollections(Mark);

            // Person_Id must have a value in every mode.
            PersonNumber = GetDAO<PersonDAO>().GetNumber(Model.Person_Id.Value);
            // The handler is attached only after the prefill, so the assignments above start no
            // PSM or number checks.
            Model.PropertyChanged += new PropertyChangedEventHandler(Model_PropertyChanged);

            // Delegate that ExecuteMyAsynModel starts with BeginInvoke; it has to exist before any
            // unit number changes.
            _myAsyncModelPropertyChanged = new MyModelPropertyChangedDelegate(CheckResultCar);
        }

        /// <summary>
        /// Returns the first Stealing with the same serie and number and no return date, and puts a
        /// question for the user in message. It returns null with a null message when the serie is
        /// blank, the number is missing or 0, or nothing matches. A failing query also returns
        /// null, but with an error text in message.
        /// </summary>
        public object CheckPSM(string psmSerie, int? psmNumber, out string message)
        {
            if (!string.IsNullOrWhiteSpace(psmSerie) && psmNumber.HasValue && psmNumber != 0)
            {
                try
                {
                    using (UnitOfWork unitOfWork = new UnitOfWork(false))
                    {

                        Stealing s = unitOfWork.DbSet<Stealing>().FirstOrDefault(x => x.PsmSerie == psmSerie && x.PsmNumber == psmNumber && x.DateReturn == null);
                        if (s != null)
                        {
                            // Placeholder {2} is a line break, which puts the owner and the plate
                            // on separate lines.
                            message = string.Format("В угоне обнаружена машина с совпадающим ПСМ: {0} {1}{2}Владелец {3}{2}г/н {4}, марка {5}.{2}Открыть?", psmSerie, psmNumber,Environment.NewLine, s.OwnerName, s.GrzNumber, s.Mark);
                            return s;
                        }
                    }
                    
                }
                catch (Exception ex)
                {
                    message = string.Format("Произошла ошибка при проверке ПСМ. {0}", ExceptionHelper.GetFullMessage(ex));
                    return null;
                }
            }
            message = null;
            return null;

        }

        /// <summary>
        /// Runs on a pool thread through BeginInvoke. It sends the four current unit numbers to
        /// CheckNumbers for the property that changed; a returned CarView or Stealing is a match,
        /// and message then holds the question to ask.
        /// </summary>
        private void CheckResultCar(PropertyChangedEventArgs e)
        {
            string workNumber = GetPropertyName<TransitIssuance>(x => x.WorkNumber);
            string transmissionNumber = GetPropertyName<TransitIssuance>(x => x.TransmissionNumber);
            string engine = GetPropertyName<TransitIssuance>(x => x.EngineNumber);
            string mainAxleN = GetPropertyName<TransitIssuance>(x => x.MainAxleNumber);

            CarOperation coOper = new CarOperation() 
            { 
                WorkNumber = Model.WorkNumber, 
                TransmissionNumber = Model.TransmissionNumber, 
                EngineNumber = Model.EngineNumber, 
                MainAxleNumber = Model.MainAxleNumber
            };

            string message;

            object c = GetDAO<CarOperationDAO>().CheckNumbers(coOper, e.PropertyName, out message, false);

            if ( c != null && _view != null)
            {
                // No is the default, so nothing opens unless the user answers Yes.
                MessageBoxResult mbResult = MessageBoxResult.No;

                // Send blocks this pool thread until the dialog closes on the UI thread, so
                // mbResult is already set when it is read below.
                uiContext.Send(
                   state => mbResult = _view.ShowMessage(message, MessageBoxButton.YesNo, MessageBoxImage.Warning)
                   , null
                );

                if (mbResult == MessageBoxResult.Yes)
                {
                    if (c is CarView)
                    {
                        if (_view != null)
                        {
                            uiContext.Send(state => _view.CarInfoForm.Execute(ExecuteType.ReadOnly, c as CarView, null), null);
                        }
                    }
                    else if (c is Stealing)
                    {
                        if (_view != null)
                        {
                            uiContext.Send(state => _view.StealingEditForm.Execute(ExecuteType.ReadOnly, c as Stealing, null), null);
                        }
                    }
                    else
                    {
                        // Any other match type throws here, and EndInvoke in the callback rethrows
                        // it.
                        throw new NotSupportedException(string.Format("Неподдерживаемый тип элемента при проверке номеров: {0}", c.GetType().Name));
                    }

                }
            }
                
            // Only a Stealing match with CheckTransit on clears the edited property, whatever the
            // user answered. The property is found by reflection from e.PropertyName, so the name
            // must belong to a settable property of the model.
            if (c != null && Model != null && Options.CheckTransit && c is Stealing)
            {
                this.Model.GetType().GetProperty(e.PropertyName).SetValue(this.Model, null, null);
            }

        }

        /// <summary>
        /// Runs on the thread that changed the model. PSM serie or number edits are checked here at
        /// once; unit number edits are handed to the asynchronous check.
        /// </summary>
        private void Model_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == GetPropertyName<TransitIssuance>(x => x.PsmSerie) ||
                e.PropertyName == GetPropertyName<TransitIssuance, int?>(x => x.PsmNumber))
            {
                if (Model.PsmSerie != null && Model.PsmSerie != null)
                {
                    string message = "";
                    // CheckPSM itself skips a blank serie or a missing or zero number.
                    object idPsm = CheckPSM(Model.PsmSerie, Model.PsmNumber, out message);
                    // With CheckTransit on, a stolen match clears both PSM fields before asking
                    // whether to open the record; with it off, the match is ignored.
                    if (idPsm != null && Options.CheckTransit)
                    {
                        Model.PsmSerie = null;
                        Model.PsmNumber = null;
                        if (_view.ShowMessage(message, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                        {
                            _view.StealingEditForm.Execute(ExecuteType.ReadOnly, idPsm as Stealing, null);
                        }
                    }
                    // A false result from CheckSpecialDocument for the PSM clears both fields only
                    // when CheckTransit is on.
                    if (!CheckSpecialDocument(PlatformSpecialDocumentTypeConsts.Psm, Model.PsmSerie, Model.PsmNumber))
                    {
                        if (Options.CheckTransit) 
                        {
                            Model.PsmSerie = null;
                            Model.PsmNumber = null; 
                        }
                    }
                }
            }
            if (
                    e.PropertyName == GetPropertyName<TransitIssuance>(x => x.WorkNumber) ||
                    e.PropertyName == GetPropertyName<TransitIssuance>(x => x.TransmissionNumber) ||
                    e.PropertyName == GetPropertyName<TransitIssuance>(x => x.EngineNumber) ||
                    e.PropertyName == GetPropertyName<TransitIssuance>(x => x.MainAxleNumber)
                )
            {
                if (!flagExecuteMyAsynModel)
                {
                    flagExecuteMyAsynModel = true;
                }
                // Each matching change starts its own asynchronous check without waiting for
                // earlier ones.
                ExecuteMyAsynModel(e);
            }
        }

        #endregion

        /// <summary>
        /// Created in the constructor for the transit document type; Create and Update both mark it
        /// as having a special document.
        /// </summary>
        public SpecialDocumentViewModel TransitSpecialDocument
        {
            get;
            private set;
        }

        /// <summary>
        /// Calls GetAll on the make DAO on every read.
        /// </summary>
        public List<Mark> MarkList { get { return GetDAO<MarkDAO>().GetAll(); } }

        /// <summary>
        /// Queries again and sorts by name on every read.
        /// </summary>
        public List<OwnershipDocumentType> OwnershipDocumentTypeList
        {
            get
            {
                return GetDAO<OwnershipDocumentTypeDAO>().GetAll().OrderBy(x => x.Name).ToList();
            }
        }

        /// <summary>
        /// Factory links of the current make, refreshed by FillCollections(Mark); the Mark setter
        /// takes its default from here.
        /// </summary>
        public RangeListCollectionView MarkOriginFactoryCollection { get; private set; }
        /// <summary>
        /// Certificates of the selected factory link, refreshed by
        /// FillCollections(MarkOriginFactory).
        /// </summary>
        public RangeListCollectionView MarkOriginFactoryCertificateCollection { get; private set; }

        /// <summary>
        /// Checks the make first, then the factory, and stops with a warning at the first one
        /// missing; base validation runs only if both are set.
        /// </summary>
        protected override bool IsValidate()
        {
            if (Mark == null)
            {
                _view.ShowMessage("Не выбрана марка!", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            if (Model.MarkOriginFactory == null)
            {
                _view.ShowMessage("Не выбран завод-изготовитель!", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return base.IsValidate();
        }

        /// <summary>
        /// Loads the certificates for the given link, which may be null, into the certificate
        /// collection.
        /// </summary>
        private void FillCollections(MarkOriginFactory markOriginFactory)
        {
            CollectionHelper.Refresh(MarkOriginFactoryCertificateCollection,
                GetDAO<MarkOriginFactoryCertificateDAO>().Get(markOriginFactory));
        }

        /// <summary>
        /// A null make leaves the factory list unchanged. Otherwise the make's links are loaded
        /// and, unless the reference is centralized, each loaded factory and make gets the current
        /// inspectorate id before being listed.
        /// </summary>
        private void FillCollections(Mark mark)
        {
            if (mark != null)
            {
                MarkOriginFactory mof = null;

                List<MarkOriginFactory> ss = GetDAO<MarkOriginFactoryDAO>().Get(mark);

                foreach (MarkOriginFactory s in ss)
                {
                    if (s.Mark != null && !Options.CentralizedMarkReference)
                    {
                        s.OriginFactory.Inspectorate_Id = Platform.DAL.Common.Current.Inspectorate.Id;
                        s.Mark.Inspectorate_Id = Platform.DAL.Common.Current.Inspectorate.Id;
                    }
                }


                // The remembered link is added only when its Mark equals mark by == and its id is
                // not already listed. Only in that case is the list sorted by factory name;
                // otherwise it keeps the DAO's order.
                if (_markOriginFactory != null && _markOriginFactory.Mark == mark)
                {
                    mof = GetDAO<MarkOriginFactoryDAO>().GetById(_markOriginFactory.Id);
                    if (ss.FirstOrDefault(x => x.Id == mof.Id) == null)
                    {
                        ss.Add(mof);
                    }
                    ss = ss.OrderBy(x => (x.OriginFactory.Name)).ToList();
                }

                CollectionHelper.Refresh(MarkOriginFactoryCollection, ss, null);
            }
        }

        /// <summary>
        /// Make set directly; the Mark getter prefers the make of the model's factory link over
        /// this field.
        /// </summary>
        private Mark _mark;

        /// <summary>
        /// Reading returns the make of the model's factory link when one is set, and _mark
        /// otherwise. Setting reloads factories, preselects one, and for a non-null make sets
        /// Model.Name from it.
        /// </summary>
        public Mark Mark
        {
            get
            {
                if (Model.MarkOriginFactory != null)
                {
                    return Model.MarkOriginFactory.Mark;
                }
                return _mark;
            }
            set
            {
                _mark = value;
                FillCollections(value);
                // Links with IsDefault true come first, then the order is by factory name; for
                // example, a non-default "A" and a default "B" select "B". An empty list gives
                // null.
                MarkOriginFactory = MarkOriginFactoryCollection.SourceCollection.Cast<MarkOriginFactory>()
                        .OrderByDescending(x => x.IsDefault).ThenBy(x => (x.OriginFactory.Name)).FirstOrDefault();
                if (value != null)
                {
                    Model.Name = GetDAO<MarkDAO>().GetNameByMark(value.Id);
                }
                OnPropertyChanged(() => Mark);
            }
        }

        /// <summary>
        /// Setting reloads certificates for the link, stores a copy loaded by id on the model (null
        /// stays null), and signals Mark as well, because Mark reads through this link.
        /// </summary>
        public MarkOriginFactory MarkOriginFactory
        {
            get
            {
                return Model.MarkOriginFactory;
            }

            set
            {
                FillCollections(value);
                Model.MarkOriginFactory = value != null ? GetDAO<MarkOriginFactoryDAO>().GetById(value.Id) : value;
                OnPropertyChanged(() => MarkOriginFactory);
                OnPropertyChanged(() => Mark);
            }
        }

        /// <summary>
        /// Builds the print data. The model must have Person_Id and a factory link, and the
        /// inspector and inspectorate come from the current session.
        /// </summary>
        private TransitIssuanceView GetView()
        {
            TransitIssuanceView view = new TransitIssuanceView();

            Person person = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);

            // For example, name "X" and make "Y" give "X Y".
            view.Mark = string.Format("{0} {1}", Model.Name, Model.MarkOriginFactory.Mark.Name);
            view.WorkNumber = Model.WorkNumber;
            view.EngineNumber = Model.EngineNumber;
            view.TransmissionNumber = Model.TransmissionNumber;
            view.MainAxleNumber = Model.MainAxleNumber;
            view.IssueYear = Model.IssueYear;
            view.Color = Model.Color;
            view.OriginalFactory = Model.MarkOriginFactory.OriginFactory.Name;
            view.PsmSerie = Model.PsmSerie;
            view.PsmNumber = Model.PsmNumber;
            view.PsmIssuedDate = Model.PsmIssuedDate;
            view.PersonName = person.Fullname;
            view.Address = person.FullAddress;
            view.OwnershipDocument = Model.OwnershipDocument;
            view.OwnershipDocumentSerie = Model.OwnershipDocumentSerie;
            view.OwnershipDocumentNumber = Model.OwnershipDocumentNumber;
            view.OwnershipDocumentIssueDate = Model.OwnershipDocumentIssueDate;
            view.OwnershipDocumentIssued = Model.OwnershipDocumentIssued;
            view.Destination = Model.Destination;

            view.Inspectorate_Id = IS.DaldeNia.Platform.DAL.Common.Current.Inspectorate.Id;
            view.EndDate = Model.EndDate;
            view.OperationDate = Model.OperationDate;
            view.InspectorName = Platform.DAL.Common.Current.Inspector.InitialsName;
            view.InspectorateName = Platform.DAL.Common.Current.Inspectorate.LongPrintName;

            return view;
        }

        /// <summary>
        /// Prints with the client's RemoveCommas and TemplatesType options.
        /// </summary>
        public void PrintTransit()
        {
            RegistrationBlankManager.PrintTransit(GetView(), ClientOptionManager.RemoveCommas,ClientOptionManager.TemplatesType);
        }

        /// <summary>
        /// Returns a new RelayCommand on every read.
        /// </summary>
        public ICommand SelectFactoryCommand
        {
            get { return new RelayCommand(SelectFactory); }
        }
        public void SelectFactory()
        {
            // After a factory is picked, links it to the current make if needed, reloads the list,
            // and selects it. This changes nothing while no make is chosen. The UnitOfWork here is
            // saved explicitly.
            _view.SelectFactory.Execute(DataFormExecuteType.Select, new AfterExecuteAction<OriginFactory>(item =>
                                                                                                      {
                                                                                                          long _originfactoryId = item.Id;

                                                                                                          using (UnitOfWork unitOfWork = new UnitOfWork(false))
                                                                                                          {
                                                                                                              // This compares OriginFactory_Id over the listed
                                                                                                              // links, so a factory already listed for the make
                                                                                                              // saves nothing.
                                                                                                              if (Mark != null && item != null && MarkOriginFactoryCollection.Cast<MarkOriginFactory>().All(x => x.OriginFactory_Id != item.Id))
                                                                                                              {
                                                                                                                  Mark mark = new MarkDAO(unitOfWork).GetById(Mark.Id);
                                                                                                                  MarkOriginFactory mof1 = new MarkOriginFactory(false, item.Id, mark.Id, new OriginFactoryDAO(unitOfWork).GetById(item.Id), mark);

                                                                                                                  new MarkOriginFactoryDAO(unitOfWork).AddOriginFactoryToMark(mark, mof1);

                                                                                                                  unitOfWork.SaveChanges();

                                                                                                              }
                                                                                                          }
                                                                                                              
                                                                                                          FillCollections(Mark);

                                                                                                          // If no listed link has the picked id, the current
                                                                                                          // selection stays.
                                                                                                          foreach (MarkOriginFactory mof in MarkOriginFactoryCollection)
                                                                                                          {
                                                                                                              if (mof.OriginFactory.Id == _originfactoryId)
                                                                                                              {
                                                                                                                  MarkOriginFactory = mof;
                                                                                                              }
                                                                                                          }
                                                                                                      }));
        }
        /// <summary>
        /// True once the model has a statement id, which Create sets from the third property.
        /// </summary>
        public bool HasEPGUStatement
        {
            get { return Model.EPGUStatement_Id != null; }
        }
        /// <summary>
        /// Opens the statement read-only after reloading it by its PGU id; without an id it does
        /// nothing.
        /// </summary>
        public void OpenStatement()
        {
            if (Model.EPGUStatement_Id != null)
            {
                _view.EPGUCarRegistrationStatementEditForm.Execute(ExecuteType.ReadOnly, GetDAO<EPGUCarRegistrationStatementDAO>().GetByPguId(Model.EPGUStatement_Id), null);
            }
        }

        /// <summary>
        /// Uppercases statement values and keeps null as null.
        /// </summary>
        private string UpRegister(string lowRegisterString)
        {
            if (lowRegisterString == null)
            {
                return null;
            }
            return lowRegisterString.ToUpper();
        }
        public delegate void MyModelPropertyChangedDelegate(PropertyChangedEventArgs e);
        private MyModelPropertyChangedDelegate _myAsyncModelPropertyChanged;
        private bool flagExecuteMyAsynModel = false;

        /// <summary>
        /// Starts CheckResultCar asynchronously with a completion callback, and the caller does not
        /// wait for it.
        /// </summary>
        private void ExecuteMyAsynModel(PropertyChangedEventArgs e)
        {
            _myAsyncModelPropertyChanged.BeginInvoke(e, new AsyncCallback(CallbackMyAsyncModelPropertyChanged), null);
        }
        /// <summary>
        /// EndInvoke rethrows any exception from the check, including the NotSupportedException for
        /// an unknown match type. It is shown to the user here, and a failed check never crashes
        /// the pool thread.
        /// </summary>
        private void CallbackMyAsyncModelPropertyChanged(IAsyncResult result)
        {
            try
            {
                _myAsyncModelPropertyChanged.EndInvoke(result);
                flagExecuteMyAsynModel = true;
            }
            catch (Exception ex)
            {
                ShowCheckFailure(uiContext, ex);
            }
        }
    }
}
