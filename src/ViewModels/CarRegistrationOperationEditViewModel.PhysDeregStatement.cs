/*
 * Fills a Word template for the statement that ends the registration of a vehicle owned by a
 * physical person, taking data from the operation model, the car view and several DAOs. The method
 * first validates, then opens Word and fetches the template, and stops if the template is missing
 * under the template option "2". After that, each named placeholder is set through
 * WordHelper.SetTemplate, either from the person and car fields or from text built up from the
 * attached documents. Long texts are passed to StringParser.GetSplit, and its first two results
 * fill paired placeholders. Word is released only after the last field has been set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Domain;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Common.Helpers;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using System.Collections;
using IS.DaldeNia.UI.NSI.ViewModels;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.BLL.Common.Parsers;
using IS.DaldeNia.DAL.EPGU;
using IS.DaldeNia.DAL.GISGMP;
using IS.DaldeNia.DAL.Attraction;


namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        #region Печатные формы

        /// <summary>
        /// Совмещенный печатный метод/Уведомление
        /// Снятие с учета >> Заявление на прекращение регистрации ТС физического лица
        /// </summary>
        private void PrintDeregStatementPhysYanao()
        {
            // The check runs before Word is opened, so an invalid operation returns without
            // touching any document.
            if (!IsValidate())
                return;
            // Plate, category, power, engine and registration-certificate values come from this
            // view object, while the discard PSM data, the documents and the person come from
            // Model. A maintainer must keep that split when adding fields.
            var car = CarAsView;
            
            var oDoc = WordHelper.OpenWorkbook();
            // The document is passed by reference, so GetDoc may replace oDoc; every later
            // SetTemplate call uses the pair returned here.
            var oTemplate = WordHelper.GetDoc(PrintTypeConsts.PrintRegStaimentYanaoPhysical, ref oDoc, null, true);
            // A missing template stops printing only when the TemplatesType option is "2". Under
            // any other value the method goes on with a null oTemplate.
            if (ClientOptionManager.TemplatesType == "2" && oTemplate == null)
            {
                return;
            }

            var clientPerson = GetDAO<PersonDAO>().GetById((long)Model.Person_Id);
            IEnumerable<IdentityDocumentType> idTypes = GetDAO<IdentityDocumentTypeDAO>().GetAll();

            // Placeholders are matched by name, so each key string must match the one in the
            // template exactly.
            WordHelper.SetTemplate(oTemplate, oDoc, "INSP_NAME", Current.Inspectorate.ShortPrintName);
            // The INN is written one character per cell, INN_0 to INN_11. A 12-digit INN fills
            // every cell, while a 10-digit one fills INN_0 to INN_9 and clears INN_10 and INN_11.
            // Characters past the twelfth are not printed, and a whitespace-only INN takes the
            // else branch.
            if (!String.IsNullOrWhiteSpace(Model.Person.Inn))
            {
                // The array is used only for its length, which equals Inn.Length. Each cell reads
                // the character straight from Inn.
                var array = Model.Person.Inn.ToCharArray();
                if (array.Count() >= 1)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_0", Model.Person.Inn[0].ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_0", "");
                }
                if (array.Count() >= 2)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_1", Model.Person.Inn[1].ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_1", "");
                }
                if (array.Count() >= 3)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_2", Model.Person.Inn[2].ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_2", "");
                }
                if (array.Count() >= 4)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_3", Model.Person.Inn[3].ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_3", "");
                }
                if (array.Count() >= 5)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_4", Model.Person.Inn[4].ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_4", "");
                }
                if (array.Count() >= 6)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_5", Model.Person.Inn[5].ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_5", "");
                }
                if (array.Count() >= 7)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_6", Model.Person.Inn[6].ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_6", "");
                }
                if (array.Count() >= 8)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_7", Model.Person.Inn[7].ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_7", "");
                }
                if (array.Count() >= 9)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_8", Model.Person.Inn[8].ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_8", "");
                }
                if (array.Count() >= 10)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_9", Model.Person.Inn[9].ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_9", "");
                }
                if (array.Count() >= 11)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_10", Model.Person.Inn[10].ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_10", "");
                }
                if (array.Count() >= 12)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_11", Model.Person.Inn[11].ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "INN_11", "");
                }
            
            }else
            {
                // With no INN, all twelve cells are still given an empty value, the same set the
                // filled branch writes.
                WordHelper.SetTemplate(oTemplate, oDoc, "INN_0", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "INN_1", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "INN_2", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "INN_3", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "INN_4", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "INN_5", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "INN_6", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "INN_7", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "INN_8", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "INN_9", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "INN_10", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "INN_11", "");
            }
            
            //Для ФЛ Реквизиты субъекта получаем из Model.Person
            
            if (((PhysicalPerson)Model.Person).Citizenship_Id.HasValue)
            {
                var citizenship_Id = ((PhysicalPerson)Model.Person).Citizenship_Id;
                // Citizenship is printed as the full country name looked up by id. Casting
                // Model.Person to PhysicalPerson means any other Person subtype throws
                // InvalidCastException here.
                Country country = GetDAO<CountryDAO>().GetById((long)citizenship_Id);
                WordHelper.SetTemplate(oTemplate, oDoc, "CITIZEN", country.FullName);
            }else
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "CITIZEN", "");
            }

            // s always starts with the fixed prefix, so it is never blank even when CarNameAndMark
            // is empty.
            string s = "Снять с учёта " + car.CarNameAndMark;
            if (!String.IsNullOrWhiteSpace(s))
            {
                // GetSplit is called with a first argument of 2 and 54 as its third. Its first two
                // results go to the two text lines.
                var res = StringParser.GetSplit(2, s, 54, 1000);
                WordHelper.SetTemplate(oTemplate, oDoc, "TEXT0", res[0]);
                WordHelper.SetTemplate(oTemplate, oDoc, "TEXT1", res[1]);
            }
            else
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "TEXT0", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "TEXT1", "");
            }


            // ss collects the list of submitted documents that ends up in SZ0 and SZ1.
            string ss = string.Empty;

            // Cast to char, 32 is a space, which is appended before each later entry once ss is
            // non-empty.
            const int lenL = 32;

            // The discarded PSM appears only when its serie is non-blank and its number has a
            // value. The number is padded to six digits, so 42 prints as "000042", and the date
            // prints as dd.MM.yyyy.
            if (!String.IsNullOrWhiteSpace(Model.Car.DiscardPsmSerie))
            {
                if (Model.Car.DiscardPsmNumber.HasValue)
                {
                    ss = ss + String.Format("ПСМ: {0} {1:000000},  {2},{3:dd.MM.yyyy}", Model.Car.DiscardPsmSerie, Model.Car.DiscardPsmNumber, Model.Car.DiscardPsmIssued, Model.Car.DiscardPsmIssueDate);
                }
            }

            // The SVR entry is always prefixed with a space rather than the separator check, so
            // when there is no PSM entry ss begins with a space.
            if (!String.IsNullOrWhiteSpace(car.DiscardSvrSerie))
            {
                if (car.DiscardSvrNumber.HasValue)
                {
                    ss = ss + " " + String.Format("СВР: {0} {1:000000},  {2},{3:dd.MM.yyyy}", car.DiscardSvrSerie, car.DiscardSvrNumber, car.DiscardSvrIssued, car.DiscardSvrIssueDate);
                }
            }

            // The separator goes in only when ss already has text, so the first entry never starts
            // with one.
            if (HasLeasing)
            {
                if (ss != "") ss += ((char)lenL);
                ss += "ДОГОВОР ЛИЗИНГА №";
                ss += String.Format("{0} от {1:dd.MM.yyyy}", Model.Car.Leasing.ContractNumber, Model.Car.Leasing.StartDate);
            }

            // Each ownership document renders as type, then " №" and the number only when the
            // number is non-blank, then issuer and date. For example, type T, number 15, issuer I,
            // date 01.02.2020 gives "T №15,  I, 01.02.2020"; with a blank number it gives "T,  I,
            // 01.02.2020".
            foreach (var docum in Model.Car.OwnershipDocument)
            {
                if (ss != "") ss += ((char)lenL);
                string tp;
                tp = docum.OwnershipDocumentTypeName;
                ss += String.Format("{0}{1},  {2}, {3:dd.MM.yyyy}", tp, String.IsNullOrWhiteSpace(docum.Number) ? string.Empty : " №" + docum.Number, docum.Issued, docum.IssueDate);
            }

            foreach (var docum in Model.AggregateDocument)
            {
                if (ss != "") ss += ((char)lenL);
                ss += "ДОК-Т НА АГР. ";
                string doc;
                doc = docum.AggregateDocumentTypeName;
                // The aggregate type name is fetched from the DAO for every document that has a
                // type id. With no id, typeC stays null.
                var typeC = docum.AggregateType_Id.HasValue ? GetDAO<AggregateTypeDAO>().GetById((long)docum.AggregateType_Id).Name : null;
                // string.Format prints a null argument as empty text, so a document without an
                // aggregate type renders as ": " followed by the document type name.
                ss += string.Format("{0}: {1}{2},  {3}, {4:dd.MM.yyyy}", typeC != null ? typeC.ToUpper() : null, doc, String.IsNullOrWhiteSpace(docum.Number) ? string.Empty : " №" + docum.Number, docum.Issued, docum.IssueDate);
            }

            // Submitted documents use the same layout as ownership documents and come after them,
            // so the printed order is PSM, SVR, leasing, ownership, aggregate, then submitted.
            foreach (var docum in Model.SubmittedDocument)
            {
                if (ss != "") ss += ((char)lenL);
                string tp;
                tp = docum.SubmittedDocumentTypeName;
                ss += String.Format("{0}{1},  {2}, {3:dd.MM.yyyy}", tp, String.IsNullOrWhiteSpace(docum.Number) ? string.Empty : " №" + docum.Number, docum.Issued, docum.IssueDate);
            }
            if (!String.IsNullOrWhiteSpace(ss))
            {
                // The whole list goes through GetSplit with 80 as its third argument, and only the
                // first two results are printed.
                var res = StringParser.GetSplit(2, ss, 80, 1000);
                WordHelper.SetTemplate(oTemplate, oDoc, "SZ0", res[0]);
                WordHelper.SetTemplate(oTemplate, oDoc, "SZ1", res[1]);
            }
            else
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "SZ0", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "SZ1", "");
            }

            // Whether commas are stripped from the address depends on the RemoveCommas client
            // option.
            WordHelper.SetTemplate(oTemplate,oDoc, "ADDRESS", ReportHelper.RemoveCommas(Model.Person.FullAddress, ClientOptionManager.RemoveCommas));          
            WordHelper.SetTemplate(oTemplate, oDoc, "INN", Model.Person.Inn);
            // gosnum joins serie, number and region with spaces. It is reused when deciding
            // whether DISCARD_GRZ is printed.
            var gosnum = car.GrzSerie + " " + car.GrzNumber + " " + car.GrzRegion;
            if (gosnum != null)
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "GOSNUM", gosnum);
            }
            else
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "GOSNUM", "");
            }
            WordHelper.SetTemplate(oTemplate, oDoc, "CATEGORY", car.Category);
            // Power is rendered as horsepower and kilowatts separated by " / ".
            var powerLs_Kw = car.EnginePowerLSRounded + " / " + car.EnginePowerKWRounded;
            // Trim removes outer whitespace, and Trim('/') then removes slashes only at the ends.
            // Both values empty gives " / ", then "/", then "". Only the kW value empty gives "100
            // / ", then "100 /", then "100 " with a trailing space left.
            WordHelper.SetTemplate(oTemplate, oDoc, "POWER", powerLs_Kw.Trim().Trim('/'));
            if (car.EngineVolume != null)
            {
                if (!string.IsNullOrWhiteSpace(car.EngineVolume.ToString()))
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "VOLUME", car.EngineVolume.ToString());
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "VOLUME", "");
                }
            }else
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "VOLUME", "");
            }
            // When IssueYear renders as an empty string, a single space is printed instead.
            // Several fields below use the same " " fallback rather than "".
            WordHelper.SetTemplate(oTemplate, oDoc, "OUTPUT_YEAR", !String.IsNullOrEmpty(Model.Car.IssueYear.ToString()) ? Model.Car.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(oTemplate, oDoc, "ZAVOD_NUM", CarValidate.CheckAggregateNumber(Model.WorkNumber));
            WordHelper.SetTemplate(oTemplate, oDoc, "ENGINE_NUM", CarValidate.CheckAggregateNumber(Model.EngineNumber));
            WordHelper.SetTemplate(oTemplate, oDoc, "MOST_NUM", CarValidate.CheckAggregateNumber(Model.MainAxleNumber));
            WordHelper.SetTemplate(oTemplate, oDoc, "KPP_NUM", CarValidate.CheckAggregateNumber(Model.TransmissionNumber));
            WordHelper.SetTemplate(oTemplate, oDoc, "COLOR", !string.IsNullOrEmpty(Model.Color) ? Model.Color : " ");
            WordHelper.SetTemplate(oTemplate, oDoc, "GOSNUM_TYPE", !string.IsNullOrEmpty(car.SubtypeType) ? car.SubtypeType : " ");
            WordHelper.SetTemplate(oTemplate, oDoc, "GOSNUM_REG", !string.IsNullOrEmpty(car.GrzRegion.ToString()) ? car.GrzRegion.ToString() : " ");
            // The plate number is padded to four digits, so 42 prints as "0042"; a missing number
            // prints the space.
            WordHelper.SetTemplate(oTemplate, oDoc, "GOSNUM_NUM", !string.IsNullOrEmpty(car.GrzNumber.ToString()) ? car.GrzNumber.ToString().PadLeft(4, '0') : " ");
            WordHelper.SetTemplate(oTemplate, oDoc, "GOSNUM_SER", !string.IsNullOrEmpty(car.GrzSerie) ? car.GrzSerie : " ");
            WordHelper.SetTemplate(oTemplate, oDoc, "SW_SER", !string.IsNullOrEmpty(car.SvrSerie) ? car.SvrSerie : " ");
            // The SVR number is padded to six digits, so 123 prints as "000123". The PSM number
            // below uses the same rule.
            WordHelper.SetTemplate(oTemplate, oDoc, "SW_NUM", !string.IsNullOrEmpty(car.SvrNumber.ToString()) ? car.SvrNumber.ToString().PadLeft(6, '0') : " ");
            WordHelper.SetTemplate(oTemplate, oDoc, "TP_SER2", !string.IsNullOrEmpty(car.PsmSerie) ? car.PsmSerie : " ");
            WordHelper.SetTemplate(oTemplate, oDoc, "TP_NUM2", !string.IsNullOrEmpty(car.PsmNumber.ToString()) ? car.PsmNumber.ToString().PadLeft(6, '0') : " ");

            WordHelper.SetTemplate(oTemplate, oDoc, "Day2", String.Format("{0:dd}", Model.OperationDate));
            // OperationDate.Value throws when the date is null, so the operation date must be set
            // before printing. The month is printed as a word from StringMonth, while day and year
            // are formatted numbers.
            WordHelper.SetTemplate(oTemplate, oDoc, "Month2", StringMonth.GetStringMonth(Model.OperationDate.Value.Month));
            WordHelper.SetTemplate(oTemplate, oDoc, "Year2", String.Format("{0:yyyy}", Model.OperationDate));



            // The same template key carries a fixed phrase, which here selects the deregistration
            // wording.
            WordHelper.SetTemplate(oTemplate, oDoc, "RegOrDereg", "Прошу снять с учёта");
            
            var datePSMStr = " " + DateHelper.GetDate(Model.Car.DiscardPsmIssueDate);
            var psmIssuedStr = " " + Model.Car.DiscardPsmIssued;
            // Serie and number are joined without a space, so serie AB and number 42 give
            // "AB000042", followed by the date and the issuer, each led by a space. With
            // everything empty, the result is only spaces and the else branch clears the field.
            string serNumPSM = Model.Car.DiscardPsmSerie + (!string.IsNullOrEmpty(Model.Car.DiscardPsmNumber.ToString()) ? Model.Car.DiscardPsmNumber.ToString().PadLeft(6, '0') : " ") + datePSMStr + psmIssuedStr;

            if (!string.IsNullOrWhiteSpace(serNumPSM))
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "TP_SER_NUM_KEM", serNumPSM);
            }
            else {
                WordHelper.SetTemplate(oTemplate, oDoc, "TP_SER_NUM_KEM", "");
            }
            
                if (!string.IsNullOrWhiteSpace(car.VIN))
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "VIN", car.VIN);
                }
                else {
                    WordHelper.SetTemplate(oTemplate, oDoc, "VIN", "");
                }
            var serNumOsago = string.Empty;
            var endDate = string.Empty;
            // The end-date suffix is added only when GetDate returns non-blank text for the OSAGO
            // end date.
            if (!String.IsNullOrWhiteSpace(DateHelper.GetDate(OsagoEndDate)))
            {
                endDate = " ДАТА ОКОНЧАНИЯ " + DateHelper.GetDate(OsagoEndDate);
            }
            // A null OSAGO serie switches to the non-standard number. Otherwise serie and number
            // are joined with a space, and the end-date suffix follows in both cases.
            serNumOsago = OsagoSerie == null ? OsagoNotStandardNumber + endDate : OsagoSerie + " " + OsagoNumber + endDate;

            if (!string.IsNullOrWhiteSpace(serNumOsago))
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO", serNumOsago);
            }
            else {
                WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO", "");
            }
            // OWNER1 and OWNER2 receive the same value: the person's Name when it is not null,
            // otherwise Fullname.
            WordHelper.SetTemplate(oTemplate, oDoc, "OWNER1", ((PhysicalPerson)Model.Person).Name == null ? Model.Person.Fullname : ((PhysicalPerson)Model.Person).Name);
            WordHelper.SetTemplate(oTemplate, oDoc, "OWNER2", ((PhysicalPerson)Model.Person).Name == null ? Model.Person.Fullname : ((PhysicalPerson)Model.Person).Name);

            //Для ФЛ Реквизиты субъекта получаем из Model.Person
            var birthPlaceClear = ((PhysicalPerson)Model.Person).Birthplace.RemoveCommas(ClientOptionManager.RemoveCommas);
            // Birth date and birthplace are joined by a space. When both are empty the value is
            // whitespace only, IsNullOrWhiteSpace treats it as blank, and both lines are cleared.
            var birthValue = DateHelper.GetDate(((PhysicalPerson)Model.Person).BirthDate) + " " + birthPlaceClear;
            if (!string.IsNullOrWhiteSpace(birthValue))
            {
                // The birth text is split with 70 as the third argument, and the first two results
                // fill BIRTH0 and BIRTH1.
                var res = StringParser.GetSplit(2, birthValue, 70, 1000);
                WordHelper.SetTemplate(oTemplate, oDoc, "BIRTH0", res[0]);
                WordHelper.SetTemplate(oTemplate, oDoc, "BIRTH1", res[1]);
            }
            else
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "BIRTH0", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "BIRTH1", "");
            }
            WordHelper.SetTemplate(oTemplate, oDoc, "PHONE", !String.IsNullOrEmpty(Model.Person.PhoneNumber) ? Model.Person.PhoneNumber : " ");
            //Для ФЛ Реквизиты субъекта получаем из Model.Person
            if (((PhysicalPerson)Model.Person).IdentityDocumentType != null && ((PhysicalPerson)Model.Person).IdentityDocumentNumber != null)
            {
                // The identity document is printed only when both its type and its number are
                // non-null. Issuer and date may be empty, and the parts are joined with double
                // spaces before a split at 61.
                var typeName = ((PhysicalPerson)Model.Person).IdentityDocumentType.Name;
                var docNumber = ((PhysicalPerson)Model.Person).IdentityDocumentNumber;
                var docIssued = ((PhysicalPerson)Model.Person).IdentityDocumentIssued;
                var issueDate = DateHelper.GetDate(((PhysicalPerson)Model.Person).IdentityDocumentIssueDate);
                var value = typeName + "  " + docNumber + "  " + docIssued + " " + issueDate;
                var res = StringParser.GetSplit(2, value, 61, 1000);
                WordHelper.SetTemplate(oTemplate, oDoc, "PASSPORT0", res[0]);
                WordHelper.SetTemplate(oTemplate, oDoc, "PASSPORT1", res[1]);
            }
            else
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "PASSPORT0", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "PASSPORT1", "");
            }



            WordHelper.SetTemplate(oTemplate, oDoc, "MARK", car.Mark);
            if(!string.IsNullOrWhiteSpace(car.OriginFactory))
            {
                // Trim(',') removes commas only at the ends, so ",Factory," prints as "Factory".
                WordHelper.SetTemplate(oTemplate, oDoc, "FACTORY", car.OriginFactory.Trim(','));
            }else
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "FACTORY", "");
            }
            WordHelper.SetTemplate(oTemplate, oDoc, "TYPE_TS", car.CarName);

            // DISCARD_GRZ shows the plate held by the DAO for this car only when it is non-empty
            // and differs from gosnum. The comparison is an exact string match, spaces included.
            var discardGrz = (GetDAO<CarOperationDAO>().GetGrzByCarId((long)Model.Car_Id));
            WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ", (!String.IsNullOrEmpty(discardGrz) && discardGrz != gosnum) ? discardGrz : " ");

            #region Данные доверенного лица
            // Each trustee name part defaults to empty when null. The three parts are joined with
            // spaces, so a person with no trustee prints as two spaces in DOV_OWNER.
            if ((PhysicalPerson)Model.Person != null)
            {
                string empFamily = String.Empty;
                string empName = String.Empty;
                string empLastName = String.Empty;

                if (((PhysicalPerson)Model.Person).EmpoweredSurname != null)
                {
                    empFamily = ((PhysicalPerson)Model.Person).EmpoweredSurname;
                }
                if (((PhysicalPerson)Model.Person).EmpoweredFirstname != null)
                {
                    empName = ((PhysicalPerson)Model.Person).EmpoweredFirstname;
                }
                if (((PhysicalPerson)Model.Person).EmpoweredMiddlename != null)
                {
                    empLastName = ((PhysicalPerson)Model.Person).EmpoweredMiddlename;
                }
                string owner = String.Format("{0} {1} {2}", empFamily, empName, empLastName);
                string docTypeName = String.Empty;
                string docNumber = String.Empty;
                string docIssued = String.Empty;
                string doc = String.Empty;

                if (((PhysicalPerson)Model.Person).EmpoweredIdentityDocumentType != null)
                {
                    docTypeName = ((PhysicalPerson)Model.Person).EmpoweredIdentityDocumentType.Name;
                }
                if (((PhysicalPerson)Model.Person).EmpoweredIdentityDocumentNumber != null)
                {
                    docNumber = ((PhysicalPerson)Model.Person).EmpoweredIdentityDocumentNumber;
                }
                if (((PhysicalPerson)Model.Person).EmpoweredIdentityDocumentIssued != null)
                {
                    docIssued = " " + ((PhysicalPerson)Model.Person).EmpoweredIdentityDocumentIssued;
                }
                // The trustee document is printed only when an issuer is present. Because
                // docIssued already starts with a space, the issuer follows a double space; type
                // and number without an issuer print nothing.
                if (!String.IsNullOrWhiteSpace(docIssued))
                {
                    doc = String.Format("{0} {1} {2}", docTypeName, docNumber, docIssued);
                }
                WordHelper.SetTemplate(oTemplate, oDoc, "DOV_OWNER", owner);
                // The trustee birthday field is always cleared.
                WordHelper.SetTemplate(oTemplate, oDoc, "DOV_BIRTHDAY", "");
                WordHelper.SetTemplate(oTemplate, oDoc, "DOV_PASSPORT", doc);
            }
            #endregion

            // This call comes after every placeholder has been set, so any new field must be
            // filled before it.
            WordHelper.ReleaseWord(oDoc);
        }

        #endregion
    }
}
