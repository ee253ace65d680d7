/*
 * Prints the registration statement, deregistration forms, card and final form for the car
 * registration operation being edited. Most print methods first call IsValidate and stop if it
 * fails. They then resolve ids on the model into display data through GetDAO lookups, such as
 * insurance company names, aggregate type names and payment-document text. That data goes to
 * RegistrationBlankWordManager together with Model, CarAsView, the current inspector and
 * inspectorate, and client options. The deregistration methods instead build a
 * CarDeregistrationOperation from the empowered-person fields and hand it to static methods of
 * CarDeregistrationOperationEditViewModel.
 */
using System;
using System.Linq;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using System.Collections.Generic;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.SpecialDocument;
using IS.DaldeNia.UI.Common;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        /// <summary>
        /// Builds two payment strings split by payment group, plus an id-to-name map of the
        /// insurance companies on the car's OSAGO policies, and prints the Belgorod form with them.
        /// </summary>
        public void PrintRegStatementBelgorod()
        {
            if (!IsValidate())
                return;
            var personDAO = GetDAO<PersonDAO>();
            var person = personDAO.GetById(Model.Person_Id.Value);
            var identityDocumentTypes = GetDAO<IdentityDocumentTypeDAO>().GetAll();

            // Keyed by insurance company id, so several policies from one company yield a single
            // entry. If the car has no policies the map stays empty but is still passed to the
            // printer.
            var insuranscecompanyDict = new Dictionary<long, string>();
            var payStringMain = string.Empty;
            var payStringCountry = string.Empty;
            if (Model.Car.Osago != null)
            {
                foreach (var osago in Model.Car.Osago)
                {
                    InsuranceCompany insuranceCompany = null;
                    // A policy with no company id, or whose id finds no company, adds nothing to
                    // the map.
                    if (osago.InsuranceCompany_Id != null)
                    {
                        var insuranceCompanyDAO = GetDAO<InsuranceCompanyDAO>();
                        insuranceCompany = insuranceCompanyDAO.GetById(osago.InsuranceCompany_Id.Value);
                        if (insuranceCompany != null)
                        {
                            if (!insuranscecompanyDict.ContainsKey(osago.InsuranceCompany_Id.Value))
                                insuranscecompanyDict.Add(osago.InsuranceCompany_Id.Value, insuranceCompany.Name);
                        }
                    }
                }
            }
            // Appends "Type № Number от dd.MM.yyyy г." to the running string, separated by ", ",
            // unless that exact text is already contained in it. For example, "A № 1 от 01.02.2020
            // г." plus a second document B gives "A № 1 от 01.02.2020 г., B № 2 от …", while a
            // repeat of A leaves the string unchanged. PaymentDate.Value throws if the document
            // has no payment date.
            Func<string, PaymentDocument, string> getPaymentDocumentString = (payString, paymentDocument) =>
            {
                var paymentDocNew = string.Concat(paymentDocument.TypeStr, " № ", paymentDocument.Number, " от ", string.Format("{0:dd.MM.yyyy г.}", DateHelper.GetDate(paymentDocument.PaymentDate.Value)));
                if (!payString.Contains(paymentDocNew))
                    payString += string.IsNullOrEmpty(payString) ? paymentDocNew : ", " + paymentDocNew;
                return payString;
            };
            // Paid actions with no payments are skipped, so their type is never looked up.
            foreach (var paidAction in Model.PaidAction)
            {
                if (paidAction.Payment.Count > 0)
                {
                    var paidActionPaymentGroup_Id =
                        GetDAO<PaidActionTypeDAO>().GetById(paidAction.PaidActionType_Id.Value).PaymentGroup_Id;
                    foreach (var payment in paidAction.Payment)
                    {
                        var paymentDocument = GetDAO<PaymentDocumentDAO>().GetById(payment.PaymentDocument_Id.Value);
                        // PaymentGroup_Id is nullable. Group 3 feeds the country string, while any
                        // other group, including null, falls to default and feeds the main string.
                        switch (paidActionPaymentGroup_Id)
                        {
                            case 3:
                                payStringCountry = getPaymentDocumentString(payStringCountry, paymentDocument);
                                break;
                            default:
                                payStringMain = getPaymentDocumentString(payStringMain, paymentDocument);
                                break;
                        }
                    }
                }
            }

            // The country string is passed before the main string, matching the parameter order of
            // the printer.
            RegistrationBlankWordManager.PrintStatementForRegistrationBelgorod(
                Model,
                Model.Car,
                CarAsView,
                payStringCountry,
                payStringMain,
                Current.Inspector,
                Current.Inspectorate,
                Current.RegionCode.ToString(),
                insuranscecompanyDict,
                ClientOptionManager.TemplatesType);
        }

        /// <summary>
        /// Unlike the Belgorod form, this takes a single insurance company from the
        /// OsagoInsuranceCompany_Id property rather than from the car's policy list.
        /// </summary>
        public void PrintRegStatementFourth()
        {
            if (!IsValidate())
                return;
            var personDAO = GetDAO<PersonDAO>();
            var person = personDAO.GetById(Model.Person_Id.Value);
            var identityDocumentTypes = GetDAO<IdentityDocumentTypeDAO>().GetAll();

            // Both strings stay empty when there is no company or no payments, and the form is
            // still printed.
            string pay = string.Empty, insuranceCompanyName = string.Empty;
            
            if (OsagoInsuranceCompany_Id != null)
            {
                var insuranceCompanyDAO = GetDAO<InsuranceCompanyDAO>();
                var insuranceCompany = insuranceCompanyDAO.GetById(OsagoInsuranceCompany_Id.Value);
                if (insuranceCompany != null)
                    insuranceCompanyName = insuranceCompany.Name;
            }

            foreach (var paidAction in Model.PaidAction)
            {
                if (paidAction.Payment.Count > 0)
                {
                    // For each paid action the payment group name is appended, followed by one
                    // fragment per payment. A group G with two payments gives "G № 5 от 01.02.2020
                    // г. 850р., № 6 от 03.02.2020 г. 500р.,". The next group's name follows
                    // directly after the trailing comma. PaymentGroup_Id.Value throws if the
                    // action type has no group.
                    pay += GetDAO<PaymentGroupDAO>()
                    .GetById(GetDAO<PaidActionTypeDAO>().GetById(paidAction.PaidActionType_Id.Value).PaymentGroup_Id.Value)
                    .Name;
                    foreach (var payment in paidAction.Payment)
                    {
                        var paymentDocument = GetDAO<PaymentDocumentDAO>().GetById(payment.PaymentDocument_Id.Value);
                        pay +=
                            " № " + paymentDocument.Number + " от " +
                            string.Format("{0:dd.MM.yyyy г.}", DateHelper.GetDate(paymentDocument.PaymentDate.Value)) + " " +
                            payment.Price.ToString() + "р.,";
                    }
                }
            }
            // The inspectorate's accusative name is used when it is not blank, otherwise its short
            // print name.
            RegistrationBlankWordManager.PrintStatementFourth(
                Model, 
                CarAsView,
                null,
                string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName)
                        ? Current.Inspectorate.ShortPrintName
                        : Current.Inspectorate.AccusativePrintName,
                Current.Inspector.InitialsName, 
                true, 
                insuranceCompanyName,
                pay,
                ClientOptionManager.TemplatesType);
        }

        /// <summary>
        /// Collects payment documents from the stored paid actions of this operation and from the
        /// in-memory ones, then prints the new-regulation statement.
        /// </summary>
        public void PrintRegStatementNewReglament()
        {
            if (!IsValidate())
                return;
            // Loads the operation type entity from its id when the navigation property is not yet
            // populated, so the printer receives it filled in.
            if (Model.OperationType == null)
                Model.OperationType = GetDAO<OperationTypeDAO>().GetById(Model.OperationType_Id.Value);

            // Takes the short print name of the inspectorate with code 0, not the current
            // inspectorate.
            var inspectorShortPrintName = GetDAO<InspectorateDAO>().GetByCode(0)
                .ShortPrintName;

            var paymentDAO = GetDAO<PaymentDocumentDAO>();
            HashSet<PaymentDocument> paymentDocumentSet = new HashSet<PaymentDocument>();
            // Paid actions read from storage for Model.Id are concatenated with Model.PaidAction.
            // The HashSet drops a document reached through both lists only as far as
            // PaymentDocument equality recognises it as the same one.
            var paidActions = GetDAO<PaidActionDAO>().Get(Model.Id);
            paymentDocumentSet.UnionWith(paidActions.Concat(Model.PaidAction).SelectMany(paidAction => paidAction.Payment.Select(payment => paymentDAO.GetById(payment.PaymentDocument_Id.Value))));
            RegistrationBlankWordManager.PrintStatementNewReglamentForRegistration(
                Model,
                CarAsView,
                paymentDocumentSet,
                inspectorShortPrintName,
                Current.Inspector.InitialsName,
                Current.RegionCode.ToString(),
                ClientOptionManager.TemplatesType);
        }



        /// <summary>
        /// The whole body runs only when validation succeeds. It gathers insurance company names as
        /// the Belgorod form does, adds aggregate type names, and prints the RB form.
        /// </summary>
        public void PrintRegStatementRB()
        {
            if (IsValidate())
            {
                var personDAO = GetDAO<PersonDAO>();
                var person = personDAO.GetById(Model.Person_Id.Value);
                var identityDocumentTypes = GetDAO<IdentityDocumentTypeDAO>().GetAll();

                var insuranscecompanyDict = new Dictionary<long, string>();
                if (Model.Car.Osago != null)
                {
                    foreach (var osago in Model.Car.Osago)
                    {
                        InsuranceCompany insuranceCompany = null;
                        if (osago.InsuranceCompany_Id != null)
                        {
                            var insuranceCompanyDAO = GetDAO<InsuranceCompanyDAO>();
                            insuranceCompany = insuranceCompanyDAO.GetById(osago.InsuranceCompany_Id.Value);
                            if (insuranceCompany != null)
                            {
                                if (!insuranscecompanyDict.ContainsKey(osago.InsuranceCompany_Id.Value))
                                    insuranscecompanyDict.Add(osago.InsuranceCompany_Id.Value,
                                        insuranceCompany.Name);
                            }
                        }
                    }
                }

                // Maps aggregate type id to name, one entry per distinct type. Documents with no
                // type id, or an id that resolves to nothing, are skipped.
                var aggregateTypeDict = new Dictionary<long, string>();
                foreach (var aggregateDocument in Model.AggregateDocument)
                {
                    AggregateType aggregateType = null;
                    if (aggregateDocument.AggregateType_Id != null)
                    {
                        var aggregateTypeDAO = GetDAO<AggregateTypeDAO>();
                        // The cast to long is safe here because the null check above has already
                        // passed.
                        aggregateType = aggregateTypeDAO.GetById((long)aggregateDocument.AggregateType_Id);
                        if (aggregateType != null)
                        {
                            if (!aggregateTypeDict.ContainsKey(aggregateDocument.AggregateType_Id.Value))
                                aggregateTypeDict.Add(aggregateDocument.AggregateType_Id.Value,
                                    aggregateType.Name);
                        }
                    }
                }

                // The inspector's full name and the inspectorate's short print name are passed,
                // together with the RemoveCommas option.
                RegistrationBlankWordManager.PrintStatementForRegistrationRB(
                    Model,
                    CarAsView,
                    insuranscecompanyDict,
                    aggregateTypeDict,
                    Current.Inspector.FullName,
                    Current.Inspectorate.ShortPrintName,
                    ClientOptionManager.RemoveCommas,
                    ClientOptionManager.TemplatesType);

            }
        }

        /// <summary>
        /// Prints the third deregistration form for the car without leaving this operation, and
        /// does nothing when CarAsView is null. The CarDeregistrationOperation is built only to be
        /// handed to the printer, and this method does not store it. It carries the current time,
        /// the empowered-person fields of this operation and the reason
        /// DeregistrationReasonConsts.Other.
        /// </summary>
        public void PrintDeregistrationThird()
        {
            if (CarAsView != null)
            {
                // The operation type id 14 is passed both as an id and as the entity loaded by
                // that id, so the two agree. The owner comes from CarAsView.Person_Id.
                var operationToPrint = new CarDeregistrationOperation(
                    DateTime.Now,
                    "",
                    CarAsView.Person_Id.Value,
                    14,
                    Current.Inspector_Id,
                    null,
                    null,
                    null,
                    null,
                    null,
                    false,
                    Model.EmpoweredSurname,
                    Model.EmpoweredFirstname,
                    Model.EmpoweredMiddlename,
                    Model.EmpoweredIdentityDocumentType_Id,
                    Model.EmpoweredIdentityDocumentNumber,
                    Model.EmpoweredIdentityDocumentIssued,
                    Model.EmpoweredAuthorityDocument,
                    Model.EmpoweredIdentityDocumentIssueDate,
                    GetDAO<OperationTypeDAO>().GetById(14),
                    GetDAO<PersonDAO>().GetById(CarAsView.Person_Id.Value),
                    GetDAO<InspectorDAO>().GetById(Current.Inspector_Id),
                    GetDAO<DeregistrationReasonDAO>().GetById(DeregistrationReasonConsts.Other),
                    Model.Car,
                    Model.EmpoweredIdentityDocumentType);

                // GetObjectType unwraps an Entity Framework proxy to its entity type, so a lazily
                // loaded physical person still matches typeof(PhysicalPerson). Without it a proxy
                // would fall into the juridical branch. The person is then reloaded through the
                // matching DAO to obtain the typed entity.
                Person emploee;
                if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.Person.GetType()) == typeof(PhysicalPerson))
                {
                    emploee = GetDAO<PhysicalPersonDAO>().GetById(Model.Person_Id.Value);
                }
                else
                {
                    emploee = GetDAO<JuridicalPersonDAO>().GetById(Model.Person_Id.Value);
                }

                // Model.Person_Id supplies the person passed as the third argument, while the
                // operation's owner comes from CarAsView.Person_Id.
                CarDeregistrationOperationEditViewModel.PrintDeregistrationThird(CarAsView, operationToPrint, emploee, null, null);
            }
        }
        /// <summary>
        /// Builds the same operation and the same typed person as PrintDeregistrationThird, and
        /// differs only in calling the fourth-form print method. A change to one construction
        /// likely needs the same change in the other.
        /// </summary>
        public void PrintDeregistrationFourth()
        {
            if (CarAsView != null)
            {
                var operationToPrint = new CarDeregistrationOperation(
                    DateTime.Now,
                    "",
                    CarAsView.Person_Id.Value,
                    14,
                    Current.Inspector_Id,
                    null,
                    null,
                    null,
                    null,
                    null,
                    false,
                    Model.EmpoweredSurname,
                    Model.EmpoweredFirstname,
                    Model.EmpoweredMiddlename,
                    Model.EmpoweredIdentityDocumentType_Id,
                    Model.EmpoweredIdentityDocumentNumber,
                    Model.EmpoweredIdentityDocumentIssued,
                    Model.EmpoweredAuthorityDocument,
                    Model.EmpoweredIdentityDocumentIssueDate,
                    GetDAO<OperationTypeDAO>().GetById(14),
                    GetDAO<PersonDAO>().GetById(CarAsView.Person_Id.Value),
                    GetDAO<InspectorDAO>().GetById(Current.Inspector_Id),
                    GetDAO<DeregistrationReasonDAO>().GetById(DeregistrationReasonConsts.Other),
                    Model.Car,
                    Model.EmpoweredIdentityDocumentType);

                Person emploee;
                // Same proxy unwrapping as in PrintDeregistrationThird, so a lazily loaded
                // physical person is not treated as juridical.
                if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.Person.GetType()) == typeof(PhysicalPerson))
                {
                    emploee = GetDAO<PhysicalPersonDAO>().GetById(Model.Person_Id.Value);
                }
                else
                {
                    emploee = GetDAO<JuridicalPersonDAO>().GetById(Model.Person_Id.Value);
                }
                CarDeregistrationOperationEditViewModel.PrintDeregistrationFourth(CarAsView, operationToPrint, emploee, null, null);
            }
        }






        #region Тестирование новых способов печати

        /// <summary>
        /// Prints the registration card after validation, passing the inspector's full name and the
        /// RemoveCommas option.
        /// </summary>
        private void PrintCardMsWord()
        {
            if (!IsValidate())
                return;

            RegistrationBlankWordManager.PrintCardMsWord(
                Model,
                CarAsView,
                Current.Inspector.FullName,
                ClientOptionManager.RemoveCommas);
        }
        #endregion

        /// <summary>
        /// Prints the final form with identical arguments for both person kinds except the first
        /// flag, which is true for a physical person and false otherwise.
        /// </summary>
        public void PrintFinal()
        {
            if (!IsValidate())
                return;
            var personDAO = GetDAO<PersonDAO>();
            var person = personDAO.GetById(Model.Person_Id.Value);
            // The "is" test also matches Entity Framework proxies, since they derive from the
            // entity type.
            if (Model.Person is PhysicalPerson)
            {
                RegistrationBlankWordManager.PrintFinalFlUl(
                    true,
                    "Зарегистрировать",
                    CarAsView,
                    "-",
                    "-",
                    Model.OperationDate);
            }
            else
            {
                RegistrationBlankWordManager.PrintFinalFlUl(
                    false,
                    "Зарегистрировать",
                    CarAsView,
                    "-",
                    "-",
                    Model.OperationDate);
            }
        }

        /// <summary>
        /// Chooses the physical or juridical Yanao statement by the kind of Model.Person.
        /// Validation happens inside the chosen method, not here.
        /// </summary>
        private void PrintRegStatementYanao()
        {
            var personDAO = GetDAO<PersonDAO>();
            var person = personDAO.GetById(Model.Person_Id.Value);
            if (Model.Person is PhysicalPerson)
                PrintRegStatementPhysYanao();
            else
                PrintRegStatementJurYanao();
        }

        /// <summary>
        /// Builds the aggregate type map, the citizenship name and the registration data, then
        /// prints the physical-person Yanao statement.
        /// </summary>
        private void PrintRegStatementPhysYanao()
        {
            if (!IsValidate())
                return;
            var aggregateTypeDict = new Dictionary<long, string>();
            foreach (var aggregateDocument in Model.AggregateDocument)
            {
                AggregateType aggregateType = null;
                if (aggregateDocument.AggregateType_Id != null)
                {
                    var aggregateTypeDAO = GetDAO<AggregateTypeDAO>();
                    aggregateType = aggregateTypeDAO.GetById((long) aggregateDocument.AggregateType_Id);
                    if (aggregateType != null)
                    {
                        if (!aggregateTypeDict.ContainsKey(aggregateDocument.AggregateType_Id.Value))
                            aggregateTypeDict.Add(aggregateDocument.AggregateType_Id.Value,
                                                  aggregateType.Name);
                    }
                }
            }

            var identityDocumentTypes = GetDAO<IdentityDocumentTypeDAO>().GetAll();

            var citizenship = string.Empty;
            // Registration data is looked up by the car's id through GetGrzByCarId, and
            // Car_Id.Value throws if the model has no car id.
            var registration = GetDAO<CarOperationDAO>().GetGrzByCarId(Model.Car_Id.Value);

            // The casts assume Model.Person is a PhysicalPerson, as PrintRegStatementYanao checks
            // before calling. Without a citizenship id the citizenship stays an empty string.
            if (((PhysicalPerson)Model.Person).Citizenship_Id != null)
                citizenship = GetDAO<CountryDAO>()
                    .GetById(((PhysicalPerson)Model.Person).Citizenship_Id.Value).FullName;

            var car = this.CarAsView;

            // Inspectorate name uses the same accusative-or-short fallback as
            // PrintRegStatementFourth.
            RegistrationBlankWordManager.PrintRegStatementPhysYanao(
                Model,
                car,
                true,
                string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName)
                        ? Current.Inspectorate.ShortPrintName
                        : Current.Inspectorate.AccusativePrintName,
                citizenship,
                registration,
                aggregateTypeDict,
                ClientOptionManager.RemoveCommas,
                ClientOptionManager.TemplatesType);

        }

        /// <summary>
        /// Builds the aggregate type map in the same way as the physical variant and prints the
        /// juridical-person Yanao statement, with no citizenship or registration lookup.
        /// </summary>
        private void PrintRegStatementJurYanao()
        {
            if (!IsValidate())
                return;
            var personDAO = GetDAO<PersonDAO>();
            var person = personDAO.GetById(Model.Person_Id.Value);
            var identityDocumentTypes = GetDAO<IdentityDocumentTypeDAO>().GetAll();

            var car = this.CarAsView;

            var aggregateTypeDict = new Dictionary<long, string>();
            foreach (var aggregateDocument in Model.AggregateDocument)
            {
                AggregateType aggregateType = null;
                if (aggregateDocument.AggregateType_Id != null)
                {
                    var aggregateTypeDAO = GetDAO<AggregateTypeDAO>();
                    aggregateType = aggregateTypeDAO.GetById((long) aggregateDocument.AggregateType_Id);
                    if (aggregateType != null)
                    {
                        if (!aggregateTypeDict.ContainsKey(aggregateDocument.AggregateType_Id.Value))
                            aggregateTypeDict.Add(aggregateDocument.AggregateType_Id.Value,
                                                  aggregateType.Name);
                    }
                }
            }

            // After the template type come an empty string, null and a single space as the
            // remaining arguments.
            RegistrationBlankWordManager.PrintRegStatementJurYanao(
                Model,
                car,
                true,
                aggregateTypeDict,
                string.IsNullOrWhiteSpace(Current.Inspectorate.AccusativePrintName)
                        ? Current.Inspectorate.ShortPrintName
                        : Current.Inspectorate.AccusativePrintName,
                string.Empty,
                ClientOptionManager.RemoveCommas,
                ClientOptionManager.TemplatesType,
                null,
                " ");
        }
    }
}
