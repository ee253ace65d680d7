/*
 * Fills a Word template for a vehicle registration statement from a CarOperation and a CarView,
 * and formats the ownership documents of a deregistration operation as one string. The print
 * method opens a Word session and loads the legal-entity or individual template by the person's
 * exact runtime type. It then writes the shared placeholders, then the placeholders for that
 * person type, each through WordHelper.SetTemplate. The session and document go to
 * WordHelper.ReleaseWord in a finally block. Absent values are mostly written as a single space
 * rather than left out.
 */
using System;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using System.Collections.Generic;
using System.Text;

namespace IS.DaldeNia.UI.Registration
{
    /// <summary>
    /// Менеджер шаблонов для ТС
    /// </summary>
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Builds a single line from the operation's ownership documents: type name, number, issuer
        /// and short date, each followed by a space. Entries are joined by outSeparator plus a
        /// space, with none after the last. For example, two documents give "A 1 X 01.02.2020" +
        /// outSeparator + " B 2 Y 03.04.2021". A missing issue date still leaves the trailing space
        /// after the issuer. The date uses the current culture's short format.
        /// </summary>
        private static string GetOwnershipDocuments(CarDeregistrationOperation carDeregistrationOperation, string outSeparator)
        {
            // A null operation or a null collection yields an empty string, and so does an empty
            // collection, because the loop never runs.
            if (carDeregistrationOperation == null || carDeregistrationOperation.OwnershipDocument == null)
                return string.Empty;

            string separator = " ";
            OwnershipDocument ownershipDocument;
            var result = new StringBuilder();
            for (int i = 0, count = carDeregistrationOperation.OwnershipDocument.Count; i < count; i++)
            {
                ownershipDocument = carDeregistrationOperation.OwnershipDocument.ElementAt(i);

                result.Append(ownershipDocument.OwnershipDocumentTypeName);
                result.Append(separator);
                result.Append(ownershipDocument.Number);
                result.Append(separator);
                result.Append(ownershipDocument.Issued);
                result.Append(separator);

                if (ownershipDocument.IssueDate.HasValue)
                    result.Append(ownershipDocument.IssueDate.Value.ToShortDateString());

                //разделитель
                if (i + 1 < count)
                {
                    result.Append(outSeparator);
                    result.Append(separator);
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Печать Заявления о государственной регистрации ТС для юридических и физических лиц
        /// </summary>
        public static void PrintStatementForRegistration(CarOperation item, CarView carView, Dictionary<long, string> insuranceCompanyNameById, Dictionary<long, string> aggregateTypeNameById, string inspectorateName, bool removeCommas, string templatesType)
        {
            // The object returned here is the Word session handle, passed by ref to GetDoc, to
            // every SetTemplate call and to ReleaseWord.
            object oMissing = WordHelper.OpenWorkbook();
            object oDoc;
            // The check is on the exact type, so a subclass of JuridicalPerson takes the
            // individual template and branch.
            if (item.Person.GetType().Equals(typeof(JuridicalPerson)))
            {
                // Шаблон с ЮЛ
                oDoc = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatimentForJuridical, ref oMissing, null, true);  // шаблоны в документах Microsoft Word
            }

            else
            {
                // Шаблон с ФЛ
                oDoc = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatimentForPhisical, ref oMissing, null, true);  // шаблоны в документах Microsoft Word
            }
			// In template mode "2" with no document loaded, the method throws when
			// WordHelper.IsService is set and otherwise returns quietly. This exit is before the
			// try block, so ReleaseWord is not called on this path.
			if ((templatesType == "2") && (oDoc == null))
			{
				if(WordHelper.IsService)
					throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
				return;
			}
            try
            {
            string osago = string.Empty;
            string osagoNumber = string.Empty;

            // Null lookup tables are replaced with empty ones, so the ContainsKey lookups below
            // just find nothing.
            if (insuranceCompanyNameById == null)
                insuranceCompanyNameById = new Dictionary<long, string>();
            if (aggregateTypeNameById == null)
                aggregateTypeNameById = new Dictionary<long, string>();

            if (item.Car.Osago != null)
            {
                foreach (var osagoItem in item.Car.Osago)
                {
                    string osagoCompany = string.Empty;
                    // The company name stays empty when the policy has no company id or the id is
                    // not in the table.
                    if (osagoItem.InsuranceCompany_Id.HasValue)
                        osagoCompany = insuranceCompanyNameById.ContainsKey(osagoItem.InsuranceCompany_Id.Value) ? insuranceCompanyNameById[osagoItem.InsuranceCompany_Id.Value] : string.Empty;

                    // A policy without a series uses its non-standard number, otherwise the
                    // combined series and number.
                    osagoNumber = osagoItem.Serie == null ? osagoItem.NotStandardNumber : osagoItem.SerieNumber;
                    // Each policy adds its own text with a leading space, so several policies form
                    // one line, e.g. " ОСАГО:AB123, X,с 01.01.2020 по 31.12.2020 ОСАГО:...".
                    osago += string.Format(" ОСАГО:{0}, {1},с {2:dd.MM.yyyy} по {3:dd.MM.yyyy}", osagoNumber?.ToUpper(), osagoCompany, osagoItem.StartDate, osagoItem.EndDate);
                }
                // OSAGO is only written when the car has a policy collection; otherwise the
                // placeholder is not touched.
                WordHelper.SetTemplate(oDoc, oMissing, "OSAGO", osago);
            }
            WordHelper.SetTemplate(oDoc, oMissing, "INSP_NAME", inspectorateName);
            WordHelper.SetTemplate(oDoc, oMissing, "TEXT", "зарегистрировать");
            // The discarded PSM is written only when both series and number are present. The
            // number is padded to six digits, so 42 prints as 000042.
            WordHelper.SetTemplate(oDoc, oMissing, "TP", string.IsNullOrEmpty(item.Car.DiscardPsmSerie) || !item.Car.DiscardPsmNumber.HasValue ? " " : string.Format("ПСМ: {0} {1:000000},{2},{3:dd.MM.yyyy}", item.Car.DiscardPsmSerie, item.Car.DiscardPsmNumber, item.Car.DiscardPsmIssued?.ToUpper(), item.Car.DiscardPsmIssueDate));
            // The OSAGO text is also appended to the discarded SVR text. With no SVR this gives a
            // space followed by the policy list.
            WordHelper.SetTemplate(oDoc, oMissing, "SW_OLD", (string.IsNullOrEmpty(carView.DiscardSvrSerie) || !carView.DiscardSvrNumber.HasValue ? " " : string.Format("СВР: {0} {1:000000},{2},{3:dd.MM.yyyy}", carView.DiscardSvrSerie, carView.DiscardSvrNumber, carView.DiscardSvrIssued?.ToUpper(), carView.DiscardSvrIssueDate)) + osago);
            //Договор лизинга, ПТС , СВР , другие иден. документы

            string sourceDocuments = string.Empty;
            // Entries are joined by char 32, a space, so the SZ value stays on one line.
            char newLine = (char)32;
            if (item.Car.Leasing != null)
            {
                if (sourceDocuments != string.Empty)
                    sourceDocuments += newLine.ToString();
                sourceDocuments += "ДОГОВОР ЛИЗИНГА №";
                // The leasing contract, when present, always comes first in the source document
                // list.
                sourceDocuments += string.Format("{0} от {1:dd.MM.yyyy}", item.Car.Leasing.ContractNumber, item.Car.Leasing.StartDate);
            }

            foreach (var o in item.Car.OwnershipDocument)
            {
                if (sourceDocuments != "")
                    sourceDocuments += newLine.ToString();
                string str = o.OwnershipDocumentTypeName;
                // The " №" prefix is only added when the number is not blank.
                sourceDocuments += string.Format("{0}{1}, {2}, {3:dd.MM.yyyy}", str, string.IsNullOrWhiteSpace(o.Number) ? string.Empty : " №" + o.Number, o.Issued, o.IssueDate);
            }
            //входящие ДИ
            foreach (var a in item.AggregateDocument)
            {
                if (sourceDocuments != "")
                    sourceDocuments += newLine.ToString();
                sourceDocuments += "ДОК-Т НА АГР. ";
                var doc = a.AggregateDocumentTypeName;
                // The aggregate type name is null when the document has no type id or the id is
                // not in the table. The null-conditional ToUpper then leaves it null, and
                // string.Format prints it as empty.
                var agregateTypeName = a.AggregateType_Id.HasValue ? aggregateTypeNameById.ContainsKey(a.AggregateType_Id.Value) ? aggregateTypeNameById[a.AggregateType_Id.Value] : null : null;
                sourceDocuments += string.Format("{0}: {1}{2}, {3}, {4:dd.MM.yyyy}", agregateTypeName?.ToUpper(), doc, string.IsNullOrWhiteSpace(a.Number) ? string.Empty : " №" + a.Number, a.Issued, a.IssueDate);
            }

            foreach (var s in item.SubmittedDocument)
            {
                if (sourceDocuments != "")
                    sourceDocuments += newLine.ToString();
                string str = s.SubmittedDocumentTypeName;
                sourceDocuments += string.Format("{0}{1}, {2}, {3:dd.MM.yyyy}", str, string.IsNullOrWhiteSpace(s.Number) ? string.Empty : " №" + s.Number, s.Issued, s.IssueDate);
            }

            // The whole list of leasing, ownership, aggregate and submitted documents is
            // upper-cased at once.
            WordHelper.SetTemplate(oDoc, oMissing, "SZ", sourceDocuments.ToUpper());

            WordHelper.SetTemplate(oDoc, oMissing, "ADDRESS", item.Person.FullAddress.RemoveCommas(removeCommas));

            WordHelper.SetTemplate(oDoc, oMissing, "INN", item.Person.Inn);
            WordHelper.SetTemplate(oDoc, oMissing, "GOSNUM", " ");

            // If IssueYear is a nullable with no value, ToString gives an empty string and a blank
            // is written.
            WordHelper.SetTemplate(oDoc, oMissing, "OUTPUT_YEAR", !string.IsNullOrEmpty(item.Car.IssueYear.ToString()) ? item.Car.IssueYear.ToString() : " ");

            WordHelper.SetTemplate(oDoc, oMissing, "ZAVOD_NUM", CarValidate.CheckAggregateNumber(item.WorkNumber));

            WordHelper.SetTemplate(oDoc, oMissing, "ENGINE_NUM", CarValidate.CheckAggregateNumber(item.EngineNumber));

            WordHelper.SetTemplate(oDoc, oMissing, "MOST_NUM", CarValidate.CheckAggregateNumber(item.MainAxleNumber));

            WordHelper.SetTemplate(oDoc, oMissing, "KPP_NUM", CarValidate.CheckAggregateNumber(item.TransmissionNumber));

            WordHelper.SetTemplate(oDoc, oMissing, "COLOR", !string.IsNullOrEmpty(item.Color) ? item.Color.ToUpper() : " ");
            WordHelper.SetTemplate(oDoc, oMissing, "GOSNUM_TYPE", !string.IsNullOrEmpty(carView.SubtypeType) ? carView.SubtypeType : " ");
            WordHelper.SetTemplate(oDoc, oMissing, "GOSNUM_REG", !string.IsNullOrEmpty(carView.GrzRegion.ToString()) ? carView.GrzRegion.ToString() : " ");
            // The number is tested before padding, so a null plate number prints as a blank.
            WordHelper.SetTemplate(oDoc, oMissing, "GOSNUM_NUM", !string.IsNullOrEmpty(carView.GrzNumber.ToString()) ? carView.GrzNumber.ToString().PadLeft(4, '0') : " ");
            WordHelper.SetTemplate(oDoc, oMissing, "GOSNUM_SER", !string.IsNullOrEmpty(carView.GrzSerie) ? carView.GrzSerie : " ");
            WordHelper.SetTemplate(oDoc, oMissing, "SW_SER", !string.IsNullOrEmpty(carView.SvrSerie) ? carView.SvrSerie : " ");
            // Registration certificate and PSM numbers are left-padded to six digits, so 1234
            // prints as 001234.
            WordHelper.SetTemplate(oDoc, oMissing, "SW_NUM", !string.IsNullOrEmpty(carView.SvrNumber.ToString()) ? carView.SvrNumber.ToString().PadLeft(6, '0') : " ");
            WordHelper.SetTemplate(oDoc, oMissing, "TP_SER2", !string.IsNullOrEmpty(carView.PsmSerie) ? carView.PsmSerie : " ");
            WordHelper.SetTemplate(oDoc, oMissing, "TP_NUM2", !string.IsNullOrEmpty(carView.PsmNumber.ToString()) ? carView.PsmNumber.ToString().PadLeft(6, '0') : " ");
            WordHelper.SetTemplate(oDoc, oMissing, "Day2", string.Format("{0:dd}", item.OperationDate));
            // OperationDate must have a value here, because .Value throws
            // InvalidOperationException when it is null.
            WordHelper.SetTemplate(oDoc, oMissing, "Month2", StringMonth.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(oDoc, oMissing, "Year2", string.Format("{0:yyyy}", item.OperationDate));
            // The shared placeholders end here; the rest depends on the person type chosen above.
            WordHelper.SetTemplate(oDoc, oMissing, "RegOrDereg", "Зарегистрировать");

            if (item.Person.GetType().Equals(typeof(JuridicalPerson)))
            {
                #region  Юридическое Лицо
                WordHelper.SetTemplate(oDoc, oMissing, "OWNER", item.Person.Fullname);
                WordHelper.SetTemplate(oDoc, oMissing, "NAME_MARK", !string.IsNullOrEmpty(carView.CarNameAndMark) ? carView.CarNameAndMark : " ");
                WordHelper.SetTemplate(oDoc, oMissing, "ZAVOD", !string.IsNullOrEmpty(carView.OriginFactoryName) ? carView.OriginFactoryName : " ");
                WordHelper.SetTemplate(oDoc, oMissing, "TP_SER", !string.IsNullOrEmpty(item.Car.DiscardPsmSerie) ? item.Car.DiscardPsmSerie : " ");
                // A missing number prints as a blank.
                WordHelper.SetTemplate(oDoc, oMissing, "TP_NUM", !string.IsNullOrEmpty(item.Car.DiscardPsmNumber.ToString()) ? item.Car.DiscardPsmNumber.ToString().PadLeft(6, '0') : " ");

                #region Уполномоченное лицо
                if (item.Person is JuridicalPerson && (JuridicalPerson)item.Person != null)
                {
                    // Each missing part of the empowered person's name becomes an empty string, so
                    // the three parts are always joined with two spaces.
                    WordHelper.SetTemplate(oDoc, oMissing, "EmpoweredFIO", string.Format("{0} {1} {2}",
                                                                                         item.EmpoweredSurname != null ? item.EmpoweredSurname : String.Empty,
                                                                                         item.EmpoweredFirstname != null ? item.EmpoweredFirstname : String.Empty,
                                                                                         item.EmpoweredMiddlename != null ? item.EmpoweredMiddlename : String.Empty));
                    // The empowered person's document is written only when its number is set; the
                    // type name may still be empty.
                    if (item.EmpoweredIdentityDocumentNumber != null)
                    {
                        // The format gives "type number, issuer, date", with the date as
                        // dd.MM.yyyy or empty.
                        WordHelper.SetTemplate(oDoc, oMissing, "EmpoweredDocument", string.Format("{0} {1}{2}{3}{4}{5}",
                                                                                                item.EmpoweredIdentityDocumentType != null && item.EmpoweredIdentityDocumentNumber != null ? item.EmpoweredIdentityDocumentType.Name : String.Empty,
                                                                                                item.EmpoweredIdentityDocumentNumber != null ? item.EmpoweredIdentityDocumentNumber : String.Empty, ", ",
                                                                                                item.EmpoweredIdentityDocumentIssued != null ? item.EmpoweredIdentityDocumentIssued : String.Empty, ", ",
                                                                                                item.EmpoweredIdentityDocumentIssueDate.HasValue ? string.Format("{0:dd.MM.yyyy}", item.EmpoweredIdentityDocumentIssueDate) : string.Empty));
                    }
                    else
                    {

                        WordHelper.SetTemplate(oDoc, oMissing, "EmpoweredDocument", " ");
                    }
                }
                else
                {
                    WordHelper.SetTemplate(oDoc, oMissing, "EmpoweredFIO", " ");
                    WordHelper.SetTemplate(oDoc, oMissing, "EmpoweredDocument", " ");
                }

                #endregion
                // The legal-entity template has a second date block, Day1/Month1/Year1, filled
                // from the same operation date.
                WordHelper.SetTemplate(oDoc, oMissing, "Day1", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(oDoc, oMissing, "Month1", StringMonth.GetStringMonth(item.OperationDate.Value.Month));
                WordHelper.SetTemplate(oDoc, oMissing, "Year1", string.Format("{0:yyyy}", item.OperationDate));


                #endregion
            }
            else
            {
                #region Физическое Лицо
                // The concatenation always holds a space, so the field is empty only when both
                // series and number are absent. For example, series "AB", number 123 and a date
                // give "AB 000123 01.02.2020".
                WordHelper.SetTemplate(oDoc, oMissing, "TP_SER_NUM_KEM", !string.IsNullOrWhiteSpace(item.Car.DiscardPsmSerie + " " + item.Car.DiscardPsmNumber.ToString()) ? item.Car.DiscardPsmSerie + " " + item.Car.DiscardPsmNumber.ToString().PadLeft(6, '0') + string.Format(" {0:dd.MM.yyyy}", item.Car.DiscardPsmIssueDate) : string.Empty);
                // The cast requires the person to be a PhysicalPerson; any other non-legal type
                // throws InvalidCastException here. OWNER1 and OWNER2 get the same value: Name
                // when it is set, otherwise Fullname.
                WordHelper.SetTemplate(oDoc, oMissing, "OWNER1", (((PhysicalPerson)(item.Person)).Name == null) ? item.Person.Fullname : ((PhysicalPerson)(item.Person)).Name);
                WordHelper.SetTemplate(oDoc, oMissing, "OWNER2", (((PhysicalPerson)(item.Person)).Name == null) ? item.Person.Fullname : ((PhysicalPerson)(item.Person)).Name);
                WordHelper.SetTemplate(oDoc, oMissing, "BIRTHDAY", string.Format("{0:dd.MM.yyyy}", ((PhysicalPerson)(item.Person)).BirthDate));
                WordHelper.SetTemplate(oDoc, oMissing, "PHONE", !string.IsNullOrEmpty(item.Person.PhoneNumber) ? item.Person.PhoneNumber : " ");

                //Паспортные данные
                if (item.Person is PhysicalPerson && ((PhysicalPerson)item.Person).IdentityDocumentType != null && ((PhysicalPerson)item.Person).IdentityDocumentNumber != null)
                {
                    WordHelper.SetTemplate(oDoc, oMissing, "PASSPORT", ((PhysicalPerson)(item.Person)).IdentityDocumentType.Name + " "
                                                                         + ((PhysicalPerson)(item.Person)).IdentityDocumentNumber + ", "
                                                                         + ((PhysicalPerson)(item.Person)).IdentityDocumentIssued + ", "
                                                                         + string.Format("{0:dd.MM.yyyy}", ((PhysicalPerson)(item.Person)).IdentityDocumentIssueDate));
                }
                else
                {
                    WordHelper.SetTemplate(oDoc, oMissing, "PASSPORT", " ");
                }

                // The factory name is added in parentheses only when it is not null.
                WordHelper.SetTemplate(oDoc, oMissing, "MARK", carView.CarName + " " + carView.Mark + " " + (carView.OriginFactoryName != null ? "(" + carView.OriginFactoryName + ")" : string.Empty));

                //Уполномоченное лицо в формах ФЛ //Отрисовка
                if (item.Person is PhysicalPerson && (PhysicalPerson)item.Person != null)
                {
                    string surname = string.Empty;
                    string name = string.Empty;
                    string middlename = string.Empty;
                    string DocNumber = string.Empty;
                    string DocIssued = string.Empty;
                    // Blank name parts are treated like missing ones and stay empty.
                    if (!string.IsNullOrWhiteSpace(item.EmpoweredSurname))
                    {
                        surname = item.EmpoweredSurname;
                    }
                    if (!string.IsNullOrWhiteSpace(item.EmpoweredFirstname))
                    {
                        name = item.EmpoweredFirstname;
                    }
                    if (!string.IsNullOrWhiteSpace(item.EmpoweredMiddlename))
                    {
                        middlename = item.EmpoweredMiddlename;
                    }

                    // Missing parts leave their spaces, so a surname alone gives "IVANOV" followed
                    // by two spaces.
                    string DovOwner = string.Format("{0} {1} {2}", surname, name, middlename);

                    // A blank document number is treated as missing and stays empty.
                    if (!string.IsNullOrWhiteSpace(item.EmpoweredIdentityDocumentNumber))
                    {
                        DocNumber = item.EmpoweredIdentityDocumentNumber;
                    }
                    if (!string.IsNullOrWhiteSpace(item.EmpoweredIdentityDocumentIssued))
                    {
                        // The issue part is built only when the issuer is not blank, e.g. " ВЫДАН
                        // 01.02.2020 X". The date format includes the time of day, as this
                        // placeholder has no format string.
                        DocIssued = string.Format(" {0} {1:dd.MM.yyyy} {2}",
                                                 item.EmpoweredIdentityDocumentIssueDate.HasValue || !string.IsNullOrWhiteSpace(item.EmpoweredIdentityDocumentIssued) ? "ВЫДАН" : string.Empty,
                                                 item.EmpoweredIdentityDocumentIssueDate,
                                                 item.EmpoweredIdentityDocumentIssued);
                    }
                    // Number and issue part are joined by a space, so a number alone ends with a
                    // trailing space.
                    string DovDocument = string.Format("{0} {1}",DocNumber,DocIssued);

                    WordHelper.SetTemplate(oDoc, oMissing, "DOV_OWNER", DovOwner);
                    // DOV_BIRTHDAY is always cleared, as no birth date is available for the
                    // empowered person.
                    WordHelper.SetTemplate(oDoc, oMissing, "DOV_BIRTHDAY", string.Empty);
                    // The document type name falls back to a blank when the type or its name is
                    // missing.
                    WordHelper.SetTemplate(oDoc, oMissing, "DOV_PASSPORT1", item.EmpoweredIdentityDocumentType != null && item.EmpoweredIdentityDocumentType.Name != null
                                            ? item.EmpoweredIdentityDocumentType.Name : " ");
                    WordHelper.SetTemplate(oDoc, oMissing, "DOV_PASSPORT2", DovDocument);

                    // The authority document is passed as it is, including null.
                    WordHelper.SetTemplate(oDoc, oMissing, "DOV_NUMBER", item.EmpoweredAuthorityDocument);
                }

                #endregion
            }

            // This releases the document and the session, also when a call above throws.
            }
            finally
            {
            // Both the document and the session object go back to WordHelper, including when oDoc
            // is null.
            WordHelper.ReleaseWord(oMissing, oDoc);
            }
        }
    }
}
