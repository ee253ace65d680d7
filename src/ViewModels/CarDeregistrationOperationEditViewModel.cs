/*
 * Drives the edit form for a car deregistration operation. For a new or car-change operation the
 * constructor fills the model from the caller's argument array; for an existing one it reloads the
 * car card. It also gathers missing-data warnings into a single message. The deregistration
 * reason, the PSM change fee flag and the no-state-fee flag all work on Model.PaidAction: their
 * setters add or remove paid actions and then refresh the paid action collection. Saving runs in
 * two stages through SaveAndExit: the first stage offers transit and aggregate documents, and the
 * closing stage handles the surrendered plate register, photocopies and images. Most print entry
 * points validate first, then gather payment, person and transit data and hand it to the blank
 * managers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Input;
using System.Windows.Data;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Domain;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.UI.SpecialDocument.Helpers;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.DAL.Operation;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// Edits a CarDeregistrationOperation through CarDeregistrationOperationDAO and talks to its
    /// form through the IDeregistrationOperation view. Model, _view, _context, _executeType and the
    /// save and validation hooks are inherited from the generic base.
    /// </summary>
    public class CarDeregistrationOperationEditViewModel :
            AbstractOperationEditViewModel<CarDeregistrationOperation, CarDeregistrationOperationDAO, IDeregistrationOperation>
    {

        #region .ctor

        /// <summary>
        /// Car card the operation works on. It is taken from the argument array for New and
        /// CarChangeOperationEdit, and otherwise loaded by Model.Car.Id. It is exposed read-only
        /// through CarView and feeds CarAsView, CarSpecialProduction and the print methods, so it
        /// must be assigned before the constructor reads any of those.
        /// </summary>
        private CarView _carView;

        /// <summary>
        /// Filled only in View mode when the operation has an inspectorate. An inspectorate that
        /// the DAO does not find gives an empty string.
        /// </summary>
        public string InspectorateCode { get; set; }
        /// <summary>
        /// Copied from Model.Id at the end of SaveAndExit whenever the read-only and edit checks
        /// pass, whether or not the save itself succeeded.
        /// </summary>
        public long CreatedId;

        /// <summary>
        /// Image block of the form. In New mode it is bound to the ownership document images of the
        /// car id from the argument array; otherwise it is built with the single-flag constructor.
        /// Save with exit sets its object id to Model.Id before storing the images, so the images
        /// follow the saved operation.
        /// </summary>
        public ImageControlViewModel ImageControlModel { get; set; }

        private bool _addInSurrendedGrzRegister;

        /// <summary>
        /// Argument layout for New: [0] operation type id as long, [1] PersonView, [2] car id as
        /// long, [3] CarView, plus an optional sixth bool for the other-region case. The fifth
        /// element is not read in New. CarChangeOperationEdit needs exactly five elements, the
        /// fifth being the EPGU statement id. Other execute types ignore the array and work from
        /// the item passed in.
        /// </summary>
        public CarDeregistrationOperationEditViewModel(ExecuteType executeType, CarDeregistrationOperation item, object[] properties, IDeregistrationOperation view)
            : base(executeType, item, view)
        {
            var regionOptionDao = GetDAO<RegionOptionDAO>();
            var carViewDao = GetDAO<CarViewDAO>();
            string message = string.Empty;
            // The loading indicator stays on while the data, fees and print flags are prepared. It
            // is turned off just before the collected warning is shown.
            _view.VisibleLoadForm(true);

            if (executeType == ExecuteType.New)
            {
                // The array length picks the case: six elements mean the other-region variant and
                // five the ordinary one. The matching assert checks the element that case depends
                // on.
                if (properties.Length == 6)
                {
                    Trace.Assert(properties.Length == 6 && properties[5] is bool, "Передан неверный набор параметров.");
                }
                else
                {
                    Trace.Assert(properties.Length == 5 && properties[1] is PersonView, "Передан неверный набор параметров.");
                }
                Model.OperationType_Id = (long)properties[0];
                Model.Person_Id = (properties[1] as PersonView).Id;
                // The car id in [2] also keys the image block created on the next line.
                Model.Car = GetDAO<CarDAO>().GetById((long)properties[2]);
                _carView = (CarView)properties[3];
                ImageControlModel = new ImageControlViewModel("OwnershipDocument", (long)properties[2], false, false);

                if (properties.Length == 6)
                {
                    // Other-region case: the reason is set to Other. This goes through the
                    // DeregistrationReason setter, so paid actions are already adjusted here, and
                    // the plate is not put into the surrendered register.
                    Model.OtherRegion = (bool)properties[5];
                    DeregistrationReason = GetDAO<DeregistrationReasonDAO>().GetById(DeregistrationReasonConsts.Other);
                    AddInSurrendedGrzRegister = false;
                }
                else
                {
                    // Ordinary case: the reason is Sale, and the register flag comes from region
                    // option 143. A missing option, or any value other than "1", leaves the flag
                    // false.
                    DeregistrationReason = GetDAO<DeregistrationReasonDAO>().GetById(DeregistrationReasonConsts.Sale);
                    AddInSurrendedGrzRegister = regionOptionDao.Get(143L)?.ValueData == "1";
                }

                // Operation type 98 replaces the reason chosen above with Stealing and builds a
                // one-item reason list. It also records the type in operationType, which Save
                // later checks to skip the GRZ entry of the surrendered register and its warning.
                if (properties[0] is long && (long)properties[0] == 98L)
                {
                    operationType = (long)properties[0];
                    DeregistrationReason = GetDAO<DeregistrationReasonDAO>().GetById(DeregistrationReasonConsts.Stealing);
                    DeregistrationReasonCollection = new ListCollectionView(new List<DeregistrationReason> { DeregistrationReason });
                }

                // Warnings collect in message and are shown once at the end. PSM is reported
                // missing only when neither the card's current PSM nor the snapshot's issued PSM
                // is set. CarAsView runs IsValidate and is null when that fails, so the ?. then
                // counts the issued PSM as missing.
                if (string.IsNullOrEmpty(_carView.CurrentPsm))
                {
                    if (string.IsNullOrEmpty(CarAsView?.IssuedPsm))
                    {
                        message += "Отсутствует ПСМ ТС.";
                    }
                }
                if (!_carView.SvrNumber.HasValue)
                {
                    // Each later warning is prefixed with a newline. If the PSM warning is absent,
                    // the text therefore starts with an empty line; a missing SVR alone gives a
                    // newline followed by the SVR warning.
                    message = string.Concat(message, Environment.NewLine, "Отсутствует СВР ТС.");
                }

                var personView = properties[1] as PersonView;
                // string.Concat treats null parts as empty. The identity warning therefore fires
                // only when there is no identity document and none of INN, OGRN and KPP is filled;
                // any one of them suppresses it.
                if (string.IsNullOrEmpty(personView.FullIdentituDocument) && string.IsNullOrEmpty(string.Concat(personView.Inn, personView.Ogrn, personView.Kpp)))
                {
                    message = string.Concat(message, Environment.NewLine, "Отсутствует удостоверение личности.");
                }

                // The representative's name and identity document are copied from the full
                // physical or juridical person record, chosen by PersonView.IsPhysical. The
                // operation then carries these values itself.
                if (personView.IsPhysical)
                {
                    var physicalPerson = GetDAO<PhysicalPersonDAO>().GetById(Model.Person_Id.Value);
                    Model.EmpoweredFirstname = physicalPerson.EmpoweredFirstname;
                    Model.EmpoweredSurname = physicalPerson.EmpoweredSurname;
                    Model.EmpoweredMiddlename = physicalPerson.EmpoweredMiddlename;
                    Model.EmpoweredIdentityDocumentType_Id = physicalPerson.EmpoweredIdentityDocumentType_Id;
                    Model.EmpoweredIdentityDocumentType = physicalPerson.EmpoweredIdentityDocumentType;
                    Model.EmpoweredIdentityDocumentNumber = physicalPerson.EmpoweredIdentityDocumentNumber;
                    Model.EmpoweredIdentityDocumentIssued = physicalPerson.EmpoweredIdentityDocumentIssued;
                    Model.EmpoweredIdentityDocumentIssueDate = physicalPerson.EmpoweredIdentityDocumentIssueDate;

                    // The physical person's authority text is built only when a number or an issue
                    // date exists, and the issuer is appended only inside that case. For number
                    // 12, no date and issuer X the result is "ДОВЕРЕННОСТЬ №12, ВЫДАВШАЯ
                    // ОРГАНИЗАЦИЯ: X". With only an issuer the text stays empty.
                    var authorityDocument = new StringBuilder();
                    if (!string.IsNullOrWhiteSpace(physicalPerson.EmpoweredAuthorityDocumentNumber) || physicalPerson.EmpoweredAuthorityDocumentIssueDate.HasValue)
                    {
                        authorityDocument.Append("ДОВЕРЕННОСТЬ");
                        if (!string.IsNullOrWhiteSpace(physicalPerson.EmpoweredAuthorityDocumentNumber))
                        {
                            authorityDocument.AppendFormat(" №{0}", physicalPerson.EmpoweredAuthorityDocumentNumber);
                        }
                        if (physicalPerson.EmpoweredAuthorityDocumentIssueDate.HasValue)
                        {
                            authorityDocument.AppendFormat(" от {0}", physicalPerson.EmpoweredAuthorityDocumentIssueDate.Value.ToString("dd.MM.yyyy"));
                        }
                        if (!string.IsNullOrWhiteSpace(physicalPerson.EmpoweredAuthorityDocumentIssued))
                        {
                            authorityDocument.AppendFormat(", ВЫДАВШАЯ ОРГАНИЗАЦИЯ: {0}", physicalPerson.EmpoweredAuthorityDocumentIssued);
                        }
                    }
                    Model.EmpoweredAuthorityDocument = authorityDocument.ToString();
                }
                else
                {
                    var juridicalPerson = GetDAO<JuridicalPersonDAO>().GetById(Model.Person_Id.Value);
                    Model.EmpoweredFirstname = juridicalPerson.EmpoweredFirstname;
                    Model.EmpoweredSurname = juridicalPerson.EmpoweredSurname;
                    Model.EmpoweredMiddlename = juridicalPerson.EmpoweredMiddlename;
                    Model.EmpoweredIdentityDocumentType_Id = juridicalPerson.EmpoweredIdentityDocumentType_Id;
                    Model.EmpoweredIdentityDocumentType = juridicalPerson.EmpoweredIdentityDocumentType;
                    Model.EmpoweredIdentityDocumentNumber = juridicalPerson.EmpoweredIdentityDocumentNumber;
                    Model.EmpoweredIdentityDocumentIssued = juridicalPerson.EmpoweredIdentityDocumentIssued;
                    Model.EmpoweredIdentityDocumentIssueDate = juridicalPerson.EmpoweredIdentityDocumentIssueDate;

                    // The juridical person's text joins document type, number, begin date and end
                    // date, each only if set, with no fixed prefix and no issuer. For type T and
                    // number 7 with no dates it is "T №7 " with a trailing space. With nothing set
                    // it is empty.
                    var authorityDocument = new StringBuilder();
                    if (!string.IsNullOrWhiteSpace(juridicalPerson.EmpoweredAuthorityDocumentType))
                    {
                        authorityDocument.AppendFormat("{0} ", juridicalPerson.EmpoweredAuthorityDocumentType);
                    }
                    if (!string.IsNullOrWhiteSpace(juridicalPerson.EmpoweredAuthorityDocumentNumber))
                    {
                        authorityDocument.AppendFormat("№{0} ", juridicalPerson.EmpoweredAuthorityDocumentNumber);
                    }
                    if (juridicalPerson.EmpoweredAuthorityDocumentBeginDate.HasValue)
                    {
                        authorityDocument.AppendFormat("от {0}", juridicalPerson.EmpoweredAuthorityDocumentBeginDate.Value.ToString("dd.MM.yyyy"));
                    }
                    if (juridicalPerson.EmpoweredAuthorityDocumentEndDate.HasValue)
                    {
                        authorityDocument.AppendFormat(" до {0}", juridicalPerson.EmpoweredAuthorityDocumentEndDate.Value.ToString("dd.MM.yyyy"));
                    }
                    Model.EmpoweredAuthorityDocument = authorityDocument.ToString();
                }
            }
            else
            {
                // Existing operations and car-change edits do not bind images to the car the way a
                // new operation does.
                ImageControlModel = new ImageControlViewModel(true);
                // A car-change edit fills the model like a five-element New call and also stores
                // the EPGU statement id, which makes HasEPGUStatement true. It skips the document
                // warnings and the representative copying done for New.
                if (_executeType == ExecuteType.CarChangeOperationEdit)
                {
                    Trace.Assert(properties.Length == 5 && properties[1] is PersonView, "Передан неверный набор параметров.");
                    Model.OperationType_Id = (long)properties[0];
                    Model.Person_Id = (properties[1] as PersonView).Id;
                    Model.Car = GetDAO<CarDAO>().GetById((long)properties[2]);
                    _carView = (CarView)properties[3];
                    DeregistrationReason = GetDAO<DeregistrationReasonDAO>().GetById(DeregistrationReasonConsts.Sale);
                    Model.EPGUStatement_Id = (string)properties[4];
                }
                else
                {
                    GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);
                    // An existing operation reloads its car card by car id. The register flag is
                    // switched on when the card's plate series and number are already in the
                    // surrendered register. A card without a plate number leaves the flag
                    // unchanged.
                    _carView = carViewDao.GetByCarId(Model.Car.Id);
                    if (_carView.GrzNumber.HasValue)
                    {
                        if (GetDAO<SurrenderedGrzDAO>().GetBySerieNumber(_carView.GrzSerie, _carView.GrzNumber.Value) != null)
                        {
                            AddInSurrendedGrzRegister = true;
                        }
                    }
                }
            }

            // The special production (GRZ, PSM, SVR) of the car card is looked up once here. Save
            // reuses it for the surrendered register, so it reflects the card as loaded at
            // construction.
            CarSpecialProduction = carViewDao.GetCarSpecialProduction(CarView);

            // In the other-region case the setter runs and removes any PSM change paid actions.
            // Otherwise only the backing field is set, with no fees added, when the model already
            // holds a paid action of any PSM change fee type. This makes the checkbox match the
            // stored data.
            if (Model.OtherRegion.HasValue && Model.OtherRegion.Value)
            {
                IsGetMoneyByChagePSM = false;
            }
            else
            {
                foreach (var pat in GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.ChangePsmDeregistration))
                {
                    if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() > 0)
                    {
                        _isGetMoneyByChagePSM = true;
                        break;
                    }
                }
            }

            // Ownership documents are wrapped for binding using the form's read-only state. The
            // images they hold now are kept in InputImages so that Save with exit can delete
            // photocopies removed during editing.
            OwnershipDocumentTypeList = GetDAO<OwnershipDocumentTypeDAO>().GetAll();
            OwnershipDocumentCollection = new DocumentObservableCollection<OwnershipDocument>(
                Model.OwnershipDocument,
                GetDAO<OwnershipDocumentDAO>(),
                OwnershipDocumentTypeList,
                IsReadOnly,
                null,
                false);
            InputImages = new List<Photocopy>();
            OutputImages = new List<Photocopy>();
            InputImages.AddRange(OwnershipDocumentCollection.TotalGetImages());
            // PersonNumber is read by the operation's person id, which every constructor path has
            // set by this point.
            PersonNumber = GetDAO<PersonDAO>().GetNumber(Model.Person_Id.Value);
            RefreshPaidActionCollection();

            // Each print flag is on only when its region option (124, 125, 126 or 135) exists and
            // equals "1". A missing option turns the flag off.
            var option = regionOptionDao.Get(124L);
            IsPrintDeregistrationStatement1 = option != null && option.ValueData == "1";
            option = regionOptionDao.Get(125L);
            IsPrintDeregistrationStatement2 = option != null && option.ValueData == "1";
            option = regionOptionDao.Get(126L);
            IsPrintDeregistrationStatement3 = option != null && option.ValueData == "1";
            option = regionOptionDao.Get(135L);
            IsPrintDeregistrationStatement4 = option != null && option.ValueData == "1";

            // With region option 315 set to "1", a presented PSM or SVR series without an issue
            // date only adds a warning here. IsValidate blocks saving and printing for the PSM
            // case, and only under region option 316.
            if (regionOptionDao.Get(315L)?.ValueData == "1")
            {
                if (!string.IsNullOrEmpty(Model.Car?.DiscardPsmSerie))
                {
                    if (Model.Car?.DiscardPsmIssueDate == null)
                    {
                        message = string.Concat(message, Environment.NewLine, "Не заполнена дата выдачи предъявленного ПСМ");
                    }
                }
                if (!string.IsNullOrEmpty(Model.Car?.DiscardSvrSerie))
                {
                    if (Model.Car?.DiscardSvrIssueDate == null)
                    {
                        message = string.Concat(message, Environment.NewLine, "Не заполнена дата выдачи предъявленного СВР");
                    }
                }
            }

            if (executeType == ExecuteType.View)
            {
                if (Model.Inspectorate_Id.HasValue)
                {
                    var inspectorate = GetDAO<InspectorateDAO>().GetById(Model.Inspectorate_Id.Value);
                    InspectorateCode = inspectorate?.Code.ToString() ?? string.Empty;
                }
            }

            _view.VisibleLoadForm(false);
            // One information box shows all collected warnings; with no warnings nothing is shown.
            if (!string.IsNullOrEmpty(message))
            {
                _view.ShowMessage(message, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Печать заявления о снятии с учета(ЯНАО)
        /// </summary>
        public void PrintDeregistrationYanao()
        {
            var person = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);
            GetDAO<CountryDAO>().GetAll();
            GetDAO<AggregateTypeDAO>().GetAll();
            var carName = GetDAO<CarNameDAO>().GetById(Model.Car.Mark.CarName_Id.Value);
            var ownerDocuments = GetDAO<OwnershipDocumentDAO>().Get(Model.Car.Id);
            var osago = GetDAO<OsagoDAO>().Get(Model.Car.Id);
            // After validation, the most recent car operation by date, leaving out types 14 and
            // 98, supplies the aggregate and submitted documents. If there is none, both are
            // passed as null.
            if (IsValidate())
            {
                var lastCarOperation = (CarOperation)GetDAO<CarOperationDAO>().GetCarOperations(Model.Car.Id).Where(x => x.OperationType_Id != 14L && x.OperationType_Id != 98L).OrderByDescending(x => x.OperationDate).FirstOrDefault();

                // The physical or juridical template is chosen by the type of the model's person.
                // The inspectorate name falls back to the short print name when the accusative
                // form is blank.
                if (Model.Person is PhysicalPerson)
                {
                    RegistrationBlankWordManager.PrintDeregistrationStatementPhysicalYanao(Model, CarAsView, GetDAO<PhysicalPersonDAO>().GetById(Model.Person_Id.Value), lastCarOperation?.AggregateDocument, lastCarOperation?.SubmittedDocument,
                    string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.ShortPrintName : Current.Inspectorate.AccusativePrintName,
                        ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
                }
                else
                {
                    RegistrationBlankWordManager.PrintDeregistrationStatementJuridicalYanao(Model, CarAsView, GetDAO<JuridicalPersonDAO>().GetById(Model.Person_Id.Value), lastCarOperation?.AggregateDocument, lastCarOperation?.SubmittedDocument,
                    string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.ShortPrintName : Current.Inspectorate.AccusativePrintName,
                        ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
                }
            }
        }

        /// <summary>
        /// Печать заявления о снятии с учета(третий квартал 2012)
        /// </summary>
        public static void PrintDeregistrationThird(CarView carView, CarDeregistrationOperation carDeregistrationOperation, Person person, TransitIssuanceView transitOperation, string paymentDocuments)
        {
            // Static, so it can be called without a form instance. The inspectorate name is the
            // accusative print name, or the short print name if that is blank.
            RegistrationBlankWordManager.PrintDeregistrationThird(carView,
                                    carDeregistrationOperation, person, transitOperation, paymentDocuments,
                                    string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.ShortPrintName : Current.Inspectorate.AccusativePrintName,
                                    Current.Inspector.InitialsName, ClientOptionManager.TemplatesType);
        }

        /// <summary>
        /// Печать Заявления+Извещения для Белгородской области
        /// </summary>
        public void PrintRegStatementBelgorod()
        {
            // A validation failure ends the method before anything is loaded or printed.
            if (!IsValidate())
                return;

            GetDAO<PersonDAO>().GetById((long)Model.Person_Id);
            GetDAO<IdentityDocumentTypeDAO>().GetAll();

            // Maps insurance company id to name, one entry per distinct company across the car's
            // OSAGO policies. Policies without a company id, or whose company is not found, add
            // nothing.
            var dic = new Dictionary<long, string>();
            string insuranceCompanies = string.Empty;
            string payString = string.Empty;
            if (Model.Car.Osago != null)
            {
                foreach (var osago in Model.Car.Osago)
                {
                    InsuranceCompany osagoCompany = null;
                    if (osago.InsuranceCompany_Id.HasValue)
                    {
                        osagoCompany = GetDAO<InsuranceCompanyDAO>().GetById(osago.InsuranceCompany_Id.Value);
                    }
                    if (osagoCompany != null)
                    {
                        if (!dic.ContainsKey((long)osago.InsuranceCompany_Id))
                        {
                            dic.Add((long)osago.InsuranceCompany_Id, osagoCompany.Name);
                        }
                    }
                }
            }

            // Appends "type № number от date г." to the running text, separated by ", ", unless
            // the text already contains that exact fragment. A payment document reached through
            // several payments is thus listed once. It reads PaymentDate.Value, so every payment
            // document here needs a date.
            Func<string, PaymentDocument, string> payStringGetter = (payString_, paymentDocument) =>
            {
                var ps = paymentDocument.TypeStr + " № " + paymentDocument.Number + " от " +
                     string.Format("{0:dd.MM.yyyy г.}", IS.DaldeNia.Platform.Common.DateHelper.GetDate(paymentDocument.PaymentDate.Value));

                if (!payString_.Contains(ps))
                {
                    payString_ += string.IsNullOrEmpty(payString_) ? ps : ", " + ps;
                }

                return payString_;
            };
            //Ориентировочная информация об орг-и, выдавш документ об уплате гос. пошлины
            foreach (var paidAction in Model.PaidAction)
            {
                // Payments of actions whose paid action type belongs to payment group 3 go to
                // payString. All other groups go to the text that is passed as the
                // insurance-companies argument.
                if (paidAction.Payment.Count > 0)
                {
                    var paymentGroupId = GetDAO<PaidActionTypeDAO>().GetById((long)paidAction.PaidActionType_Id).PaymentGroup_Id;

                    foreach (var payment in paidAction.Payment)
                    {
                        var paymentDocument = GetDAO<PaymentDocumentDAO>().GetById((long)payment.PaymentDocument_Id);

                        if (paymentGroupId == 3L)
                        {
                            payString = payStringGetter(payString, paymentDocument);
                        }
                        else
                        {
                            insuranceCompanies = payStringGetter(insuranceCompanies, paymentDocument);
                        }
                    }
                }
            }

            RegistrationBlankWordManager.PrintStatementForRegistrationBelgorod(Model, Model.Car, CarAsView, payString, insuranceCompanies,
                Current.Inspector, Current.Inspectorate, Current.RegionCode.ToString(), dic, 
                ClientOptionManager.TemplatesType);

        }

        /// <summary>
        /// Печать Заявления(четвертый квартал 2012)
        /// </summary>
        public static void PrintDeregistrationFourth(CarView carView, CarDeregistrationOperation carDeregistrationOperation, Person person, TransitIssuanceView transitOperation, string paymentDocuments)
        {
            // Builds the payment text for each paid action that has payments: the payment group
            // name, then " № number от date г. price р.," for each payment. Group G with one
            // payment number 5 for 100 gives "G № 5 от <date> г. 100р.,". Consecutive groups are
            // joined with no separator.
            string paymentType = string.Empty;

            // Being static, this method opens its own unit of work for the lookups. The context is
            // disposed only after printing, since the print call sits inside the using block.
            using (var context = new UnitOfWork(false))
            {
                var paymentGroupDao = new PaymentGroupDAO(context);
                var paidActionTypeDao = new PaidActionTypeDAO(context);
                var paymentDocumentDao = new PaymentDocumentDAO(context);

                foreach (var paidAction in carDeregistrationOperation.PaidAction)
                {
                    if (paidAction.Payment.Count > 0)
                    {
                        paymentType = paymentType + paymentGroupDao.GetById((long)paidActionTypeDao.GetById((long)(paidAction.PaidActionType_Id)).PaymentGroup_Id).Name;

                        foreach (var payment in paidAction.Payment)
                        {
                            var payDoc = paymentDocumentDao.GetById((long)(payment.PaymentDocument_Id));
                            paymentType = paymentType + " № " + payDoc.Number +
                                          " от " + string.Format("{0:dd.MM.yyyy г.}", DateHelper.GetDate(payDoc.PaymentDate.Value)) +
                                          " " + payment.Price + "р.,";
                        }
                    }
                }
                RegistrationBlankWordManager.PrintDeregistrationFourth(carView,
                    carDeregistrationOperation, person, transitOperation, string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.ShortPrintName : Current.Inspectorate.AccusativePrintName, Current.Inspector.InitialsName, paymentType, ClientOptionManager.TemplatesType);
            }
        }

        /// <summary>
        /// Set once in the constructor from the car card. Save reads its Grz, Psm and Svr items.
        /// </summary>
        private CarSpecialProduction CarSpecialProduction { get; set; }
        #endregion

        #region Облигатные

        /// <summary>
        /// Типы докуменов на право владения
        /// </summary>
        public List<OwnershipDocumentType> OwnershipDocumentTypeList { get; set; }

        /// <summary>
        /// Decides whether Save with exit puts the car's special production into the surrendered
        /// register or removes the plate from it. The constructor sets it from region option 143,
        /// the argument array or the register itself. Changing it raises no property change notice.
        /// </summary>
        public bool AddInSurrendedGrzRegister
        {
            get
            {
                return _addInSurrendedGrzRegister;
            }
            set
            {
                _addInSurrendedGrzRegister = value;
            }
        }


        /// <summary>
        /// Holds the operation type only when it is 98 in New mode. Otherwise it is null, which
        /// makes the != 98 checks in Save true.
        /// </summary>
        long? operationType; 
        #endregion



        #region Проперти

        /// <summary>
        /// Коллекция для биндинга на форму
        /// </summary>
        public DocumentObservableCollection<OwnershipDocument> OwnershipDocumentCollection { get; private set; }

        /// <summary>
        /// Возвращает и устанавливает выбранное основание снятия с учета
        /// </summary>
        public DeregistrationReason DeregistrationReason
        {
            get
            {
                return Model.DeregistrationReason;
            }
            set
            {
                // Acts only on a real change, so assigning the same reason again leaves paid
                // actions untouched. The fees are rebuilt before Model.DeregistrationReason is
                // replaced.
                if (Model.DeregistrationReason != value)
                {
                    // Write-off: the PSM change flag is cleared through its setter, which removes
                    // the PSM change fees. Write-off fees are then added once, each at its type's
                    // price and KBK, unless HasNoGostax is set.
                    if (value.Id == DeregistrationReasonConsts.WriteOff)
                    {
                        //Если мы меняем действие операции, то нужно отменить галочку получения денег за смену ПСМ "IsGetMoneyByChagePSM"
                        IsGetMoneyByChagePSM = false;
                        OnPropertyChanged(() => IsGetMoneyByChagePSM);
                        //добавление действия платного документа "Списание с учета"
                        if (!Model.PaidAction.Where(x => x.InternalPaidActionType.ActionType_Id == PlatformActionTypeConsts.CarWriteOff).Any())
                        {
                            var paiActionTypeList = GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.CarWriteOff);

                            foreach (var pat in paiActionTypeList)
                            {
                                if (!HasNoGostax)
                                {
                                    AddPaidAction(new PaidAction
                                    {
                                        Price = pat.Price,
                                        PaidActionType_Id = pat.Id,
                                        KBK = pat.KBK
                                    }, false);
                                }
                            }
                        }
                    }
                    else
                    {
                        //удаление действия платного документа "Списание с учета"
                        var pa = Model.PaidAction.Where(x => x.InternalPaidActionType.ActionType_Id == PlatformActionTypeConsts.CarWriteOff).FirstOrDefault();
                        // For any other reason, the first write-off paid action is removed
                        // together with its payments. PSM change fees are then added if none exist
                        // yet.
                        if (pa != null)
                        {
                            // The payments are copied first, since DeleteFromLocal may take each
                            // out of pa.Payment.
                            foreach (var payment in pa.Payment.ToList())
                            {
                                GetDAO<PaymentDAO>().DeleteFromLocal(payment);
                            }
                            GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                        }

                        //добавление действия платного документа "Получение денег за смену ПСМ"
                        if (!Model.PaidAction.Where(x => x.InternalPaidActionType.ActionType_Id == PlatformActionTypeConsts.ChangePsmDeregistration).Any())
                        {
                            var paiActionTypeList = GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.ChangePsmDeregistration);
                            foreach (var pat in paiActionTypeList)
                            {
                                // PSM change fees are added only when region option 69 equals "1"
                                // and HasNoGostax is off; the option is read once per fee type.
                                // Adding them here does not change IsGetMoneyByChagePSM, which
                                // this setter leaves as it is.
                                if (GetDAO<RegionOptionDAO>().Get(69L).ValueData == "1" && !HasNoGostax)
                                {
                                    AddPaidAction(new PaidAction
                                    {
                                        Price = pat.Price,
                                        PaidActionType_Id = pat.Id,
                                        KBK = pat.KBK
                                    }, false);
                                }
                            }
                        }
                    }
                    // The refresh runs after the fee changes, so the bound paid action list shows
                    // them before the reason change is announced.
                    RefreshPaidActionCollection();

                    Model.DeregistrationReason = value;
                    OnPropertyChanged(() => DeregistrationReason);
                }
            }
        }

        /// <summary>
        /// Коллекция оснований снятия с учета
        /// </summary>
        public ListCollectionView DeregistrationReasonCollection { get; private set; }

        /// <summary>
        /// Коллекция типов документов, удостоверяющих личность
        /// </summary>
        public ListCollectionView IdentityDocumentTypeCollection { get; private set; }

        /// <summary>
        /// Признак необходимости отображения вкладки с ЕПГУ-заявлением
        /// </summary>
        public bool HasEPGUStatement
        {
            get
            {
                // True once an EPGU statement id is stored, for example by a car-change edit. It
                // gates the aggregate document prompt in Save.
                return (Model.EPGUStatement_Id != null);
            }
        }


        /// <summary>
        /// Получать деньги за смену ПСМ
        /// </summary>
        public bool IsGetMoneyByChagePSM
        {
            get
            {
                return _isGetMoneyByChagePSM;
            }
            set
            {
                // Each PSM change fee type is checked on its own. Turning the flag on adds only
                // missing types from payment group 3. Turning it off, or a group 3 type while
                // HasNoGostax is set, goes to the else branch, which removes that type's paid action.
                foreach (var pat in GetDAO<PaidActionTypeDAO>().Get(PlatformActionTypeConsts.ChangePsmDeregistration))
                {
                    // On the true path a type that is already present is kept as it is.
                    if (value && !(pat.PaymentGroup_Id == 3 && HasNoGostax))
                    {
                        if (pat.PaymentGroup_Id == 3 && Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                        {
                            AddPaidAction(new PaidAction
                            {
                                Price = pat.Price,
                                PaidActionType_Id = pat.Id,
                                KBK = pat.KBK
                            }, false);
                        }
                    }
                    else
                    {
                        // Drops the first paid action of this type from the local model, if there
                        // is one.
                        var pa = Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).FirstOrDefault();
                        if (pa != null)
                        {
                            GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                        }
                    }
                }
                // The flag is stored even when no fee was added, for example when every type is
                // outside group 3. The list is refreshed before the change is announced.
                _isGetMoneyByChagePSM = value;
                RefreshPaidActionCollection();
                OnPropertyChanged(() => IsGetMoneyByChagePSM);
            }
        }
        /// <summary>
        /// The constructor sets this field directly and HasNoGostax reads it directly, so neither
        /// runs the setter's fee changes.
        /// </summary>
        private bool _isGetMoneyByChagePSM;

        /// <summary>
        /// No-state-fee flag. It changes fees only while the PSM change flag is on; otherwise it
        /// just stores the value and notifies.
        /// </summary>
        public bool HasNoGostax
        {
            get
            {
                return _hasNoGostax;
            }
            set
            {
                _hasNoGostax = value;
                if (_isGetMoneyByChagePSM)
                {
                    var paidActiontList = new List<PaidActionType>();

                    // The affected fee types are the operation type's group 3 types whose action
                    // matches the current reason: write-off fees for WriteOff, PSM change fees
                    // otherwise. DeregistrationReason must already be set when this runs.
                    if (DeregistrationReason.Id == DeregistrationReasonConsts.WriteOff)
                    {
                        paidActiontList = GetDAO<PaidActionTypeDAO>().GetByOperationTypeId((long)Model.OperationType_Id).Where(x => x.PaymentGroup_Id == 3 && x.ActionType_Id == PlatformActionTypeConsts.CarWriteOff).ToList();
                    }
                    else
                    {
                        paidActiontList = GetDAO<PaidActionTypeDAO>().GetByOperationTypeId((long)Model.OperationType_Id).Where(x => x.PaymentGroup_Id == 3 && x.ActionType_Id == PlatformActionTypeConsts.ChangePsmDeregistration).ToList();
                    }

                    foreach (var pat in paidActiontList)
                    {
                        // Turning the flag on removes any such paid action; turning it off re-adds
                        // a missing one at the type's price and KBK. For example, with a PSM
                        // change reason and a group 3 fee present, true removes the fee and a
                        // later false puts it back.
                        if (value)
                        {
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                            {
                                var pa = Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).FirstOrDefault();
                                if (pa != null)
                                {
                                    GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                                }
                            }
                        }
                        else
                        {
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
                            {
                                AddPaidAction(new PaidAction()
                                {
                                    Price = pat.Price,
                                    PaidActionType_Id = pat.Id,
                                    KBK = pat.KBK
                                }, false);
                            }
                        }
                    }
                    RefreshPaidActionCollection();
                }
                OnPropertyChanged(() => HasNoGostax);
            }
        }
        private bool _hasNoGostax;

        /// <summary>
        /// Команда распечатать заявление
        /// </summary>
        public ICommand PrintDeregStatimentCommand
        {
            // Each read returns a new command bound to PrintDeregStatement.
            get
            {
                return new RelayCommand(PrintDeregStatement);
            }
        }
        /// <summary>
        /// Команда выдать транзит
        /// </summary>
        public ICommand GiveTransitCommand
        {
            get
            {
                return new RelayCommand(GiveTransit);
            }
        }

        /// <summary>
        /// ПТС
        /// </summary>
        public CarView CarView
        {
            get
            {
                return _carView;
            }
        }

        /// <summary>
        /// Список исходных фотокопий
        /// </summary>
        public List<Photocopy> InputImages { get; set; }

        /// <summary>
        /// Список оставшихся видов фотокопий
        /// </summary>
        public List<Photocopy> OutputImages { get; set; }

        #endregion

        #region Методы

        /// <summary>
        /// Открыть оригинальную запись ЕПГУ
        /// </summary>
        public void OpenStatement()
        {
            // Opens the EPGU statement found by its portal id in view mode. Without a stored id
            // nothing happens.
            if (Model.EPGUStatement_Id != null)
            {
                _view.EPGUCarRegistrationStatementEditForm.Execute(ExecuteType.View, GetDAO<EPGUCarRegistrationStatementDAO>().GetByPguId(Model.EPGUStatement_Id), null, null);
            }
        }

        /// <summary>
        /// Начальная загрузка данных в репрезентацию.
        /// </summary>
        protected override void LoadData()
        {
            // Both lists hold every reason and every identity document type from the DAOs. For
            // operation type 98 the constructor builds a one-item reason list of its own.
            DeregistrationReasonCollection = new ListCollectionView(GetDAO<DeregistrationReasonDAO>().GetAll());

            IdentityDocumentTypeCollection = new ListCollectionView(GetDAO<IdentityDocumentTypeDAO>().GetAll());
        }

        protected override bool IsValidate()
        {
            // Under region option 316, a presented PSM series without an issue date fails
            // validation with an error box before the base checks run. CarAsView and most print
            // methods call this method, so the box can appear on those paths as well.
            if (GetDAO<RegionOptionDAO>().Get(316).ValueData == "1")
            {
                if (!string.IsNullOrEmpty(Model.Car.DiscardPsmSerie))
                {
                    if (!Model.Car.DiscardPsmIssueDate.HasValue)
                    {
                        _view.ShowMessage("Не заполнена дата выдачи предъявленного ПСМ", "Ошибка", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                        return false;
                    }
                }
            }
            return base.IsValidate();
        }
        protected override bool Save(bool exit)
        {
            #region сдача ГРЗ
            // Register work happens only on the closing save; the first stage of SaveAndExit skips
            // it.
            if (exit)
            {
                var surrenderedGrzDAO = new SurrenderedGrzDAO(_context);

                if (AddInSurrendedGrzRegister)
                {
                    // With region option 268 set to "1", entries for GRZ (left out for operation
                    // type 98), PSM and SVR are built from the car's special production. Each is
                    // tagged with its document type and handed to the write-off form. Nothing is
                    // written through surrenderedGrzDAO in this branch.
                    if (GetDAO<RegionOptionDAO>().Get(268)?.ValueData?.Equals("1") == true)
                    {
                        var surrenderedGrzList = new List<SurrenderedGrz>();

                        if (operationType != 98)
                        {
                            var surrenderedGrzForGrz = SurrenderedGrz.CreateInstance(
                                CarSpecialProduction.Grz,
                                Model,
                                Current.Inspector
                            );
                            if (surrenderedGrzForGrz != null)
                            {
                                surrenderedGrzForGrz.SpecialDocumentType = new SpecialDocumentType("ГРЗ");
                            }

                            surrenderedGrzList.Add(surrenderedGrzForGrz);
                        }

                        var surrenderedGrzForPsm = SurrenderedGrz.CreateInstance(
                                CarSpecialProduction.Psm,
                                Model,
                                Current.Inspector
                            );
                        if (surrenderedGrzForPsm != null)
                        {
                            surrenderedGrzForPsm.SpecialDocumentType = new SpecialDocumentType("ПСМ");
                        }
                        surrenderedGrzList.Add(surrenderedGrzForPsm);


                        var surrenderedGrzForSvr = SurrenderedGrz.CreateInstance(
                                CarSpecialProduction.Svr,
                                Model,
                                Current.Inspector
                            );
                        if (surrenderedGrzForSvr != null)
                        {
                            surrenderedGrzForSvr.SpecialDocumentType = new SpecialDocumentType("СВР");
                        }
                        surrenderedGrzList.Add(surrenderedGrzForSvr);

                        StockedSpecialDocumentsHelper.OpenProductionWriteOffForm((ISpecialProductionWriteOffable)_view, surrenderedGrzList);
                    }
                    else
                    {
                        // Without that option only the plate is registered, and it is written
                        // directly through the DAO.
                        SurrenderedGrz surrenderedGrz = null;
                        // When the special production has no GRZ, a reissued plate can be used
                        // instead. This requires the card's series, number and region to equal the
                        // reissue fields of the last car operation that has a reissued GRZ; the
                        // record is then built by hand with subtype 36, the operation's inspector
                        // and its date. Otherwise a warning names the plate, except for operation
                        // type 98.
                        if (CarSpecialProduction.Grz == null)
                        {
                            var lastCarOperation = Model.Car.CarOperation?.LastOrDefault(x => !string.IsNullOrEmpty(x.ReissueGRZ));
                            if (CarSpecialProduction.Grz == null && _carView.GrzSerie == lastCarOperation?.ReissueGRZSerie && _carView.GrzNumber == lastCarOperation?.ReissueGRZNumber && _carView.GrzRegion == lastCarOperation?.ReissueGRZCode)
                            {
                                surrenderedGrz = new SurrenderedGrz
                                {
                                    Serie = lastCarOperation.ReissueGRZSerie,
                                    Number = lastCarOperation.ReissueGRZNumber,
                                    Subtype_Id = 36,
                                    SpecialDocumentType_Id = PlatformSpecialDocumentTypeConsts.Grz,
                                    Operation = Model,
                                    Inspector = Model.Inspector,
                                    Inspector_Id = Model.Inspector.Id,
                                    SurrenderDate = Model.OperationDate
                                };
                            }
                            else if (operationType != 98)
                            {
                                _view.ShowMessage("Невозможно добавить ГРЗ " + _carView.IssuedGrz + " в реестр сданных ГРЗ", "Внимание", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                            }
                        }
                        else
                        {
                            surrenderedGrz = SurrenderedGrz.CreateInstance(
                                CarSpecialProduction.Grz,
                                Model,
                                Current.Inspector
                            );
                        }

                        // The subtype is loaded from Subtype_Id on the same context before the
                        // entry is added.
                        if (surrenderedGrz != null)
                        {
                            surrenderedGrz.Subtype = new SubtypeDAO(_context).GetById(surrenderedGrz.Subtype_Id.Value);
                            surrenderedGrzDAO.AddWithCheck(surrenderedGrz);
                        }
                    }

                }
                else                   //удаление ДКП по ГРЗ из реестра, если была зачеркнута соответствующая запись штампа "сдано в ГИБДД"
                {
                    // A plate is looked up only when the snapshot has a plate number. A record in
                    // state "Списан" cannot be removed; this aborts the whole save before
                    // base.Save runs.
                    if (CarAsView.GrzNumber != null)
                    {
                        var surrenderedGrz = surrenderedGrzDAO.GetBySerieNumber(CarAsView.GrzSerie, CarAsView.GrzNumber.Value);
                        if (surrenderedGrz != null)
                        {
                            if (surrenderedGrz.State != "Списан")
                            {
                                surrenderedGrzDAO.Delete(surrenderedGrz.Id);
                            }
                            else
                            {
                                _view.ShowMessage("Невозможно удалить ГРЗ из реестра сданных ГРЗ, так как он находится в статусе \"Списан\"", "Внимание", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                                return false;
                            }
                        }
                    }
                }
            }
            #endregion

            // The base save runs after the register step, so a refused removal above leaves the
            // operation unsaved.
            if (!base.Save(exit))
            {
                return false;
            }

            // First stage, when exit is false: after a successful save, transit is offered unless
            // the reason is write-off or theft. For region code 76 with an EPGU statement, the
            // user may also open the aggregate change form for the same person, car and statement.
            if (!exit)
            {
                if (Model.DeregistrationReason.Id != DeregistrationReasonConsts.WriteOff && Model.DeregistrationReason.Id != DeregistrationReasonConsts.Stealing)
                {
                    GiveTransit();
                }
                if ( HasEPGUStatement && Current.RegionCode == 76)
                {
                    if (_view.ShowMessage("Выдать документы на агрегаты?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.Yes)
                    {
                        var carChangeOperationEditWinForm = new CarChangeOperationEditWinForm();

                        carChangeOperationEditWinForm.Execute(
                            ExecuteType.CarChangeOperationEdit,
                            null,
                            null,
                            PlatformOperationTypeConsts.CarAggregateWithoutPsmOperation,
                            GetDAO<PersonViewDAO>().GetById((long)Model.Person_Id),
                            Model.Car.Id,
                            Model.EPGUStatement_Id
                            );
                    }
                }
            }
            else
            {
                //Перемещение фото факсимлий(копии)
                OutputImages.AddRange(OwnershipDocumentCollection.TotalGetImages());
                // Closing stage: photocopies that were present at load but are no longer among the
                // ownership document images are deleted and committed one by one. The ownership
                // documents are then saved.
                foreach (var p in InputImages)
                {
                    if (!OutputImages.Contains(p))
                    {
                        GetDAO<PhotocopyDAO>().DeleteAndCommit(p.Id);
                    }
                }
                OwnershipDocumentCollection.TotalSave();

                //Добавление изображений на бланк
                ImageControlModel.CurrentObjectId = Model.Id;
                ImageControlModel.SaveImages();

                // Listeners learn of the finished operation before the engine power check, so that
                // check's warning appears afterwards.
                RaiseExecutionFinishedEvent(Model);

                // Reads MarkGroup_Id.Value, so the car card must have a mark group at this point.
                long? markGroupId1 = IS.DaldeNia.DAL.NSI.MarkGroupDAO.GetLevel1MarkGroup(_carView.MarkGroup_Id.Value);
                // For anything other than a trailer, the power warning appears only when both the
                // horsepower and the kilowatt values are null or zero; one nonzero value
                // suppresses it. Each CarAsView read validates again and builds a new snapshot.
                if (markGroupId1.HasValue && (markGroupId1.Value != MarkGroupConsts.Trailer))
                {
                    if (CarAsView.EnginePowerLS == null || CarAsView.EnginePowerLS == 0.0M)
                    {
                        if (CarAsView.EnginePowerKW == null || CarAsView.EnginePowerKW == 0.0M)
                        {
                            _view.ShowMessage("У снятой с учёта техники не указана мощность двигателя", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Two-step close for New, Update and CarChangeOperationEdit. The first call saves without
        /// exit and, on success, enables printing; the next call, with AllowPrint on, saves with
        /// exit. For a new operation: call 1 runs Save(false), which returns true, so AllowPrint
        /// becomes true; call 2 runs Save(true). Other execute types save with exit at once.
        /// </summary>
        protected override void SaveAndExit()
        {
            if (!IsReadOnly && CheckCanEdit(Model))
            {
                if (_executeType == ExecuteType.New || _executeType == ExecuteType.Update || _executeType == ExecuteType.CarChangeOperationEdit)
                {
                    if (!base.AllowPrint)
                    {
                        if (Save(false))
                        {
                            //Добавляем во view набор значений для печати, если они есть
                            base.AllowPrint = true;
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
                // CreatedId is updated after either stage.
                CreatedId = Model.Id;
            }
        }

        /// <summary>
        /// Выдача транзита
        /// </summary>
        private void GiveTransit()
        {
            // Transit is offered only outside the other-region case. Confirming opens the transit
            // form in Update mode with the person id and a freshly loaded car card.
            if (Model.OtherRegion == null || !(bool)Model.OtherRegion)
            {
                if (_view.ShowMessage("Выдать знак \"Транзит\"?", System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Warning) == System.Windows.MessageBoxResult.OK)
                {
                    _view.TransitEditForm.Execute(ExecuteType.Update, null, null, Model.Person_Id, GetDAO<CarViewDAO>().GetByCarId((long)Model.Car.Id));
                }
            }
        }

        /// <summary>
        /// Печать заявления о снятии с учета
        /// </summary>
        /// <param name="carView">Карточка автомобиля</param>
        /// <param name="carDeregistrationOperation">Операция снятия с учёта</param>
        public void PrintDeregistrationStatement(CarView carView, CarDeregistrationOperation carDeregistrationOperation)
        {
            GetDAO<IdentityDocumentTypeDAO>().GetAll();

            // Unlike the other statements, this one falls back to the inspectorate's Name rather
            // than ShortPrintName.
            RegistrationBlankWordManager.PrintDeregistrationStatement(carView,
                                    carDeregistrationOperation, string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.Name : Current.Inspectorate.AccusativePrintName,
                                    ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);
        }

        /// <summary>
        /// Печать ПСМ
        /// </summary>
        /// <param name="position">Параметр позиции второй печати ПСМ</param>
        public void PrintPsm_Aug2015(int position)
        {
            // Same call as PrintPsm(int). CarAsView yields null when validation fails, and that
            // null is passed on as is.
            RegistrationBlankManager.PrintPsm(CarAsView, null, position);
        }
        /// <summary>
        /// Печать ПСМ
        /// </summary>
        public void PrintPsm()
        {
            // Prints with second-print position 0.
            RegistrationBlankManager.PrintPsm(CarAsView, null, 0);
        }

        /// <summary>
        /// Печать ПСМ
        /// </summary>
        /// <param name="position">Параметр позиции второй печати ПСМ</param>
        public void PrintPsm(int position)
        {
            RegistrationBlankManager.PrintPsm(CarAsView, null, position);
        }

        #region Карточка автомобиля
        private CarView CarAsView
        {
            get
            {
                // A new snapshot is built on each read, and only after validation passes;
                // otherwise the getter returns null. Because the object is new,
                // PrintDeregNewReglament can overwrite its fields without changing _carView.
                if (IsValidate())
                {
                    // Dimensions, mark and mover type come from Model.Car.Mark, while unit numbers
                    // and documents come from _carView. The SVR, PSM and GRZ issue dates are all
                    // set to the operation date. The inspectorate is loaded by
                    // Model.Inspectorate_Id when the model has an inspector, otherwise the current
                    // one is used. Person name and address are loaded through the DAO when
                    // Model.Person is not set.
                    return new CarView
                    {
                        //Изготовитель TС
                        OriginFactoryName = _carView.OriginFactoryName != null ? _carView.OriginFactoryName : String.Empty,
                        OriginFactoryAddress = _carView.OriginFactoryAddress != null ? _carView.OriginFactoryAddress : String.Empty,
                        Mass = Model.Car.Mark.Mass,
                        MaxSpeed = Model.Car.Mark.MaxSpeed,
                        Length = Model.Car.Mark.Length,
                        Width = Model.Car.Mark.Width,
                        Height = Model.Car.Mark.Height,
                        Mark = Model.Car.Mark.Name,
                        Inspectorate = Model.Inspector != null ? GetDAO<InspectorateDAO>().GetById((long)Model.Inspectorate_Id).LongPrintName : Current.Inspectorate.LongPrintName,
                        CarName = Model.Car.Name,
                        //Наименование ОБЕИССТС (принадлежность)
                        MarkGroupName = Model.Car.Mark.MoverTypeName,
                        VIN = Model.Car.VIN,
                        IssueYear = Model.Car.IssueYear,
                        InUse = Model.Car.InUse,
                        EngineNumber = _carView.EngineNumber,
                        WorkNumber = _carView.WorkNumber,
                        TransmissionNumber = _carView.TransmissionNumber,
                        MainAxleNumber = _carView.MainAxleNumber,
                        OtherAxleNumbers = _carView.OtherAxleNumbers,
                        Color = _carView.Color,
                        RegistrationDate = _carView.OperationDate,
                        Category = _carView.Category != null ? _carView.Category : null,
                        EngineModel = _carView.EngineModel != null ? _carView.EngineModel : null,
                        EnginePowerLS = _carView.EnginePowerLS,
                        EnginePowerKW = _carView.EnginePowerKW,
                        EngineVolume = _carView.EngineVolume,
                        CurrentPsm = _carView.CurrentPsm,
                        SpecialNotes = _carView.SpecialNotes,
                        PsmSerie = _carView.PsmSerie,
                        PsmNumber = _carView.PsmNumber,
                        SvrNotes = _carView.SvrNotes,
                        SvrSerie = _carView.SvrSerie,
                        SvrNumber = _carView.SvrNumber,
                        GrzSerie = _carView.GrzSerie,
                        GrzNumber = _carView.GrzNumber,
                        GrzRegion = _carView.GrzRegion,
                        IssuedGrz = _carView.IssuedGrz,
                        IssuedPsm = _carView.IssuedPsm,
                        IssuedSvr = _carView.IssuedSvr,
                        SvrIssueDate = Model.OperationDate,
                        PsmIssueDate = Model.OperationDate,
                        GrzIssueDate = Model.OperationDate,
                        SubtypeType = _carView.SubtypeType,
                        PersonName = Model.Person != null ? Model.Person.Fullname : GetDAO<PersonDAO>().GetById((long)Model.Person_Id).Fullname,
                        PersonAddress = Model.Person != null ? Model.Person.FullAddress : GetDAO<PersonDAO>().GetById((long)Model.Person_Id).FullAddress,
                        DiscardSvrSerie = Model.Car.DiscardSvrSerie,
                        DiscardSvrNumber = Model.Car.DiscardSvrNumber,
                        DiscardSvrIssued = Model.Car.DiscardSvrIssued,
                        DiscardSvrIssueDate = Model.Car.DiscardSvrIssueDate,
                        Person_Id = Model.Person_Id,
                        Car_Id = _carView.Car_Id,
                        OwnershipDocument = _carView.OwnershipDocument,
                        OsagoSerie = _carView.OsagoSerie,
                        OsagoNumber = _carView.OsagoNumber,
                        DiscardPsmSerie = _carView.DiscardPsmSerie,
                        DiscardPsmNumber = _carView.DiscardPsmNumber
                    };
                }
                return null;
            }
        }
        #endregion

        #region Печать

        /// <summary>
        /// Set in the constructor from region options 124, 125, 126 and 135; each is true only when
        /// its option equals "1".
        /// </summary>
        public bool IsPrintDeregistrationStatement1 { get; private set; }
        public bool IsPrintDeregistrationStatement2 { get; private set; }
        public bool IsPrintDeregistrationStatement3 { get; private set; }
        public bool IsPrintDeregistrationStatement4 { get; private set; }

        /// <summary>
        /// Печать заявления
        /// </summary>
        private void PrintDeregStatement()
        {
            // Prints from the car card as loaded, not from CarAsView.
            if (IsValidate())
            {
                GetDAO<PersonDAO>().GetById((long)Model.Person_Id);
                PrintDeregistrationStatement(_carView, Model);
            }
        }

        /// <summary>
        /// Печать заявления снятия с учета(третий квартал 2012)
        /// </summary>
        public void PrintDeregThird()
        {
            if (IsValidate())
            {
                // The payment text is built as in PrintDeregistrationFourth, but through this
                // form's DAOs.
                string paymentType = string.Empty;
                foreach (var paidAction in Model.PaidAction)
                {
                    if (paidAction.Payment.Count > 0)
                    {
                        paymentType = paymentType + GetDAO<PaymentGroupDAO>().GetById((long)GetDAO<PaidActionTypeDAO>().GetById((long)(paidAction.PaidActionType_Id)).PaymentGroup_Id).Name;

                        foreach (var payment in paidAction.Payment)
                        {
                            var payDoc = GetDAO<PaymentDocumentDAO>().GetById((long)(payment.PaymentDocument_Id));
                            paymentType = paymentType + " № " + payDoc.Number +
                                          " от " + string.Format("{0:dd.MM.yyyy г.}", DateHelper.GetDate(payDoc.PaymentDate.Value)) +
                                          " " + payment.Price + "р.,";
                        }
                    }
                }
                // The base person record decides the subtype, which is then loaded in full through
                // the physical or juridical DAO.
                var person = GetDAO<PersonDAO>().GetById((long)(Model.Person_Id));
                if (person is PhysicalPerson)
                {
                    person = GetDAO<PhysicalPersonDAO>().GetById((long)Model.Person_Id);
                }
                else
                {
                    person = GetDAO<JuridicalPersonDAO>().GetById((long)Model.Person_Id);
                }
                // Transit issuances are matched by the card's work number. The first one on the
                // same calendar day as the operation is preferred, otherwise the first one
                // returned is used. Without an operation date the first one is taken, and with no
                // issuances at all the value stays null.
                TransitIssuanceView transitOperation = null;
                var transitOperations = GetDAO<TransitIssuanceViewDAO>().GetByWorkNumber(_carView.WorkNumber);
                if (transitOperations.Count > 0)
                {
                    if (Model.OperationDate.HasValue)
                    {
                        var dt = Model.OperationDate.Value;
                        transitOperation = transitOperations.Where(x => x.OperationDate.HasValue && x.OperationDate.Value.Year == dt.Year && x.OperationDate.Value.Month == dt.Month && x.OperationDate.Value.Day == dt.Day).FirstOrDefault();
                    }
                    if (transitOperation == null)
                    {
                        transitOperation = transitOperations.First();
                    }
                }
                PrintDeregistrationThird(_carView, Model, person, transitOperation, paymentType);
            }
        }

        /// <summary>
        /// Печать заявления снятия с учета(четвертый квартал 2012)
        /// </summary>
        public void PrintDeregFourth()
        {
            // Person and transit are chosen exactly as in PrintDeregThird.
            if (IsValidate())
            {
                string paymentType = string.Empty;
                foreach (var paidAction in Model.PaidAction)
                {
                    if (paidAction.Payment.Count > 0)
                    {
                        paymentType = paymentType + GetDAO<PaymentGroupDAO>().GetById((long)GetDAO<PaidActionTypeDAO>().GetById((long)(paidAction.PaidActionType_Id)).PaymentGroup_Id).Name;

                        foreach (var payment in paidAction.Payment)
                        {
                            var payDoc = GetDAO<PaymentDocumentDAO>().GetById((long)(payment.PaymentDocument_Id));
                            paymentType = paymentType + " № " + payDoc.Number +
                                          " от " + string.Format("{0:dd.MM.yyyy г.}", DateHelper.GetDate(payDoc.PaymentDate.Value)) +
                                          " " + payment.Price + "р.,";
                        }
                    }
                }
                var person = GetDAO<PersonDAO>().GetById((long)(Model.Person_Id));
                if (person is PhysicalPerson)
                {
                    person = GetDAO<PhysicalPersonDAO>().GetById((long)Model.Person_Id);
                }
                else
                {
                    person = GetDAO<JuridicalPersonDAO>().GetById((long)Model.Person_Id);
                }
                TransitIssuanceView transitOperation = null;
                var transitOperations = GetDAO<TransitIssuanceViewDAO>().GetByWorkNumber(_carView.WorkNumber);
                if (transitOperations.Count > 0)
                {
                    if (Model.OperationDate.HasValue)
                    {
                        var dt = Model.OperationDate.Value;
                        transitOperation = transitOperations.Where(x => x.OperationDate.HasValue && x.OperationDate.Value.Year == dt.Year && x.OperationDate.Value.Month == dt.Month && x.OperationDate.Value.Day == dt.Day).FirstOrDefault();
                    }
                    if (transitOperation == null)
                    {
                        transitOperation = transitOperations.First();
                    }
                }
                PrintDeregistrationFourth(_carView, Model, person, transitOperation, paymentType);
            }
        }

        /// <summary>
        /// Печать заявления снятия с учета - новый регламент (2014 г.)
        /// </summary>
        public void PrintDeregNewReglament()
        {
            if (!IsValidate())
            {
                return;
            }
            // The model itself is printed, so loading OperationType below also sets it on the
            // model.
            var carDeregistrationOperation = Model;

            // Snapshot whose unit numbers and documents are then taken from the last car
            // operation.
            var autopass = CarAsView;
            // Takes the last car operation in the DAO's order, leaving out types 14 and 98 and
            // write-off deregistration. Unlike PrintDeregistrationYanao, it is not sorted by date
            // here.
            var lastCarOperation = (CarOperation)GetDAO<CarOperationDAO>().GetCarOperations(Model.Car.Id).Where(x => x.OperationType_Id != 14L && x.OperationType_Id != 98L && x.OperationType_Id != PlatformOperationTypeConsts.CarDeregistrationWriteoffOperation).LastOrDefault();


            if (lastCarOperation != null)
            {
                autopass.WorkNumber = lastCarOperation.WorkNumber;
                autopass.EngineNumber = lastCarOperation.EngineNumber;
                autopass.TransmissionNumber = lastCarOperation.TransmissionNumber;
                autopass.MainAxleNumber = lastCarOperation.MainAxleNumber;
                autopass.OtherAxleNumbers = lastCarOperation.OtherAxleNumbers;
                autopass.Color = lastCarOperation.Color;

                if (!string.IsNullOrWhiteSpace(lastCarOperation.GrzSerie) && lastCarOperation.GrzNumber.HasValue)
                {
                    // Plate text is the number padded to four digits, then the series, then the
                    // code padded to two digits. Number 12, series AB and code 7 give "0012 AB
                    // 07".
                    autopass.IssuedGrz = lastCarOperation.GrzNumber.ToString().PadLeft(4, '0') + " " + lastCarOperation.GrzSerie + " " + lastCarOperation.GrzCode.ToString().PadLeft(2, '0');
                }

                // The PSM and SVR of that operation become the presented (discard) documents on
                // the statement, each only when its series and number are both set.
                if (!string.IsNullOrWhiteSpace(lastCarOperation.PsmSerie) && lastCarOperation.PsmNumber.HasValue)
                {
                    autopass.DiscardPsmSerie = lastCarOperation.PsmSerie;
                    autopass.DiscardPsmNumber = lastCarOperation.PsmNumber;
                    autopass.DiscardPsmIssued = lastCarOperation.PsmIssue;
                    autopass.DiscardPsmIssueDate = lastCarOperation.PsmIssueDate;
                }

                if (!string.IsNullOrWhiteSpace(lastCarOperation.SvrSerie) && lastCarOperation.SvrNumber.HasValue)
                {
                    autopass.DiscardSvrSerie = lastCarOperation.SvrSerie;
                    autopass.DiscardSvrNumber = lastCarOperation.SvrNumber;
                    autopass.DiscardSvrIssued = lastCarOperation.SvrIssue;
                    autopass.DiscardSvrIssueDate = lastCarOperation.SvrIssueDate;
                }
            }

            if (carDeregistrationOperation.OperationType == null)
            {
                carDeregistrationOperation.OperationType = GetDAO<OperationTypeDAO>().GetById((long)carDeregistrationOperation.OperationType_Id);
            }


            // The short print name of the inspectorate found by code 0 is passed as the second
            // department.
            var departmentSecondType = GetDAO<InspectorateDAO>().GetByCode(0).ShortPrintName;

            //Оплаченные документы для печати
            var paymentDAO = GetDAO<PaymentDocumentDAO>();
            // Payment documents come from both the stored paid actions and the model's in-memory
            // ones. The HashSet keeps only one of any documents that compare equal.
            var paymentDocuments = new HashSet<PaymentDocument>();
            var paidActions = GetDAO<PaidActionDAO>().Get(carDeregistrationOperation.Id);
            paymentDocuments.UnionWith(paidActions.Concat(carDeregistrationOperation.PaidAction)
            .SelectMany(paidAction => paidAction.Payment.Select(payment => paymentDAO.GetById((long)payment.PaymentDocument_Id))));

            RegistrationBlankWordManager.PrintStatementNewReglamentForDeregistration(carDeregistrationOperation, autopass,
                paymentDocuments, departmentSecondType, Current.Inspector.InitialsName,
                Current.RegionCode.ToString(),
                ClientOptionManager.TemplatesType);
        }
        public void PrintFinal()
        {
            if (IsValidate())
            {
                var person = (Person)GetDAO<PersonDAO>().GetById((long)(Model.Person_Id));
                // The deregistration type text is "Снять с учёта" by default and "Списать" for a
                // write-off reason.
                var typeOfDeregistration = "Снять с учёта";
                if (DeregistrationReason != null && DeregistrationReason.Id == DeregistrationReasonConsts.WriteOff)
                {
                    typeOfDeregistration = "Списать";
                }
                var carView = CarAsView;
                // SVR data comes from transit issuances looked up by current PSM, person number
                // and the snapshot's operation date; a null result becomes an empty string. This
                // reads Model.Person.Number, so the model's person must be loaded.
                var svrData = GetDAO<TransitIssuanceViewDAO>().GetByPsm(carView.CurrentPsm, Model.Person.Number, carView.OperationDate, null) ?? string.Empty;

                // The two calls differ only in the physical person flag.
                if (Model.Person is PhysicalPerson)
                {
                    RegistrationBlankWordManager.PrintFinalFlUl(true, typeOfDeregistration, carView, "-", svrData, Model.OperationDate);
                }
                else
                {
                    RegistrationBlankWordManager.PrintFinalFlUl(false, typeOfDeregistration, carView, "-", svrData, Model.OperationDate);
                }
            }
        }
        public bool IsCheckPsmAndSvrIssueDateOnDeregistration { get; private set; }

        #endregion
        #endregion
    }
}
