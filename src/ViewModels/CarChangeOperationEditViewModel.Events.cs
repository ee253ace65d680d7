/*
 * Prints registration statements and a final document for a car change operation, and exposes
 * bound properties over the car's main Osago entry and the operation's paid actions. Each print
 * method first calls IsValidate and stops if it fails. It then gathers lookup data through GetDAO
 * from Model, Parent and the current inspector context, and hands it to
 * RegistrationBlankWordManager. CheckupTax reads and edits Model.PaidAction in place, adding or
 * removing paid actions of the checkup types from PlatformActionTypeConsts, then refreshes the
 * paid action collection and raises change notifications. Dispose unsubscribes
 * Model_PropertyChanged from Model before the base disposal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraLayout.Utils;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.DAL.Common;



namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarChangeOperationEditViewModel
    {

        /// <summary>
        /// Builds the new-reglament statement data by copying Parent's aggregate numbers and color
        /// onto the object CarAsView returns, plus its Grz, Psm and Svr data where present, then
        /// collecting the operation's payment documents.
        /// </summary>
        public void PrintRegStatementNewReglament()
        {
            if (!IsValidate())
                return;

            CarOperation regOperation = Model;

            // The operation type is loaded by OperationType_Id when not set, so Model reaches the
            // printer with it filled in; OperationType_Id must then have a value.
            if (regOperation.OperationType == null)
                regOperation.OperationType = GetDAO<OperationTypeDAO>().GetById(regOperation.OperationType_Id.Value);

            // The Parent values below overwrite fields on the object returned by CarAsView before
            // it is passed to the printer.
            CarView car = CarAsView;
            car.WorkNumber = Parent.WorkNumber;
            car.EngineNumber = Parent.EngineNumber;
            car.TransmissionNumber = Parent.TransmissionNumber;
            car.MainAxleNumber = Parent.MainAxleNumber;
            car.OtherAxleNumbers = Parent.OtherAxleNumbers;
            car.Color = Parent.Color;

            // Plate text is built only when both serie and number are set. The number is padded to
            // four digits and the code to two. For example, number 12, serie "AB" and code 5 give
            // "0012 AB 05". A null code yields "00".
            if (!string.IsNullOrWhiteSpace(Parent.GrzSerie))
            {
                if (Parent.GrzNumber != null)
                {
                    car.IssuedGrz = Parent.GrzNumber.ToString().PadLeft(4, '0') + " " + Parent.GrzSerie + " " + Parent.GrzCode.ToString().PadLeft(2, '0');
                }
            }
            // Psm fields are copied only when both serie and number are present; otherwise the
            // CarAsView values are left untouched.
            if (!string.IsNullOrWhiteSpace(Parent.PsmSerie))
            {
                if (Parent.PsmNumber != null)
                {
                    car.DiscardPsmSerie = Parent.PsmSerie;
                    car.DiscardPsmNumber = Parent.PsmNumber;
                    car.DiscardPsmIssued = Parent.PsmIssue;
                    car.DiscardPsmIssueDate = Parent.PsmIssueDate;
                }
            }
            // The same both-present rule applies to the Svr fields.
            if (!string.IsNullOrWhiteSpace(Parent.SvrSerie))
            {
                if (Parent.SvrNumber != null)
                {
                    car.DiscardSvrSerie = Parent.SvrSerie;
                    car.DiscardSvrNumber = Parent.SvrNumber;
                    car.DiscardSvrIssued = Parent.SvrIssue;
                    car.DiscardSvrIssueDate = Parent.SvrIssueDate;
                }
            }
            // Short print name of the inspectorate found by code 0, passed to the printer as text.
            var insp = GetDAO<InspectorateDAO>().GetByCode(0).ShortPrintName;
            var paymentDAO = GetDAO<PaymentDocumentDAO>();

            // The HashSet drops payment documents that are equal under PaymentDocument's own
            // equality.
            var payDocs = new HashSet<PaymentDocument>();
            var docsConnections = GetDAO<PaidActionDAO>().Get(regOperation.Id);
            // Paid actions stored for this operation id are combined with those in
            // Model.PaidAction, and each payment's document is fetched by PaymentDocument_Id,
            // which must have a value.
            payDocs.UnionWith(docsConnections.Concat(regOperation.PaidAction).SelectMany(paidAction => paidAction.Payment.Select(payment => paymentDAO.GetById(payment.PaymentDocument_Id.Value))));

            RegistrationBlankWordManager.PrintStatementNewReglamentForRegistration(Model, car, payDocs, insp,
                                                                                   Current.Inspector.InitialsName, Current.RegionCode.ToString(),ClientOptionManager.TemplatesType);
        }
        public void ChangeViewTitle(string title)
        {
            _view.ChangeTitle(title);
        }
        /// <summary>
        /// Prints the Belgorod statement with insurance company names for the car's Osago entries
        /// and two comma-separated payment document lists, split by payment group.
        /// </summary>
        public void PrintRegStatementBelgorod()
        {
            if (!IsValidate())
                return;
            
            var person = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);
            var idt = GetDAO<IdentityDocumentTypeDAO>().GetAll();

            // Maps insurance company id to name. Each id is added once, and Osago entries with no
            // company id or an unknown company are skipped.
            Dictionary<long, string> insCompanies = new Dictionary<long, string>();
            var paymentDocuments = string.Empty;
            var paymentDocuments_015 = string.Empty;

            if (Model.Car.Osago != null)
                foreach (var osago in Model.Car.Osago)
                {
                    InsuranceCompany ins = null;
                    if (osago.InsuranceCompany_Id != null)
                    {
                        ins = GetDAO<InsuranceCompanyDAO>().GetById(osago.InsuranceCompany_Id.Value);
                        if (ins != null)
                        {
                            if (!insCompanies.ContainsKey(osago.InsuranceCompany_Id.Value))
                                insCompanies.Add(osago.InsuranceCompany_Id.Value, ins.Name);
                        }
                    }
                }
            // Appends one document as "Type № Number от dd.MM.yyyy г." to a running list with ", "
            // between items and skips text already contained. For example, "" plus A gives "A", A
            // again stays "A", and then B gives "A, B". PaymentDate must have a value.
            Func<string, PaymentDocument, string> concatPayDoc = (payString, paymentDocument) =>
                                                {
                                                    var payResult = paymentDocument.TypeStr + " № " + paymentDocument.Number + " от "
                                                                  + string.Format("{0:dd.MM.yyyy г.}",
                                                                                  Platform.Common.DateHelper.GetDate(paymentDocument.PaymentDate.Value));
                                                    if (!payString.Contains(payResult))
                                                        payString += string.IsNullOrEmpty(payString) ? payResult : ", " + payResult;
                                                    return payString;
                                                };

            // Only paid actions that have payments cause a type lookup.
            foreach (var paidAction in Model.PaidAction)
            {
                if (paidAction.Payment.Count > 0)
                {
                    // Documents of actions whose type has PaymentGroup_Id 3 go to
                    // paymentDocuments_015, and all others go to paymentDocuments.
                    var isNk = GetDAO<PaidActionTypeDAO>().GetById(paidAction.PaidActionType_Id.Value).
                        PaymentGroup_Id == 3L;
                    foreach (var payment in paidAction.Payment)
                    {
                        var paymentDocument = GetDAO<PaymentDocumentDAO>().GetById(payment.PaymentDocument_Id.Value);
                        if (isNk)
                            paymentDocuments_015 = concatPayDoc(paymentDocuments_015, paymentDocument);
                        else
                            paymentDocuments = concatPayDoc(paymentDocuments, paymentDocument);
                    }
                }
            }

            RegistrationBlankWordManager.PrintStatementForRegistrationBelgorod(Model, Model.Car, CarAsView, 
                                                                                paymentDocuments_015, 
                                                                                paymentDocuments, 
                                                                                Current.Inspector, 
                                                                                Current.Inspectorate, 
                                                                                Current.RegionCode.ToString(), 
                                                                                insCompanies, ClientOptionManager.TemplatesType);

        }
        /// <summary>
        /// Страховая компания
        /// </summary>
        public long? OsagoInsuranceCompany_Id
        {
            // Returns null when the car has no main Osago entry, so bound editors show an empty
            // value.
            get
            {
                if (Model.Car.MainOsago == null)
                    return null;
                return Model.Car.MainOsago.InsuranceCompany_Id;
            }
            set
            {
                // Setting requires an existing MainOsago; Trace.Assert reports when it is missing.
                System.Diagnostics.Trace.Assert(Model.Car.MainOsago != null);
                Model.Car.MainOsago.InsuranceCompany_Id = value;
                OnPropertyChanged(() => OsagoInsuranceCompany_Id);
            }
        }

        /// <summary>
        /// Дата заключения договора
        /// </summary>
        public DateTime? OsagoStartDate
        {
            get
            {
                if (Model.Car.MainOsago == null)
                    return null;
                return Model.Car.MainOsago.StartDate;
            }
            set
            {
                System.Diagnostics.Trace.Assert(Model.Car.MainOsago != null);
                Model.Car.MainOsago.StartDate = value;
                // A non-null start date sets the end date to one year minus one day later through
                // OsagoEndDate, so 1 January gives 31 December of the same year. Clearing the
                // start leaves the end date as it was.
                if (Model.Car.MainOsago.StartDate != null)
                    OsagoEndDate = ((DateTime)Model.Car.MainOsago.StartDate).AddYears(1).AddDays(-1);
                OnPropertyChanged(() => OsagoStartDate);
            }
        }

        /// <summary>
        /// Не нужно проходить техосмотр
        /// </summary>
        public bool NotCheckupTax
        {
            get
            {
                // Inverse of CheckupTax, so every read repeats its DAO lookups.
                return !CheckupTax;
            }
        }

        /// <summary>
        /// Категоря
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// Необходимо для включения пункта проверки калькулятора ГИБДД
        /// </summary>
        public LayoutVisibility AllowGostaxInspectionCheckup
        {
            get
            {
                // Region option 74 is read on every get. The text "1" shows the item, and any
                // other value hides it.
                if (GetDAO<RegionOptionDAO>().Get(74L).ValueData == "1")
                    return LayoutVisibility.Always;
                else
                    return LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Нажали галочку техосмотра
        /// </summary>
        public bool CheckupTax
        {
            // True when Model.PaidAction holds an action of any paid action type belonging to any
            // checkup-by-category type, whatever the current Category.
            get
            {
                var checkupByCategory = PlatformActionTypeConsts.GetCheckupByCategoryList();
                var paidActionTypes = new List<PaidActionType>();
                foreach (long type in checkupByCategory)
                {
                    paidActionTypes.AddRange(GetDAO<PaidActionTypeDAO>().Get(type));
                }

                foreach (var pat in paidActionTypes)
                    if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                        return true;

                return false;
            }
            set
            {
                // A write equal to the computed current state does nothing, so no refresh or
                // notification happens.
                if (value != CheckupTax)
                {
                    if (value)
                    {
                        // Turning on needs a Category. Without one, a message is shown and nothing
                        // is changed or notified.
                        if(string.IsNullOrWhiteSpace(Category))
                        {
                            MdiManager.ShowMessage("Необходимо выбрать категорию.");
                            return;
                        }

                        // Only types for the selected Category are added, and types already
                        // present in Model.PaidAction are skipped, so no duplicates arise.
                        long type = PlatformActionTypeConsts.GetCheckupByCategory(Category);
                        foreach (var pat in GetDAO<PaidActionTypeDAO>().Get(type))
                        {
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() == 0)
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
                        // Turning off covers checkup types of all categories, not only the current
                        // one, and deletes locally only the first matching paid action per type.
                        var checkupByCategory = PlatformActionTypeConsts.GetCheckupByCategoryList();
                        var paidActionTypes = new List<PaidActionType>();
                        foreach (long type in checkupByCategory)
                        {
                            paidActionTypes.AddRange(GetDAO<PaidActionTypeDAO>().Get(type));
                        }

                        foreach (var pat in paidActionTypes)
                            if (Model.PaidAction.Where(x => x.PaidActionType_Id == pat.Id).Count() != 0)
                            {
                                var pa = Model.PaidAction.FirstOrDefault(x => x.PaidActionType_Id == pat.Id);
                                if (pa != null)
                                    GetDAO<PaidActionDAO>().DeleteFromLocal(pa);
                            }
                    }

                    // Refresh and notification run after either branch so bindings see the changed
                    // paid actions.
                    RefreshPaidActionCollection();
                    OnPropertyChanged(() => CheckupTax);
                }
            }
        }

        /// <summary>
        /// Печать итогового документа
        /// </summary>
        public void PrintFinal()
        {
            if (!IsValidate())
                return;
            
            var person = GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);
            // For aggregate removal, the SerieNumber of each present aggregate special document is
            // joined with ", " and the trailing separator is cut. For example, work and engine
            // documents give "S1, S2", and no documents leave an empty string.
            if (IsAggregatesRemoving)
            {
                var resdoc = string.Empty;
                if (AggregateWorkSpecialDocument.SpecialDocument != null)
                    resdoc += AggregateWorkSpecialDocument.SpecialDocument.SerieNumber + ", ";
                if (AggregateEngineSpecialDocument.SpecialDocument != null)
                    resdoc += AggregateEngineSpecialDocument.SpecialDocument.SerieNumber + ", ";
                if (AggregateTransmissionSpecialDocument.SpecialDocument != null)
                    resdoc += AggregateTransmissionSpecialDocument.SpecialDocument.SerieNumber + ", ";
                if (AggregateMainAxleSpecialDocument.SpecialDocument != null)
                    resdoc += AggregateMainAxleSpecialDocument.SpecialDocument.SerieNumber + ", ";
                if (AggregateOtherAxlesSpecialDocument.SpecialDocument != null)
                    resdoc += AggregateOtherAxlesSpecialDocument.SpecialDocument.SerieNumber + ", ";
                if (AggregateOtherSpecialDocument.SpecialDocument != null)
                    resdoc += AggregateOtherSpecialDocument.SpecialDocument.SerieNumber + ", ";
                if (!string.IsNullOrWhiteSpace(resdoc) && resdoc.Length > 2)
                    resdoc = resdoc.Remove(resdoc.Length - 2); 
                // The two calls differ only in the first flag, which is true for a PhysicalPerson.
                if (Model.Person is PhysicalPerson)
                    RegistrationBlankWordManager.PrintFinalFlUl(true, "Снять с учёта", CarAsView, resdoc, "-", null);
                else
                    RegistrationBlankWordManager.PrintFinalFlUl(false, "Снять с учёта", CarAsView, resdoc, "-", null);
            }
            else
            {
                // Re-registration prints "-" in both document fields.
                if (Model.Person is PhysicalPerson)
                    RegistrationBlankWordManager.PrintFinalFlUl(true, "Перерегистрировать", CarAsView, "-", "-", null);
                else
                    RegistrationBlankWordManager.PrintFinalFlUl(false, "Перерегистрировать", CarAsView, "-", "-", null);
            }
        }

        /// <summary>
        /// Если объект удаления, то чистим указарели на объекты
        /// </summary>
        public override void Dispose()
        {
            // Unsubscribing before base disposal stops Model from keeping this view model
            // reachable through the handler.
            Model.PropertyChanged -= Model_PropertyChanged;
            base.Dispose();
        }
        public bool IsPrintRegistrationStatement1 { get; private set; }

        public bool IsPrintRegistrationStatement2 { get; private set; }

        public bool IsPrintRegistrationStatement4 { get; private set; }

        private string UpRegister(string lowRegisterString)
        {
            // Null stays null, and other text is upper-cased with the current culture, so "ab12"
            // becomes "AB12".
            if (lowRegisterString == null)
                return null;

            return lowRegisterString.ToUpper();
        }

        /// <summary>
        /// Validation
        /// </summary>
        public bool ValidatePowerLs()
        {
            // Result is Model.IsLsDifferent as it stands.
            return Model.IsLsDifferent;
        }

        private void ResetIssueGrzWithMembrane()
        {
            // The membrane issue flag is cleared only when there is no Grz special document and no
            // reissue; otherwise it keeps its value.
            if (!GrzSpecialDocument.HasSpecialDocument && !IsReissueGRZ)
            {               
                IsIssueGRZWithMembrane = false;
            }

        }
    }
}
