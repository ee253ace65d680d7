/*
 * Checks a car registration operation before it is saved or printed, opens the child forms for
 * engine model, factory, certificate and EPGU statement, edits the special notes text and prints
 * registration statements. IsValidate runs a fixed chain of checks. Each failing check shows a
 * message through _view and returns false at once, and entity validation from Client runs last.
 * Besides checking, IsValidate copies the main OSAGO fields onto the first Osago entry. Both print
 * methods call IsValidate first, then build name lookups and payment text and pass them to
 * RegistrationBlankWordManager. Dispose detaches the handlers and collections that the rest of the
 * class subscribes to.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Text.RegularExpressions;
using System.Transactions;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.NSI;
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
using IS.DaldeNia.UI.Registration.Views;


namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        /// <summary>
        /// Returns true only when every check passes. The order matters: the first failing check
        /// decides which single message the user sees, and the OSAGO copy step runs only if the
        /// checks before it have passed.
        /// </summary>
        protected override bool IsValidate()
        {
            // Only the first laminating bag entry is checked. The operation fails when that entry
            // exists but has no SpecialDocument attached.
            if ((Model.OperationSpecialDocument.FirstOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.LaminatingBag) != null) && (Model.OperationSpecialDocument.First(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.LaminatingBag).SpecialDocument == null))
            {
                _view.ShowMessage("Отсутствуют ламинационные пакеты!", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // The GRZ requirement is met either by a Grz special document entry or by a non-empty
            // ReissueGRZ string.
            if (Model.OperationSpecialDocument.All(x => x.SpecialDocumentType_Id != PlatformSpecialDocumentTypeConsts.Grz) && String.IsNullOrEmpty(Model.ReissueGRZ))
            {
                _view.ShowMessage("В операции регистрации отсутствует выдача ГРЗ.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // The PSM requirement applies only when adding, under either rule set, and only when
            // IsRequiredPSM is set.
            if (ExecuteType == ExecuteType.Add || ExecuteType == ExecuteType.AddByOldRules)
            {
                if (IsRequiredPSM)
                {
                    // The PSM requirement is met by a Psm special document entry, or by a
                    // discarded PSM whose serie, number and issue date are all filled. If any one
                    // of those three is null and there is no Psm entry, the check fails.
                    if (Model.OperationSpecialDocument.All(x => x.SpecialDocumentType_Id != PlatformSpecialDocumentTypeConsts.Psm) &&
                        (Model.Car.DiscardPsmSerie == null || Model.Car.DiscardPsmNumber == null || Model.Car.DiscardPsmIssueDate == null))
                    {
                        _view.ShowMessage("В операции регистрации отсутствует предъявление или выдача ПСМ.", MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                        return false;
                    }
                }
            }

            
            // At least one ownership document or a leasing record is required.
            if (Model.Car.OwnershipDocument.Count == 0 && Model.Car.Leasing == null)
            {
                _view.ShowMessage("Добавьте документ на право собственности или договор лизинга.",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // Serie and Number are required only when HasOsago is set, MainOsago exists and no
            // NotStandardNumber is given.
            if (HasOsago && Model.Car.MainOsago != null && Model.Car.MainOsago.NotStandardNumber == null)
            { 
                if (Model.Car.MainOsago.Serie == null || Model.Car.MainOsago.Number == null)
                {
                    _view.ShowMessage("Не заполнены поля ОСАГО.",
                        MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            
            // The date order is compared only when both dates are present. Equal start and end
            // dates pass.
            if (Model.Car.MainOsago != null && Model.Car.MainOsago.EndDate != null
                && Model.Car.MainOsago.StartDate != null && Model.Car.MainOsago.EndDate < Model.Car.MainOsago.StartDate)
            {
                _view.ShowMessage("Дата окончания ОСАГО не может быть меньше даты начала.", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // Copies the company, serie and number from MainOsago onto the first entry of the
            // Osago collection. This happens before Client.Validate, so entity validation sees the
            // copied values.
            if (Model.Car.MainOsago != null)
            {
                Model.Car.Osago.First().InsuranceCompany_Id = Model.Car.MainOsago.InsuranceCompany_Id;
                Model.Car.Osago.First().InsuranceCompany = Model.Car.MainOsago.InsuranceCompany;
                Model.Car.Osago.First().Serie = Model.Car.MainOsago.Serie;
                Model.Car.Osago.First().Number = Model.Car.MainOsago.Number;
            }
            
            // The accepted range is 1930 through the current year, inclusive at both ends. For
            // example, 1930 passes and 1929 fails.
            if (Model.Car.IssueYear < 1930 || Model.Car.IssueYear > DateTime.Now.Year)
            {
                _view.ShowMessage("Год выпуска машины не может быть меньше 1930-го года или больше текущего.",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // The trailer rule is applied only when the mark and its car name are known, because
            // the group lookup needs CarName.MarkGroup_Id.
            if (Model.Car.Mark != null && Model.Car.Mark.CarName != null)
            {
                // Resolves the car's mark group to its top-level group. Only the top-level group
                // is compared with the trailer constant.
                var musCarTypeId = MarkGroupDAO.GetLevel1MarkGroup(Model.Car.Mark.CarName.MarkGroup_Id);
                if (musCarTypeId == MarkGroupConsts.Trailer)
                {
                    // For a trailer, every aggregate document must be of the Work type. The first
                    // document of any other type stops validation.
                    foreach (AggregateDocument aggregateDocument in Model.AggregateDocument)
                    {
                        if (aggregateDocument.AggregateType_Id != AggregateTypeConsts.Work)
                        {
                            _view.ShowMessage("Документы на номерной агрегат не могут выдаваться на прицеп, если только номерной агрегат не является рамой.",
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                            return false;
                        }
                    }
                }
            }

            // Each region option below is read through this DAO, and a value of "1" switches on
            // the extra check that follows it.
            var RegionOptionDAO = GetDAO<RegionOptionDAO>();
            // With this option at "1", a non-empty ReissueGRZ containing any Latin letter fails
            // validation.
            if (RegionOptionDAO.Get(RegionOptionConsts.REGOPTS_ALLOW_ENG_SYMBOL_IN_GRZ_NOTE).ValueData == "1" && !String.IsNullOrEmpty(Model.ReissueGRZ) && new Regex("[a-zA-Z]+").IsMatch(Model.ReissueGRZ))
            {
                _view.ShowMessage("Наличие латинских символов в ГРЗ недопустимо." +
                                  " Установите соответствующую областную опцию, чтобы разрешить ввод латинских символов в повторной выдаче.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // With this option at "1", a filled discarded PSM serie also needs an issue date.
            if (RegionOptionDAO.Get(RegionOptionConsts.REGOPTS_REGDOC_ALLOW_USEREMPTYPSMISSUEDATE).ValueData == "1" && !String.IsNullOrEmpty(Model.Car.DiscardPsmSerie))
            {
                if (Model.Car.DiscardPsmIssueDate == null)
                {
                    _view.ShowMessage("Не заполнена дата выдачи предъявленного ПСМ.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            if (RegionOptionDAO.Get(RegionOptionConsts.REGOPTS_REGDOCUMENT_CLOSENOCHECKSTOLENPSM).ValueData == "1")
            {
                // When the discarded PSM number is nonzero, any other registered car holding the
                // same PSM makes validation fail.
                if (Model.Car.DiscardPsmNumber != 0)
                {
                    // Builds the PSM key as the serie, a space, then the number padded to six
                    // digits. For example, serie AB with number 1234 gives "AB 001234".
                    var CarByPsmList = GetDAO<CarViewDAO>().GetByPsmOnRegistration(Model.Car.DiscardPsmSerie + ' ' + Model.Car.DiscardPsmNumber.ToString().PadLeft(6, '0'));
                    // Records belonging to this same car are ignored, so the car does not conflict
                    // with itself when it is edited again.
                    if (CarByPsmList != null && CarByPsmList.Any(x => x.Car_Id != Model.Car_Id))
                    {
                        _view.ShowMessage("Машина с таким предъявленным ПСМ числится на учёте.", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
                         return false;
                    }
                }
            }


            //переменная содержит список ошибок
            List<DbEntityValidationResult> valresult = Client.Validate().ToList();

            // When entity validation reports results, only one result is shown. It is picked in a
            // fixed priority order: Car, AggregateDocument, OwnershipDocument, Osago, Leasing,
            // CarOperation, and otherwise the first result.
            if (valresult.Count > 0)
            {
                DbEntityValidationResult error = valresult.FirstOrDefault(x => x.Entry.Entity is Car); // ошибки в машине

                if (error == null)
                    error = valresult.FirstOrDefault(x => x.Entry.Entity is AggregateDocument); // ошибки в аггрегате

                if (error == null)
                    error = valresult.FirstOrDefault(x => x.Entry.Entity is OwnershipDocument); // ошибки в документе на право собственности

                if (error == null)
                    error = valresult.FirstOrDefault(x => x.Entry.Entity is Osago); // ошибки в осаго

                if (error == null)
                    error = valresult.FirstOrDefault(x => x.Entry.Entity is Leasing); // ошибки в лизинге

                if (error == null)
                    error = valresult.FirstOrDefault(x => x.Entry.Entity is CarOperation); // ошибки в операции

                if (error == null)
                    error = valresult[0]; // ошибка не определена

                // If the chosen result has no validation errors, nothing is shown and the method
                // falls through to return true.
                if (error.ValidationErrors.Count > 0)
                {
                    // Errors on aggregate or submitted documents switch the view to the mark info
                    // tab. Every other entity switches to the car info tab, so the faulty field is
                    // visible before the errors are listed.
                    if (error.Entry.Entity is AggregateDocument || error.Entry.Entity is SubmittedDocument)
                        _view.ChangeTab(ViewConstants.TAB_CAR_MARKINFO);
                    else
                        _view.ChangeTab(ViewConstants.TAB_CAR_CARINFO);

                    ShowErrors(error, error.Entry.Entity);

                    return false;
                }
            }

            return true;
        }

        public void SelectEngineModel()
        {
            _view.SelectEngineModel.Execute(DataFormExecuteType.ChildSelect, new AfterExecuteAction<EngineModel>(item =>
            {
            }));
        }

        public void AddCertificate()
        {
            // Does nothing unless a mark origin factory has been chosen, because the new
            // certificate is linked to it.
            if (MarkOriginFactory != null)
            {
                long? idCertificate = null;
                // The certificate form opens in Add mode for the factory's OriginFactory. The
                // callback records the new certificate id and saves a link row between the factory
                // and the certificate.
                _view.CertificateEditForm.Execute(ExecuteType.Add, null, new AfterExecuteAction<Certificate>(item =>
                {
                    // The id is kept only when a certificate was returned.
                    if (item != null)
                        idCertificate = item.Id;
                    // The link is saved in its own unit of work with its own SaveChanges. When the
                    // callback returns no certificate, nothing is written.
                    using (UnitOfWork uow = new UnitOfWork(false))
                    {
                        if (item != null)
                        {
                            MarkOriginFactoryCertificate markOriginFactoryCertificate = new MarkOriginFactoryCertificate();
                            markOriginFactoryCertificate.Certificate_Id = item.Id;
                            markOriginFactoryCertificate.MarkOriginFactory_Id = MarkOriginFactory.Id;
                            new MarkOriginFactoryCertificateDAO(uow).Add(markOriginFactoryCertificate);
                            uow.SaveChanges();
                        }
                    }
                }), MarkOriginFactory.OriginFactory);
                // Refreshes the collections for the factory before the car is pointed at the saved
                // link.
                FillCollections(MarkOriginFactory);
                // The car's certificate link is set only when the callback has already supplied an
                // id by this point. The link row is then reloaded by factory id and certificate
                // id.
                if (idCertificate != null)
                    Model.Car.MarkOriginFactoryCertificate = GetDAO<MarkOriginFactoryCertificateDAO>().GetOnMarkOriginFactoryAndCertificate(MarkOriginFactory.Id, idCertificate.Value);
            }
        }
        public void SelectFactory()
        {
            // The chosen factory is handed to setMarkOriginFactory.
            _view.SelectFactory.Execute(DataFormExecuteType.ChildSelect, new AfterExecuteAction<OriginFactory>(setMarkOriginFactory));
        }
        public void OpenStatement()
        {
            // The statement form opens in view-only mode, and only when the operation carries an
            // EPGU statement id. The statement is loaded with GetByPguId.
            if (Model.EPGUStatement_Id != null)
                _view.EPGUCarRegistrationStatementEditForm.
                    Execute(ExecuteType.View, GetDAO<EPGUCarRegistrationStatementDAO>().GetByPguId(Model.EPGUStatement_Id));
        }

        public override void Dispose()
        {
            // Clears the async handlers and unsubscribes from the model, the car and the ownership
            // collection. This removes the references those publishers hold to this view model.
            _myAsyncCarPropertyChanged = null;
            _myAsyncModelPropertyChanged = null;

            Model.PropertyChanged -= Model_PropertyChanged;
            Model.Car.PropertyChanged -= Car_PropertyChanged;

            // The CollectionChanged handler is detached before the collection is disposed, and
            // base.Dispose runs last.
            OwnershipDocumentCollection.CollectionChanged -= OwnershipDocumentCollection_CollectionChanged;

            OwnershipDocumentCollection.Dispose();
            AggregateDocumentCollection.Dispose();
            SubmittedDocumentCollection.Dispose();

            base.Dispose();
        }

        public void SetWithoutRecourseLimitationToPsmNotes(Boolean withoutRecourseLimitation)
        {
            // When notes already exist and the flag is set, the marker is appended with a leading
            // space, unless the same case-sensitive text is already present.
            if (!String.IsNullOrEmpty(Model.SpecialNotes))
            {
                if (withoutRecourseLimitation)
                {
                    if (!Model.SpecialNotes.Contains(WITHOUT_RECOURSE_LIMITATION))
                        Model.SpecialNotes = Model.SpecialNotes + " " + WITHOUT_RECOURSE_LIMITATION;
                }
                else
                    Model.SpecialNotes = Model.SpecialNotes.Replace(" " + WITHOUT_RECOURSE_LIMITATION, "").Replace(WITHOUT_RECOURSE_LIMITATION, "").Replace(" " + WITHOUT_RECOURSE_LIMITATION.ToUpper(), "").Replace(WITHOUT_RECOURSE_LIMITATION.ToUpper(), "");

            }
            else
                if (withoutRecourseLimitation)
                Model.SpecialNotes = WITHOUT_RECOURSE_LIMITATION;
        }

        /// <summary>
        /// ТПО в примечание ПСМ
        /// </summary>
        public void AddUtilizationTaxToPsmNotes()
        {
            // Builds the fragment to append: a leading space only when notes already exist, then
            // the tax type name.
            string UtilizationTax = string.Empty;

            UtilizationTax += !String.IsNullOrEmpty(Model.SpecialNotes) ? " " : "";
            UtilizationTax += UtilizationTaxType.Name;
            // The TPO number is added only when the selected type has the same name as the first
            // entry of UtilizationTaxTypes. For example, with existing notes X, that first type
            // named N and number 5, the notes become X, a space, N, then the TPO text ending in 5.
            UtilizationTax += (UtilizationTaxType.Name == UtilizationTaxTypes[0].Name) ? ". ТПО № " + Model.UtilizationTaxNumber : "";
            // The fragment is appended only when its trimmed text is not already in the notes.
            // Calling the method twice therefore adds it once, and null notes are treated as empty
            // by the string concatenation.
            if (Model.SpecialNotes == null || Model.SpecialNotes.IndexOf(UtilizationTax.Trim()) <= -1)
            {
                Model.SpecialNotes += UtilizationTax;
            }
            
        }

        private void PrintRegStatement()
        {
            // Printing happens only when IsValidate passes. Because IsValidate also copies the
            // main OSAGO fields, the print sees those copied values.
            if (IsValidate())
            {
                var person = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);
                GetDAO<IdentityDocumentTypeDAO>().GetAll();

                // Both dictionaries are keyed by id, so repeated companies or aggregate types
                // appear once. Entries with no id, or an id that the DAO does not find, are
                // skipped.
                var insuranceDict = new Dictionary<long, string>();
                var aggregateDict = new Dictionary<long, string>();
              

                if (Model.Car.Osago != null)
                {
                    foreach (var osago in Model.Car.Osago)
                    {
                        InsuranceCompany insuranceCompany = null;
                        if (osago.InsuranceCompany_Id.HasValue)
                        {
                            insuranceCompany = GetDAO<InsuranceCompanyDAO>().GetById(osago.InsuranceCompany_Id.Value);

                            if (insuranceCompany != null)
                            {
                                if (!insuranceDict.ContainsKey(osago.InsuranceCompany_Id.Value))
                                    insuranceDict.Add(osago.InsuranceCompany_Id.Value, insuranceCompany.Name);
                            }
                        }
                    }
                }

                foreach (var aggregate in Model.AggregateDocument)
                {
                    AggregateType aggregateType = null;
                    if (aggregate.AggregateType_Id.HasValue)
                    {
                        aggregateType = GetDAO<AggregateTypeDAO>().GetById(aggregate.AggregateType_Id.Value);
                        if (aggregateType != null)
                        {
                            if (!aggregateDict.ContainsKey(aggregate.AggregateType_Id.Value))
                                aggregateDict.Add(aggregate.AggregateType_Id.Value, aggregateType.Name);
                        }
                    }
                }

                // The inspectorate name uses AccusativePrintName when it is not blank, and
                // otherwise falls back to Name.
                RegistrationBlankWordManager.PrintStatementForRegistration(Model, CarAsView, insuranceDict, aggregateDict,
                    !String.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.AccusativePrintName : Current.Inspectorate.Name,
                    ClientOptionManager.RemoveCommas, ClientOptionManager.TemplatesType);

            }
        }
        public void PrintRegStatementThird()
        {
            // Nothing is printed when validation fails.
            if (!IsValidate()) { return; }

            var person = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);
            GetDAO<IdentityDocumentTypeDAO>().GetAll();

            var insuranceDict = new Dictionary<long, string>();
            // Builds one text covering all paid actions that have at least one payment.
            var paymentString = String.Empty;

            if (Model.Car.Osago != null)
            {
                foreach (var osago in Model.Car.Osago)
                {
                    InsuranceCompany insuranceCompany = null;
                    if (osago.InsuranceCompany_Id.HasValue)
                    {
                        insuranceCompany = GetDAO<InsuranceCompanyDAO>().GetById(osago.InsuranceCompany_Id.Value);

                        if (insuranceCompany != null)
                        {
                            if (!insuranceDict.ContainsKey(osago.InsuranceCompany_Id.Value))
                                insuranceDict.Add(osago.InsuranceCompany_Id.Value, insuranceCompany.Name);
                        }
                    }
                }
            }
            foreach (var paidAction in Model.PaidAction)
            {
                if (paidAction.Payment.Count > 0)
                {
                    // The payment group name is found through the paid action type's
                    // PaymentGroup_Id.
                    paymentString += GetDAO<PaymentGroupDAO>().GetById(GetDAO<PaidActionTypeDAO>().GetById(paidAction.PaidActionType_Id.Value).PaymentGroup_Id.Value).Name;
                    foreach (var payment in paidAction.Payment)
                    {
                        var paymentDocument = GetDAO<PaymentDocumentDAO>().GetById(payment.PaymentDocument_Id.Value);
                        // Each payment adds its number, its date formatted as day, month and year
                        // with a suffix, and its price, each entry ending in a comma. For example,
                        // a group G with two payments yields G, then two number, date and price
                        // entries, each ending with a comma, with no extra separator before the
                        // next group.
                        paymentString += " № " + paymentDocument.Number +
                                         " от " + String.Format("{0:dd.MM.yyyy г.}", DateHelper.GetDate(paymentDocument.PaymentDate.Value)) + " " + payment.Price.ToString() + "р.,";
                    }
                }
            }

            // Unlike the other print method, the inspectorate name falls back to ShortPrintName.
            // The inspector's initials and the region code are also passed to the template.
            RegistrationBlankWordManager.PrintStatementThirdForRegistration(Model, CarAsView, paymentString,
                !String.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName) ? Current.Inspectorate.AccusativePrintName : Current.Inspectorate.ShortPrintName,
                Current.Inspector.InitialsName, Current.RegionCode.ToString(), insuranceDict, ClientOptionManager.TemplatesType);
        }
    }
}
