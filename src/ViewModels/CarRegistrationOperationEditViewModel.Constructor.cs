/*
 * Builds the edit view model for a vehicle registration operation and fills the model according to
 * the execute type. A Request copies fields from a stored EPGU statement named by properties[2].
 * New prefills defaults and the empowered representative from the person record. Reregistration
 * copies a previous operation and then checks its aggregate numbers against stealing and
 * restriction records. Other types load an existing operation. Common steps then gather images,
 * subscribe change handlers, set the GRZ and utilization tax flags, and read print and electronic
 * passport options from region settings, with the loading form shown throughout.
 */
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Attraction;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.EPGU.ViewModels;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Transactions;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
/// <summary>
///     Модель представления "Регистрация транспортного средства"
/// </summary>
public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
{
    #region Конструкторы

    /// <summary>
    ///     Инициализирует новый экземпляр класса <see cref="CarRegistrationOperationEditViewModel"/>.
    /// </summary>
    /// <param name="executeType">Режим выполнения операции</param>
    /// <param name="item">Экземпляр <see cref="CarOperation"/>, для которого создается модель представления.</param>
    /// <param name="properties">Список параметров для доступа из базы</param>
    /// <param name="view">Представление</param>
    public CarRegistrationOperationEditViewModel(ExecuteType executeType, CarOperation item, object[] properties, ICarRegistrationOperationEditView view)
        : base(executeType, item, view)
    {
        // Captures the synchronization context of the constructing thread; it is null if that
        // thread has none.
        uiContext = SynchronizationContext.Current;
        // rgx is built from Car.GrzMask, the same mask used further down to flag non-standard GRZ
        // values in Edit and View.
        rgx = new System.Text.RegularExpressions.Regex(Car.GrzMask);
        // The loading form stays visible through the whole setup and is hidden only after the
        // print options and engine types are read; progress texts are written to it in between.
        _view.VisibleLoadForm(true);
        this.executeType = executeType;

        // В зависимости от настроек создаем модели для работы с копиями СТС/ПТС
        ImageControlModel = ClientOptionManager.UsePhotocopy ? new ImageControlViewModel("CarOperation", Model.Id, IsReadOnly) : new ImageControlViewModel(true);
        // With photocopies enabled, leasing and OSAGO images are keyed by the car's leasing and
        // main OSAGO ids, falling back to 0 when the car or that record is absent; otherwise each
        // image model is built with the single true argument.
        ImageControlModelLeasing = ClientOptionManager.UsePhotocopy ? new ImageControlViewModel("Leasing", Model.Car != null && Model.Car.Leasing != null ? Model.Car.Leasing.Id : 0, IsReadOnly) : new ImageControlViewModel(true);
        ImageControlModelOsago = ClientOptionManager.UsePhotocopy ? new ImageControlViewModel("Osago", Model.Car != null && Model.Car.MainOsago != null ? Model.Car.MainOsago.Id : 0, IsReadOnly) : new ImageControlViewModel(true);

        // Options 258, 94 and 91 are read with no null check, so each must exist or the
        // constructor throws here. _convertEnginePower is true when option 258 holds "0",
        // IsRequiredPSM when option 94 holds "1", and SvrIssueNotRequired when option 91 holds
        // anything but "1".
        RegionOptionDAO regionOptionDAO = GetDAO<RegionOptionDAO>();
        _convertEnginePower = regionOptionDAO.Get(258).ValueData.Equals("0");
        IsRequiredPSM = regionOptionDAO.Get(94).ValueData.Equals("1");
        SvrIssueNotRequired = !regionOptionDAO.Get(91).ValueData.Equals("1");
        // Initialized stays false during prefill; within this constructor only the Request, New
        // and Reregistration branches set it back to true.
        Initialized = false;

        // Defaults to true; nothing in this constructor sets it otherwise.
        IsNotTrailer = true;

        // The four special documents differ only in their type constant and third argument; SVR
        // passes SvrIssueNotRequired there, so region option 91 decides it.
        PsmSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Psm, null, true, true, false);
        SvrSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Svr, null, SvrIssueNotRequired, true, false);
        GrzSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Grz, null, false, true, false);
        LaminatingBagSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.LaminatingBag, null, true, true, false);
        // PsmPaidActionChanged runs on each later PSM paid action change and is also called
        // directly in the Request, New and Reregistration branches once the SVR, GRZ and
        // laminating bag flags are set.
        PsmSpecialDocument.PaidActionChanged += PsmPaidActionChanged;

        // The collections wrap the model's own document sets; the document type and aggregate type
        // lists given to them are sorted by Name, while the plain lists assigned below keep the
        // DAO order.
        AggregateDocumentCollection = new DocumentObservableCollection<AggregateDocument>(Model.AggregateDocument, GetDAO<AggregateDocumentDAO>(),
            GetDAO<AggregateDocumentTypeDAO>().GetAll().OrderBy(x => x.Name).ToList(),
            GetDAO<AggregateTypeDAO>().GetAll().OrderBy(x => x.Name).ToList(), IsReadOnly);
        SubmittedDocumentCollection = new DocumentObservableCollection<SubmittedDocument>(Model.SubmittedDocument,
            GetDAO<SubmittedDocumentDAO>(), GetDAO<SubmittedDocumentTypeDAO>().GetAll().OrderBy(x => x.Name).ToList(), IsReadOnly);

        MarkGroupCollection = new RangeListCollectionView(MarkGroupDAO.GetMarkGroupShortList());
        OwnershipDocumentTypeList = GetDAO<OwnershipDocumentTypeDAO>().GetAll();
        AggregateDocumentTypeList = GetDAO<AggregateDocumentTypeDAO>().GetAll();
        AggregateTypeList = GetDAO<AggregateTypeDAO>().GetAll();
        SubmittedDocumentTypeList = GetDAO<SubmittedDocumentTypeDAO>().GetAll();

        // _isFound starts false and is raised to true only for the moment a Reregistration field
        // is being cleared below.
        _isFound = false;

        // A Request builds a new car for the person in properties[1] and, when properties[2] holds
        // a statement id, copies that statement's data. Because the New test below is a separate
        // if, a Request then also reaches the final else branch that loads existing operation
        // data.
        if (executeType == ExecuteType.Request)
        {
            Model.Car = new Car();
            // properties must hold three items: a boxed long operation type id, a PersonView, and
            // a statement id string or null; index 0 is unboxed straight to long, so any other
            // boxed numeric type throws.
            Trace.Assert(properties.Length == 3 && properties[1] is PersonView, "Передан неверный набор параметров.");
            Model.OperationType_Id = (long)properties[0];
            Model.Person_Id = ((PersonView)properties[1]).Id;
            Model.Car.Number = 0L;

            OwnershipDocumentCollection = new DocumentObservableCollection<OwnershipDocument>(Model.Car.OwnershipDocument,
                GetDAO<OwnershipDocumentDAO>(), GetDAO<OwnershipDocumentTypeDAO>().GetAll(), IsReadOnly);

            SvrSpecialDocument.HasSpecialDocument = true;
            GrzSpecialDocument.HasSpecialDocument = true;
            LaminatingBagSpecialDocument.HasSpecialDocument = ClientOptionManager.IsIssueLamBag;
            // Called directly so the cost is computed once the SVR, GRZ and laminating bag flags
            // hold their new values.
            PsmPaidActionChanged();

            // Инициализация полей
            if (properties.Length == 3 && properties[2] != null)
            {
                // The statement is used at once without a null test, so an id with no stored
                // statement makes the constructor throw.
                EPGUCarRegistrationStatement epguCarRegistrationStatement = GetDAO<EPGUCarRegistrationStatementDAO>().GetByPguId((string)properties[2]);
                Model.EPGUStatement_Id = epguCarRegistrationStatement.PguId;

                Mark mark;
                OriginFactory originFactory;
                // With region option 12 set to "1", mark and origin factory are looked up with
                // inspectorate code 0; otherwise the mark must be active for the current
                // inspectorate and the factory is matched to that inspectorate too.
                if (regionOptionDAO.Get(12).ValueData == "1")
                {
                    mark = GetDAO<MarkDAO>().GetMarkByNameAndInspectorateCode(epguCarRegistrationStatement.Mark, 0);
                    originFactory = GetDAO<OriginFactoryDAO>().GetMarkByNameAndInspectorateCode(epguCarRegistrationStatement.OriginFactory, 0);
                }
                else
                {
                    mark = GetDAO<MarkDAO>().GetActiveMarkByNameAndInspectorate(epguCarRegistrationStatement.Mark, Current.Inspectorate_Id);
                    originFactory = GetDAO<OriginFactoryDAO>().GetMarkByNameAndInspectorate(epguCarRegistrationStatement.OriginFactory, Current.Inspectorate_Id);
                }

                // An unknown mark name leaves the car's mark unset and its collections unfilled.
                if (mark != null)
                {
                    Model.Car.Mark = mark;
                    FillCollections(Model.Car.Mark);
                }

                int n;
                // A non-numeric year such as "abc" leaves IssueYear at its prior value.
                if (int.TryParse(epguCarRegistrationStatement.IssueYear, out n))
                {
                    Model.Car.IssueYear = n;
                }
                Model.Car.VIN = epguCarRegistrationStatement.VIN;

                // When the statement's origin factory is known, the mark must be linked to it so
                // that the factory can be picked from MarkOriginFactoryCollection.
                if (originFactory != null)
                {
                    long originFactoryId = originFactory.Id;
                    MarkOriginFactory markOriginFactory = null;

                    // A separate unit of work is opened; its changes are committed only by
                    // SaveChanges inside the linking branch.
                    using (UnitOfWork context = new UnitOfWork(false))
                    {
                        // A link is created only when Mark exists and has no MarkOriginFactory for
                        // this factory id; if a link already exists, markOriginFactory stays null
                        // and only the selection below runs.
                        if (Mark != null && originFactory != null && Mark.MarkOriginFactory.FirstOrDefault(x => x.OriginFactory.Id == originFactory.Id) == null)
                        {
                            // The mark, and the factory with its certificates, are reloaded in
                            // this context so the new link and certificate rows attach to entities
                            // it tracks.
                            mark = new MarkDAO(context).GetById(Mark.Id);
                            OriginFactory originFactoryWhithCertificate = new OriginFactoryDAO(context).GetWithCertificate(originFactory.Id);

                            MarkOriginFactory markOriginFactoryNew = new MarkOriginFactory(false, originFactoryWhithCertificate.Id, mark.Id, originFactoryWhithCertificate, mark);

                            markOriginFactory = new MarkOriginFactoryDAO(context).AddOriginFactoryToMark(mark, markOriginFactoryNew);

                            // Each certificate of the factory becomes a
                            // MarkOriginFactoryCertificate of the new link, and the collection is
                            // created on first use if the link came back without one. Example: a
                            // factory with two certificates yields a link with two rows, saved
                            // together.
                            foreach (Certificate certificate in originFactoryWhithCertificate.Certificate)
                            {
                                MarkOriginFactoryCertificate markOriginFactoryCertificate = new MarkOriginFactoryCertificate(certificate.Id, markOriginFactory.Id, markOriginFactory, certificate);
                                if (markOriginFactory.MarkOriginFactoryCertificate == null)
                                    markOriginFactory.MarkOriginFactoryCertificate = new Collection<MarkOriginFactoryCertificate>();

                                markOriginFactory.MarkOriginFactoryCertificate.Add(markOriginFactoryCertificate);
                            }

                            context.SaveChanges();
                        }
                    }

                    // Collections are refilled from the mark first, then, if a link was just
                    // added, from the freshly loaded link so that the collection includes it.
                    FillCollections(Mark);
                    if (markOriginFactory != null)
                    {
                        FillCollections(GetDAO<MarkOriginFactoryDAO>().GetById(markOriginFactory.Id));
                    }
                    // There is no break, so if several items match the factory id the last one
                    // becomes MarkOriginFactory.
                    foreach (MarkOriginFactory markOriginFactoryItem in MarkOriginFactoryCollection)
                    {
                        if (markOriginFactoryItem.OriginFactory.Id == originFactoryId)
                        {
                            MarkOriginFactory = markOriginFactoryItem;
                        }
                    }
                    // The certificate is cleared after the link is selected, so the car starts
                    // with no certificate.
                    Model.Car.MarkOriginFactoryCertificate = null;
                }
                // Text fields from the statement pass through UpRegister before storing; numbers
                // are parsed and dates copied as they are.
                Model.WorkNumber = UpRegister(epguCarRegistrationStatement.WorkNumber);
                Model.EngineNumber = UpRegister(epguCarRegistrationStatement.EngineNumber);
                Model.MainAxleNumber = UpRegister(epguCarRegistrationStatement.MainAxleNumber);
                Model.OtherAxleNumbers = UpRegister(epguCarRegistrationStatement.OtherAxleNumbers);
                Model.TransmissionNumber = UpRegister(epguCarRegistrationStatement.TransmissionNumber);
                Model.Color = UpRegister(epguCarRegistrationStatement.Color);
                Model.Car.DiscardPsmSerie = UpRegister(epguCarRegistrationStatement.PsmSerie);
                int result;
                // PSM and SVR numbers are set only when the text parses as int; result is reused
                // for both, and a failed parse leaves the model's existing number untouched.
                if (int.TryParse(epguCarRegistrationStatement.PsmNumber, out result))
                {
                    Model.Car.DiscardPsmNumber = result;
                }
                Model.Car.DiscardPsmIssueDate = epguCarRegistrationStatement.PsmIssueDate;
                Model.Car.DiscardPsmIssued = UpRegister(epguCarRegistrationStatement.PsmIssued);
                Model.Car.DiscardSvrSerie = UpRegister(epguCarRegistrationStatement.SvrSerie);
                if (int.TryParse(epguCarRegistrationStatement.SvrNumber, out result))
                {
                    Model.Car.DiscardSvrNumber = result;
                }
                Model.Car.DiscardSvrIssueDate = epguCarRegistrationStatement.SvrIssueDate;
                Model.Car.DiscardSvrIssued = UpRegister(epguCarRegistrationStatement.SvrIssued);
                Model.Car.Name = UpRegister(epguCarRegistrationStatement.CarName);
                // Engine model and power are assigned through the view model's properties rather
                // than straight to Model, so whatever their setters do applies.
                EngineModelName = UpRegister(epguCarRegistrationStatement.EngineModelName);
                EnginePowerKW = epguCarRegistrationStatement.EnginePowerKW;
                EnginePowerLS = epguCarRegistrationStatement.EnginePowerLS;
                Model.EngineVolume = epguCarRegistrationStatement.EngineVolume;
                // Category is reloaded by id in its own unit of work rather than taken from the
                // statement object.
                if (epguCarRegistrationStatement.Category != null)
                {
                    using (UnitOfWork context = new UnitOfWork(false))
                    {
                        Model.Category = new CategoryDAO(context).GetById(epguCarRegistrationStatement.Category.Id);
                    }
                }

                // Any one non-null leasing field turns leasing on. Ownership documents from the
                // statement are imported only when there is no leasing data at all.
                if (epguCarRegistrationStatement.LeasingNumber != null || epguCarRegistrationStatement.LeasingCompany != null ||
                    epguCarRegistrationStatement.LeasingBeginDate != null || epguCarRegistrationStatement.LeasingEndDate != null ||
                    epguCarRegistrationStatement.LeasingRegion != null)
                {
                    HasLeasing = true;
                    // Model.Car.Leasing is written right after HasLeasing is set, so it must not
                    // be null at this point.
                    Model.Car.Leasing.ContractNumber = UpRegister(epguCarRegistrationStatement.LeasingNumber);
                    Model.Car.Leasing.StartDate = epguCarRegistrationStatement.LeasingBeginDate;
                    Model.Car.Leasing.EndDate = epguCarRegistrationStatement.LeasingEndDate;
                    LeasingCompany leasingCompany = GetDAO<LeasingCompanyDAO>().GetByName(epguCarRegistrationStatement.LeasingCompany);
                    if (leasingCompany != null)
                        Model.Car.Leasing.LeasingCompany_Id = leasingCompany.Id;
                }
                else
                {
                    if (epguCarRegistrationStatement.EPGUOwnershipDocument.Count > 0)
                    {
                        // Only the first imported document is marked main; with three documents
                        // the flags are true, false, false.
                        int i = 0;
                        foreach (EPGUOwnershipDocument document in epguCarRegistrationStatement.EPGUOwnershipDocument)
                        {
                            OwnershipDocumentCollection.Add(new OwnershipDocument()
                            {
                                Issued = document.Issued,
                                IssueDate = document.IssueDate,
                                Number = document.Number,
                                OwnershipDocumentTypeName = document.OwnershipDocumentType,
                                IsMain = i == 0
                            }, true);
                            i++;
                        }
                    }
                }

                // Aggregate documents keep their type name and AggregateType_Id as given in the
                // statement.
                if (epguCarRegistrationStatement.EPGUAggregateDocument.Count > 0)
                {
                    foreach (EPGUAggregateDocument document in epguCarRegistrationStatement.EPGUAggregateDocument)
                    {
                        GetDAO<AggregateDocumentTypeDAO>().GetByName(document.AggregateDocumentType);
                        AggregateDocumentCollection.Add(
                            new AggregateDocument
                            {
                                Issued = document.Issued,
                                IssueDate = document.IssueDate,
                                Number = document.Number,
                                AggregateDocumentTypeName = document.AggregateDocumentType,
                                AggregateType_Id = document.AggregateType_Id
                            }, true);
                    }
                }

                // Any non-null OSAGO field turns OSAGO on; the number is assigned only when
                // present, so a missing number keeps OsagoNumber's current value.
                if (epguCarRegistrationStatement.OsagoSerie != null || epguCarRegistrationStatement.OsagoNumber != null || epguCarRegistrationStatement.OsagoStartDate != null ||
                    epguCarRegistrationStatement.OsagoEndDate != null || epguCarRegistrationStatement.OsagoInsuranceCompany != null)
                {
                    HasOsago = true;
                    OsagoSerie = epguCarRegistrationStatement.OsagoSerie;
                    if (epguCarRegistrationStatement.OsagoNumber != null)
                        OsagoNumber = epguCarRegistrationStatement.OsagoNumber;
                    OsagoStartDate = epguCarRegistrationStatement.OsagoStartDate;
                    OsagoEndDate = epguCarRegistrationStatement.OsagoEndDate;
                    // The insurer is matched by name within the current inspectorate; no match
                    // leaves OsagoInsuranceCompany_Id unset.
                    InsuranceCompany insuranceCompany = GetDAO<InsuranceCompanyDAO>().GetByName(epguCarRegistrationStatement.OsagoInsuranceCompany, Current.Inspectorate_Id);
                    if (insuranceCompany != null)
                    {
                        OsagoInsuranceCompany_Id = insuranceCompany.Id;
                    }
                }
            }

            // One engine is assumed for every request.
            Model.EngineCount = 1;

            // проверка есть ли заявление в ЕПГУ подтянуть в операцию
            CheckCreateFromEPGU(Model);
            // Initialized becomes true only after the EPGU check, so all prefill above runs in the
            // uninitialized state.
            Initialized = true;
        }

        // New needs the same three-item properties array as Request, but its third item is not
        // read here.
        if (executeType == ExecuteType.New)
        {
            Model.Car = new Car();
            Trace.Assert(properties.Length == 3 && properties[1] is PersonView, "Передан неверный набор параметров.");
            Model.OperationType_Id = (long)properties[0];
            Model.Person_Id = ((PersonView)properties[1]).Id;
            Model.Car.Number = 0L;

            OwnershipDocumentCollection = new DocumentObservableCollection<OwnershipDocument>(Model.Car.OwnershipDocument,
                GetDAO<OwnershipDocumentDAO>(), GetDAO<OwnershipDocumentTypeDAO>().GetAll(), IsReadOnly);

            // A new operation starts with one main ownership document of the sale contract type,
            // with the other fields left empty.
            OwnershipDocumentCollection.Add(new OwnershipDocument()
            {
                OwnershipDocumentTypeName = "ДОГОВОР КУПЛИ-ПРОДАЖИ",
                IsMain = true
            }, true);

            _view.SetLoadTexttWithNewLine("Загрузка бланков СВР.");
            SvrSpecialDocument.HasSpecialDocument = true;
            _view.SetLoadTexttWithNewLine("Загрузка бланков ГРЗ.");
            GrzSpecialDocument.HasSpecialDocument = true;
            LaminatingBagSpecialDocument.HasSpecialDocument = ClientOptionManager.IsIssueLamBag;

            _view.SetLoadTexttWithNewLine("Подсчет стоимости операции.");
            PsmPaidActionChanged();

            // Assigning the property to itself leaves its value unchanged but runs its setter once
            // more after the cost has been counted.
            Model.PaidAction = Model.PaidAction;

            // With this client option, the transmission number and both axle numbers get fixed
            // text instead of staying blank.
            if (ClientOptionManager.FillKppAndBridgeNotConsider)
            {
                Model.TransmissionNumber = "Не учитывается";
                Model.MainAxleNumber = "Не учитывается";
                Model.OtherAxleNumbers = "Не учитывается";
            }

            // The representative is copied from the physical or juridical person record depending
            // on PersonView.IsPhysical. The Person_Id cast needs a value, which the assignment
            // after the assert provides.
            if ((properties[1] as PersonView).IsPhysical)
            {
                PhysicalPerson person = GetDAO<PhysicalPersonDAO>().GetById((long)Model.Person_Id);

                Model.EmpoweredFirstname = person.EmpoweredFirstname;
                Model.EmpoweredSurname = person.EmpoweredSurname;
                Model.EmpoweredMiddlename = person.EmpoweredMiddlename;
                Model.EmpoweredIdentityDocumentType_Id = person.EmpoweredIdentityDocumentType_Id;
                Model.EmpoweredIdentityDocumentType = person.EmpoweredIdentityDocumentType;
                Model.EmpoweredIdentityDocumentNumber = person.EmpoweredIdentityDocumentNumber;
                Model.EmpoweredIdentityDocumentIssued = person.EmpoweredIdentityDocumentIssued;
                Model.EmpoweredIdentityDocumentIssueDate = person.EmpoweredIdentityDocumentIssueDate;

                // The authority text is built only when the power of attorney number or date
                // exists, and the issuer alone adds nothing. Example: number "15" and issuer "X"
                // with no date give "ДОВЕРЕННОСТЬ №15, ВЫДАВШАЯ ОРГАНИЗАЦИЯ: X"; with no number
                // and no date the result is empty.
                StringBuilder empoweredAuthority = new StringBuilder();
                if (!string.IsNullOrWhiteSpace(person.EmpoweredAuthorityDocumentNumber) || person.EmpoweredAuthorityDocumentIssueDate != null)
                {
                    empoweredAuthority.Append("ДОВЕРЕННОСТЬ");
                    if (!string.IsNullOrWhiteSpace(person.EmpoweredAuthorityDocumentNumber))
                        empoweredAuthority.AppendFormat(" №{0}", person.EmpoweredAuthorityDocumentNumber);
                    if (person.EmpoweredAuthorityDocumentIssueDate != null)
                        empoweredAuthority.AppendFormat(" от {0}", person.EmpoweredAuthorityDocumentIssueDate.Value.ToString("dd.MM.yyyy"));
                    if (!string.IsNullOrWhiteSpace(person.EmpoweredAuthorityDocumentIssued))
                        empoweredAuthority.AppendFormat(", ВЫДАВШАЯ ОРГАНИЗАЦИЯ: {0}", person.EmpoweredAuthorityDocumentIssued);
                }
                Model.EmpoweredAuthorityDocument = empoweredAuthority.ToString();
            }
            else
            {
                JuridicalPerson person = GetDAO<JuridicalPersonDAO>().GetById((long)Model.Person_Id);

                Model.EmpoweredFirstname = person.EmpoweredFirstname;
                Model.EmpoweredSurname = person.EmpoweredSurname;
                Model.EmpoweredMiddlename = person.EmpoweredMiddlename;
                Model.EmpoweredIdentityDocumentType_Id = person.EmpoweredIdentityDocumentType_Id;
                Model.EmpoweredIdentityDocumentType = person.EmpoweredIdentityDocumentType;
                Model.EmpoweredIdentityDocumentNumber = person.EmpoweredIdentityDocumentNumber;
                Model.EmpoweredIdentityDocumentIssued = person.EmpoweredIdentityDocumentIssued;
                Model.EmpoweredIdentityDocumentIssueDate = person.EmpoweredIdentityDocumentIssueDate;

                // For a juridical person each present part is appended with its own separator.
                // Example: type "ДОВЕРЕННОСТЬ" and number "7" with no dates give "ДОВЕРЕННОСТЬ №7
                // " with a trailing space.
                StringBuilder empoweredAuthority = new StringBuilder();
                if (!string.IsNullOrWhiteSpace(person.EmpoweredAuthorityDocumentType))
                    empoweredAuthority.AppendFormat("{0} ", person.EmpoweredAuthorityDocumentType);
                if (!string.IsNullOrWhiteSpace(person.EmpoweredAuthorityDocumentNumber))
                    empoweredAuthority.AppendFormat("№{0} ", person.EmpoweredAuthorityDocumentNumber);
                if (person.EmpoweredAuthorityDocumentBeginDate != null)
                    empoweredAuthority.AppendFormat("от {0}", person.EmpoweredAuthorityDocumentBeginDate.Value.ToString("dd.MM.yyyy"));
                if (person.EmpoweredAuthorityDocumentEndDate != null)
                    empoweredAuthority.AppendFormat(" до {0}", person.EmpoweredAuthorityDocumentEndDate.Value.ToString("dd.MM.yyyy"));
                Model.EmpoweredAuthorityDocument = empoweredAuthority.ToString();
            }

            Model.EngineCount = 1;
            Initialized = true;
        }
        else if (executeType == ExecuteType.Reregistration)
        {
            // Reregistration: a new Car marked as reregistration, prefilled from the car's
            // latest operation (its data as it stands).
            Model.Car = new Car();
            // The reregistration flag is set on the new car before prefill runs.
            Model.Car.IsReregistration = true;

            _view.SetLoadTexttWithNewLine("Предзаполнение полей.");
            // Prefill runs before the operation type, person and number are assigned, so those
            // three come from properties and not from the source operation.
            FillModelOnCarOperationIdMainThread(item.Id);

            Trace.Assert(properties.Length == 3 && properties[1] is PersonView, "Передан неверный набор параметров.");
            Model.OperationType_Id = (long)properties[0];
            Model.Person_Id = ((PersonView)properties[1]).Id;
            Model.Car.Number = 0L;

            // The view model's Mark and MarkOriginFactory are taken from the prefilled car.
            Mark = Model.Car.Mark;
            MarkOriginFactory = Model.Car.MarkOriginFactory;

            GetDAO<PersonDAO>().GetByIdWithoutItems((long)item.Person_Id);

            _view.SetLoadTexttWithNewLine("Загрузка бланков СВР.");
            SvrSpecialDocument.HasSpecialDocument = true;
            _view.SetLoadTexttWithNewLine("Загрузка бланков ГРЗ.");
            GrzSpecialDocument.HasSpecialDocument = true;
            LaminatingBagSpecialDocument.HasSpecialDocument = ClientOptionManager.IsIssueLamBag;

            PsmPaidActionChanged();
            // When IsLsDifferent is set, engine power conversion is switched off.
            if (Model.IsLsDifferent)
            {
                ConvertEnginePower = false;
            }

            // Initialized is set before the checks below, so any field they clear is cleared in
            // the initialized state.
            Initialized = true;

            string fieldName;
            bool isFaundStealing;
            // The VIN is cleared when the check returns a stealing record or a registration
            // restriction, CheckRegistrationOrChange is on, and Car.IsNotAggregateNumber returns
            // false for the VIN; a tooltip on the VIN field says why.
            object fieldMessage = CheckCar("VIN", out fieldName, out isFaundStealing);
            if (fieldMessage != null)
            {
                if (!Car.IsNotAggregateNumber(Model.Car.VIN) && fieldMessage is IS.DaldeNia.Core.Data.Stealing && Options.CheckRegistrationOrChange)
                {
                    _view.ShowAggregateToolTip(string.Format("Машина с VIN {0} числится в угоне", Model.Car.VIN), AggregateTypeConsts.VIN);
                    Model.Car.VIN = null;
                }

                if (!Car.IsNotAggregateNumber(Model.Car.VIN) && fieldMessage is CarConstraintRegister && Options.CheckRegistrationOrChange)
                {
                    _view.ShowAggregateToolTip(string.Format("На машину с VIN {0} наложено ограничение", Model.Car.VIN), AggregateTypeConsts.VIN);
                    Model.Car.VIN = null;
                }
            }

            // Each aggregate number is checked the same way. A stealing or restriction result with
            // CheckRegistrationOrChange on shows a tooltip for that aggregate and sets the
            // property to null by reflection.
            fieldMessage = CheckCarOperation("WorkNumber");
            if (fieldMessage != null)
            {
                if (Options.CheckRegistrationOrChange && fieldMessage is IS.DaldeNia.Core.Data.Stealing)
                {
                    _view.ShowAggregateToolTip(string.Format("Машина с заводским номером {0} числится в угоне", Model.WorkNumber.ToString()), AggregateTypeConsts.Work);
                    // _isFound is true only while the setter runs, so code that reads it at that
                    // moment can tell this clearing from a user edit.
                    _isFound = true;
                    Model.GetType().GetProperty("WorkNumber").SetValue(Model, null, null);
                    _isFound = false;
                }

                if (Options.CheckRegistrationOrChange && fieldMessage is CarConstraintRegister)
                {
                    _view.ShowAggregateToolTip(string.Format("На машину с заводским номером {0} наложено ограничение", Model.WorkNumber.ToString()), AggregateTypeConsts.Work);
                    _isFound = true;
                    Model.GetType().GetProperty("WorkNumber").SetValue(Model, null, null);
                    _isFound = false;
                }
            }

            fieldMessage = CheckCarOperation("EngineNumber");
            if (fieldMessage != null)
            {
                if (Options.CheckRegistrationOrChange && fieldMessage is IS.DaldeNia.Core.Data.Stealing)
                {
                    _view.ShowAggregateToolTip(string.Format("Машина с номером двигателя {0} числится в угоне", Model.EngineNumber), AggregateTypeConsts.Engine);
                    _isFound = true;
                    Model.GetType().GetProperty("EngineNumber").SetValue(Model, null, null);
                    _isFound = false;
                }

                if (Options.CheckRegistrationOrChange && fieldMessage is CarConstraintRegister)
                {
                    _view.ShowAggregateToolTip(string.Format("На машину с номером двигателя {0} наложено ограничение", Model.EngineNumber), AggregateTypeConsts.Engine);
                    _isFound = true;
                    Model.GetType().GetProperty("EngineNumber").SetValue(Model, null, null);
                    _isFound = false;
                }
            }

            fieldMessage = CheckCarOperation("TransmissionNumber");
            if (fieldMessage != null)
            {
                if (Options.CheckRegistrationOrChange && fieldMessage is IS.DaldeNia.Core.Data.Stealing)
                {
                    _view.ShowAggregateToolTip(string.Format("Машина с номером КПП {0} числится в угоне", Model.TransmissionNumber), AggregateTypeConsts.Transmission);
                    _isFound = true;
                    Model.GetType().GetProperty("TransmissionNumber").SetValue(Model, null, null);
                    _isFound = false;
                }

                if (Options.CheckRegistrationOrChange && fieldMessage is CarConstraintRegister)
                {
                    _view.ShowAggregateToolTip(string.Format("На машину с номером КПП {0} наложено ограничение", Model.TransmissionNumber), AggregateTypeConsts.Transmission);
                    _isFound = true;
                    Model.GetType().GetProperty("TransmissionNumber").SetValue(Model, null, null);
                    _isFound = false;
                }
            }

            fieldMessage = CheckCarOperation("MainAxleNumber");
            if (fieldMessage != null)
            {
                if (Options.CheckRegistrationOrChange && fieldMessage is IS.DaldeNia.Core.Data.Stealing)
                {
                    _view.ShowAggregateToolTip(string.Format("Машина с номером осн. моста {0} числится в угоне", Model.MainAxleNumber), AggregateTypeConsts.MainAxle);
                    _isFound = true;
                    Model.GetType().GetProperty("MainAxleNumber").SetValue(Model, null, null);
                    _isFound = false;
                }

                if (Options.CheckRegistrationOrChange && fieldMessage is CarConstraintRegister)
                {
                    _view.ShowAggregateToolTip(string.Format("На машину с номером осн. моста {0} наложено ограничение", Model.MainAxleNumber), AggregateTypeConsts.MainAxle);
                    _isFound = true;
                    Model.GetType().GetProperty("MainAxleNumber").SetValue(Model, null, null);
                    _isFound = false;
                }
            }

            fieldMessage = CheckCarOperation("OtherAxleNumbers");
            if (fieldMessage != null)
            {
                if (Options.CheckRegistrationOrChange && fieldMessage is IS.DaldeNia.Core.Data.Stealing)
                {
                    _view.ShowAggregateToolTip(string.Format("Машина с номером доп. моста {0} числится в угоне", Model.OtherAxleNumbers), AggregateTypeConsts.OtherAxles);
                    _isFound = true;
                    Model.GetType().GetProperty("OtherAxleNumbers").SetValue(Model, null, null);
                    _isFound = false;
                }

                if (Options.CheckRegistrationOrChange && fieldMessage is CarConstraintRegister)
                {
                    _view.ShowAggregateToolTip(string.Format("На машину с номером доп. моста {0} наложено ограничение", Model.OtherAxleNumbers), AggregateTypeConsts.OtherAxles);
                    _isFound = true;
                    Model.GetType().GetProperty("OtherAxleNumbers").SetValue(Model, null, null);
                    _isFound = false;
                }
            }

            // Values that survived the checks above are rechecked through CheckCarProperty as if
            // the property had just changed; an empty or cleared value is skipped.
            if (!string.IsNullOrEmpty(Model?.Car?.VIN))
            {
                CheckCarProperty(new PropertyChangedEventArgs(GetPropertyName(x => Model.Car.VIN)));
            }

            if (!string.IsNullOrEmpty(Model?.Car?.DiscardSvrSerie))
            {
                CheckCarProperty(new PropertyChangedEventArgs(GetPropertyName(x => Model.Car.DiscardSvrSerie)));
            }

            if (!string.IsNullOrEmpty(Model?.Car?.DiscardPsmSerie))
            {
                CheckCarProperty(new PropertyChangedEventArgs(GetPropertyName(x => Model.Car.DiscardPsmSerie)));
            }
        }
        else
        {
            // Edit, View and Request reach this branch. The backing fields are set first without
            // their setters, and the properties are assigned again further down.
            _markOriginFactory = Model.Car.MarkOriginFactory;
            _markOriginFactoryCertificate = Model.Car.MarkOriginFactoryCertificate;
            OwnershipDocumentCollection = new DocumentObservableCollection<OwnershipDocument>(Model.Car.OwnershipDocument,
                GetDAO<OwnershipDocumentDAO>(), GetDAO<OwnershipDocumentTypeDAO>().GetAll(), IsReadOnly);

            if (Model.Car.Mark != null && Model.Car.Mark.CarName != null)
            {
                // MarkGroup is the first item of MarkGroupCollection whose id equals the level-1
                // group of the mark's car name group; if nothing matches, it is null.
                MarkGroup = MarkGroupCollection.OfType<MarkGroup>().Where(x => x.Id == MarkGroupDAO.GetLevel1MarkGroup(Model.Car.Mark.CarName.MarkGroup_Id)).FirstOrDefault();
            }

            // The notification is raised whether or not MarkGroup was assigned.
            OnPropertyChanged(() => MarkGroup);
            // The value ends up unchanged; the two assignments only run the InUse setter, so its
            // change handling fires for the loaded value.
            var tempInUse = Model.Car.InUse;
            Model.Car.InUse = 0;
            Model.Car.InUse = tempInUse;

            // Collections are filled from the mark first and then from the origin factory link.
            Mark = Model.Car.Mark;
            MarkOriginFactory = Model.Car.MarkOriginFactory;
            FillCollections(Model.Car.Mark);
            FillCollections(Model.Car.MarkOriginFactory);

            // A stored reissue GRZ turns on IsReissueGRZ. The money flag is set if any paid action
            // already on the operation has a type that belongs to the reissue GRZ action type, and
            // the loop stops at the first match.
            if (!string.IsNullOrWhiteSpace(Model.ReissueGRZ))
            {
                IsReissueGRZ = true;
                foreach (PaidActionType paidActionType in GetDAO<PaidActionTypeDAO>().Get((long)ActionTypeDAO.GetActionTypeReissueGRZ()))
                {
                    if ((from x in Model.PaidAction
                         where x.PaidActionType_Id == paidActionType.Id
                         select x).Count() > 0)
                    {
                        _isGetMoneyReissueGRZ = true;
                        break;
                    }
                }
            }

            // The same test for the PSM change action type: one matching paid action is enough.
            foreach (PaidActionType paidActionType in GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.ChangePsmRegistration))
            {
                if ((from x in Model.PaidAction
                     where x.PaidActionType_Id == paidActionType.Id
                     select x).Count() > 0)
                {
                    _isGetMoneyByChagePSM = true;
                    break;
                }
            }

            // The same test for issuing a GRZ with membrane.
            foreach (PaidActionType paidActionType in GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.IssueGrzWithMembrane))
            {
                if ((from x in Model.PaidAction
                     where x.PaidActionType_Id == paidActionType.Id
                     select x).Count() > 0)
                {
                    _isIssueGRZWithMembrane = true;
                    break;
                }
            }

            if (Model.IsLsDifferent)
            {
                ConvertEnginePower = false;
            }
        }

        // Only here is a null properties array tolerated. A one-item array holding a date stores
        // it in deregistrationDate, and any other shape is ignored.
        if (properties != null)
        {
            if (properties.Length == 1)
            {
                if (properties[0] is DateTime?)
                {
                    deregistrationDate = properties[0] as DateTime?;
                }
            }
        }

        // InputImages collects the images of all ownership, aggregate and submitted documents;
        // OutputImages starts empty.
        InputImages = new List<Photocopy>();
        OutputImages = new List<Photocopy>();
        InputImages.AddRange(OwnershipDocumentCollection.TotalGetImages());
        InputImages.AddRange(AggregateDocumentCollection.TotalGetImages());
        InputImages.AddRange(SubmittedDocumentCollection.TotalGetImages());
        _view.SetLoadTexttWithNewLine("Загрузка данных о владельце.");
        // Person_Id is cast to long, so it must be set in every mode.
        PersonNumber = GetDAO<PersonDAO>().GetNumber((long)Model.Person_Id);

        // The handlers are subscribed only after all prefill, so the assignments made above do not
        // reach Model_PropertyChanged or Car_PropertyChanged.
        _myAsyncModelPropertyChanged = CheckResultCar;
        _myAsyncCarPropertyChanged = CheckCarProperty;
        Model.PropertyChanged += Model_PropertyChanged;
        Model.Car.PropertyChanged += Car_PropertyChanged;
        // EngineType_Id is synced from the loaded EngineType and becomes null when there is none.
        Model.EngineType_Id = Model.EngineType?.Id;
        // Documents already present get OnPropertyChangedAction here; later additions and removals
        // go to OwnershipDocumentCollection_CollectionChanged.
        foreach (var documentViewModel in OwnershipDocumentCollection)
        {
            ((OwnershipDocument)documentViewModel.Model).PropertyChanged += OnPropertyChangedAction;
        }
        OwnershipDocumentCollection.CollectionChanged += OwnershipDocumentCollection_CollectionChanged;

        if (executeType == ExecuteType.Edit || executeType == ExecuteType.View)
        {
            // A value is flagged non-standard when it does not match Car.GrzMask; an empty value
            // leaves its flag as it was.
            var grzRegex = new System.Text.RegularExpressions.Regex(Car.GrzMask);
            if (!string.IsNullOrEmpty(Model.Car.DiscardGRZ))
            {
                NotStandartDiscardGrz = !grzRegex.IsMatch(Model.Car.DiscardGRZ);
            }

            if (!string.IsNullOrEmpty(Model.ReissueGRZ))
            {
                NotStandartGrz = !grzRegex.IsMatch(Model.ReissueGRZ);
            }

            if (Model.Person_Id != null)
            {
                // The person record is loaded for Edit and View; View loads it once more further
                // down.
                Model.Person = GetDAO<PersonDAO>().GetById((long)Model.Person_Id);
            }
        }

        // The two tax types are built here, so any selection below must be one of these instances.
        UtilizationTaxTypes = new List<UtilizationTaxType>()
        {
            new UtilizationTaxType() { Name = "Утилизационный сбор уплачен" },
            new UtilizationTaxType() { Name = "Утилизационный сбор не уплачивается" }
        };

        if (executeType == ExecuteType.Edit || executeType == ExecuteType.View)
        {
            // This applies only when UtilizationTax is true. A stored name equal to one of the two
            // entries is used as is; otherwise an empty tax number selects "не уплачивается" and a
            // filled one selects "уплачен".
            if (Model.UtilizationTax != null && Model.UtilizationTax.Value)
            {
                var currentUtilizationTaxType = UtilizationTaxTypes.FirstOrDefault(x => x.Name == Model.UtilizationTaxType);
                if (currentUtilizationTaxType == null)
                {
                    if (string.IsNullOrEmpty(Model.UtilizationTaxNumber))
                    {
                        currentUtilizationTaxType = UtilizationTaxTypes.First(x => x.Name == "Утилизационный сбор не уплачивается");
                    }
                    else
                    {
                        currentUtilizationTaxType = UtilizationTaxTypes.First(x => x.Name == "Утилизационный сбор уплачен");
                    }
                }
                UtilizationTaxType = currentUtilizationTaxType;
            }
        }

        _view.SetLoadTexttWithNewLine("Настройка пунктов печати.");
        var regionOption = GetDAO<RegionOptionDAO>();
        // Print options are read with ?., so a missing option reads as false.
        IsPrintRegistrationStatement1 = regionOption.Get(121)?.ValueData == "1";
        IsPrintRegistrationStatement2 = regionOption.Get(122)?.ValueData == "1";
        IsPrintRegistrationStatement3 = regionOption.Get(123)?.ValueData == "1";
        IsPrintRegistrationStatement4 = regionOption.Get(134)?.ValueData == "1";
        IsPrintDeregistrationStatement1 = regionOption.Get(124)?.ValueData == "1";
        IsPrintDeregistrationStatement2 = regionOption.Get(125)?.ValueData == "1";
        IsPrintDeregistrationStatement3 = regionOption.Get(126)?.ValueData == "1";
        IsPrintDeregistrationStatement4 = regionOption.Get(135)?.ValueData == "1";
        // Engine types come from the business layer, using the current user rights and the shared
        // context.
        EngineTypes = new EngineTypeBLL(Current.UserRights, _context).GetEngineTypes();

        _view.VisibleLoadForm(false);

        // View warns when the person has neither an identity document nor any identifying codes.
        if (executeType == ExecuteType.View)
        {
            string message = string.Empty;

            if (Model.Person_Id != null)
            {
                Model.Person = GetDAO<PersonDAO>().GetById((long)Model.Person_Id);
            }

            // The message is added only when the physical identity document number is empty and
            // the concatenation of Inn, Ogrn and Kpp is also empty. For a physical person Ogrn and
            // Kpp are null, so only Inn counts. Example: a juridical person with an empty Inn but
            // Ogrn "1" gets no message. Model.Person must be non-null here.
            if (string.IsNullOrEmpty((Model.Person as PhysicalPerson)?.IdentityDocumentNumber))
            {
                if (string.IsNullOrEmpty(Model.Person.Inn + (Model.Person as JuridicalPerson)?.Ogrn + (Model.Person as JuridicalPerson)?.Kpp))
                {
                    // Each part is appended with a leading line break, so the message starts with
                    // one.
                    message = message + Environment.NewLine + "Отсутствует удостоверение личности.";
                }
            }

            if (!string.IsNullOrEmpty(message))
            {
                _view.ShowMessage(message, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        if (executeType == ExecuteType.Edit)
        {
            // InspectorateCode is the inspectorate's code as text, or null when no inspectorate
            // has that id.
            if (Model.Inspectorate_Id != null)
            {
                Inspectorate inspectorate = GetDAO<InspectorateDAO>().GetById((long)Model.Inspectorate_Id);
                InspectorateCode = inspectorate?.Code.ToString();
            }
        }

        var regionoption = GetDAO<RegionOptionDAO>();
        // Option 327 is read without a null check, so it must exist. IsElectronicPassportUsed
        // depends only on whether the model already has a passport number.
        IsElectronicPassport = regionoption.Get(327).ValueData == "1";
        IsElectronicPassportUsed = !string.IsNullOrEmpty(Model.ElectronicPassportNumber);
        // The six aggregate special documents share the Aggregate type and differ only by purpose.
        // They are created last, after the loading form is hidden.
        AggregateWorkSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Aggregate, OperationSpecialDocumentPurposeConsts.Work, true, true, false);
        AggregateEngineSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Aggregate, OperationSpecialDocumentPurposeConsts.Engine, true, true, false);
        AggregateTransmissionSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Aggregate, OperationSpecialDocumentPurposeConsts.Transmission, true, true, false);
        AggregateMainAxleSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Aggregate, OperationSpecialDocumentPurposeConsts.MainAxle, true, true, false);
        AggregateOtherAxlesSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Aggregate, OperationSpecialDocumentPurposeConsts.OtherAxles, true, true, false);
        AggregateOtherSpecialDocument = CreateSpecialDocumentViewModel(PlatformSpecialDocumentTypeConsts.Aggregate, OperationSpecialDocumentPurposeConsts.Other, true, true, false);
    }
    #endregion Конструкторы
}
}
