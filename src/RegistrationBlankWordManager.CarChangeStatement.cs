/*
 * Fills a Word template for one of two printouts: a statement for changing a vehicle's registered
 * data, and a revise act for a temporary registration. Both methods follow the same order of
 * calls: WordHelper.OpenWorkbook creates the document object, WordHelper.GetDoc picks the template
 * by a PrintTypeConsts key, a run of WordHelper.SetTemplate calls passes one value per template
 * key, and WordHelper.ReleaseWord is called last with both objects. The statement also builds
 * several composite strings from the operation, its parent operation, the vehicle view and three
 * optional special documents before passing them on.
 */
using System;
using System.Collections.Generic;

using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.NSI;
using DevExpress.XtraEditors;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Печать заявления на изменение сведений о ТС/ТС с измененными д анными о владельце
        /// </summary>
        public static void PrintStatementForCarChangeOperation(CarOperation operation, CarOperation operationParent, CarView carView, Dictionary<long, string> aggregateTypeNameById,
            IS.DaldeNia.Platform.Core.Data.SpecialDocument psmSpecialDocument, IS.DaldeNia.Platform.Core.Data.SpecialDocument svrSpecialDocument, IS.DaldeNia.Platform.Core.Data.SpecialDocument grzSpecialDocument,
            string inspectorateShortInspectorateName, string templatesType)
        {
            // A null map is replaced with an empty one so the aggregate lookup below can call
            // ContainsKey without a null check; the caller's variable is not changed.
            if (aggregateTypeNameById == null)
                aggregateTypeNameById = new Dictionary<long, string>();
            // Overwrites the caller's carView with the parent operation's aggregate numbers and
            // colour, so the ZAVOD_NUM, ENGINE_NUM, MOST_NUM, KPP_NUM and COLOR values printed
            // below come from the parent operation, not from what carView held on entry.
            carView.WorkNumber = operationParent.WorkNumber;
            carView.EngineNumber = operationParent.EngineNumber;
            carView.TransmissionNumber = operationParent.TransmissionNumber;
            carView.MainAxleNumber = operationParent.MainAxleNumber;
            carView.OtherAxleNumbers = operationParent.OtherAxleNumbers;
            carView.Color = operationParent.Color;

            object doc = WordHelper.OpenWorkbook();

            // Entity Framework may hand back a proxy subclass of the person entity, so
            // GetObjectType maps it to the real entity type before comparing it with
            // JuridicalPerson; this choice decides the template here and the branch of owner
            // fields further down.
            object t;
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(operation.Person.GetType()) == typeof(JuridicalPerson))
            {
                t = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatimentForJuridical, ref doc, null, true);
            }
            else
            {
                t = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatimentForPhisical, ref doc, null, true);
            }

            // Only templatesType "2" checks for a missing template: a service run throws, an
            // interactive run returns without filling or releasing anything. Other template types
            // go on to the SetTemplate calls with whatever GetDoc returned.
            if (templatesType == "2")
            {
                if (t == null)
                {
                    if (WordHelper.IsService)
                    {
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    else
                    {
                        return;
                    }
                }
            }



            WordHelper.SetTemplate(t, doc, "INSP_NAME", inspectorateShortInspectorateName);
            WordHelper.SetTemplate(t, doc, "TEXT", "внести изменения в рег. данные");
            // Prints the parent operation's PSM only when both the series and the number are
            // present, otherwise a single space. The number is zero-padded to six digits, so
            // series "AB" with number 123 gives "ПСМ: AB 000123," followed by the issuer and the
            // issue date as dd.MM.yyyy.
            WordHelper.SetTemplate(t, doc, "TP", string.IsNullOrEmpty(operationParent.PsmSerie) || !operationParent.PsmNumber.HasValue
                ? " "
                : string.Format("ПСМ: {0} {1:000000},{2},{3:dd.MM.yyyy}", operationParent.PsmSerie,
                    operationParent.PsmNumber, operationParent.PsmIssue, operationParent.PsmIssueDate));
            // Same rule and layout as the PSM line above, applied to the parent operation's SVR
            // data.
            WordHelper.SetTemplate(t, doc, "SW_OLD", string.IsNullOrEmpty(operationParent.SvrSerie) || !operationParent.SvrNumber.HasValue
                ? " "
                : string.Format("СВР: {0} {1:000000},{2},{3:dd.MM.yyyy}", operationParent.SvrSerie,
                    operationParent.SvrNumber, operationParent.SvrIssue, operationParent.SvrIssueDate));

            // addinfo collects, in this order, the leasing contract, the ownership documents, the
            // aggregate documents and the submitted documents into one string for the SZ key. Each
            // piece is prefixed by one space (character code 32) only when text is already
            // present, so there is no leading space; with nothing to add, SZ receives an empty
            // string.
            string addinfo = string.Empty;
            const int seeSimbol = 32; //Код: " "
            // IsInLeasing is nullable, so the contract is added only when it is true; null and
            // false both skip it. When true, operation.Car.Leasing must be set.
            if (carView.IsInLeasing == true)
            {
                if (addinfo != string.Empty) addinfo += Convert.ToChar(seeSimbol);
                addinfo += "ДОГОВОР ЛИЗИНГА №";
                addinfo += string.Format("{0} от {1:dd.MM.yyyy}", operation.Car.Leasing.ContractNumber,
                    operation.Car.Leasing.StartDate);
            }
            foreach (var ownerDoumentVw in operation.Car.OwnershipDocument)
            {
                if (addinfo != string.Empty) addinfo += Convert.ToChar(seeSimbol);
                string docName = ownerDoumentVw.OwnershipDocumentTypeName;
                // The " №" part is left out when the number is null or whitespace, giving "Name,
                // issuer, date" instead of "Name №123, issuer, date".
                addinfo += string.Format("{0}{1}, {2}, {3:dd.MM.yyyy}", docName,
                    string.IsNullOrWhiteSpace(ownerDoumentVw.Number) ? string.Empty : " №" + ownerDoumentVw.Number,
                    ownerDoumentVw.Issued, ownerDoumentVw.IssueDate);
            }
            foreach (var aggregate in operation.AggregateDocument)
            {
                if (addinfo != string.Empty) addinfo += Convert.ToChar(seeSimbol);
                addinfo += "ДОК-Т НА АГР. ";
                var aggregateName = aggregate.AggregateDocumentTypeName;
                // The type name is null when the document has no AggregateType_Id or the id is not
                // a key of the map. A null name formats as empty, so the piece then starts with ":
                // " right after the "ДОК-Т НА АГР. " prefix; a found name is upper-cased.
                var aggregateType = aggregate.AggregateType_Id.HasValue
                    ? (aggregateTypeNameById.ContainsKey(aggregate.AggregateType_Id.Value)
                        ? aggregateTypeNameById[aggregate.AggregateType_Id.Value]
                        : null)
                    : null;
                addinfo += string.Format("{0}: {1}{2}, {3}, {4:dd.MM.yyyy}", aggregateType == null ? null : aggregateType.ToUpper(), aggregateName,
                    string.IsNullOrWhiteSpace(aggregate.Number) ? string.Empty : " №" + aggregate.Number, aggregate.Issued,
                    aggregate.IssueDate);
            }

            foreach (var subdoc in operation.SubmittedDocument)
            {
                if (addinfo != string.Empty) addinfo += Convert.ToChar(seeSimbol);
                var subdocname = subdoc.SubmittedDocumentTypeName;
                addinfo += string.Format("{0}{1}, {2}, {3:dd.MM.yyyy}", subdocname,
                    string.IsNullOrWhiteSpace(subdoc.Number) ? string.Empty : " №" + subdoc.Number, subdoc.Issued,
                    subdoc.IssueDate);
            }
            WordHelper.SetTemplate(t, doc, "SZ", addinfo);
            WordHelper.SetTemplate(t, doc, "ADDRESS", operation.Person.FullAddress);
            WordHelper.SetTemplate(t, doc, "INN", operation.Person.Inn);
            // Builds the number as zero-padded to four digits, then series and code, so number 7
            // gives "0007 " followed by the series and code.
            WordHelper.SetTemplate(t, doc, "GOSNUM", !string.IsNullOrEmpty(operationParent.GrzNumber + " " + operationParent.GrzSerie + " " + operationParent.GrzCode) ? operationParent.GrzNumber.ToString().PadLeft(4, '0') + " " + operationParent.GrzSerie + " " + operationParent.GrzCode : " ");
            // This call runs right after the previous one with the same GOSNUM key and an empty
            // string.
            WordHelper.SetTemplate(t, doc, "GOSNUM", string.Empty);
            // A blank placeholder is used only when the issue year's string form is empty.
            WordHelper.SetTemplate(t, doc, "OUTPUT_YEAR", !string.IsNullOrEmpty(operation.Car.IssueYear.ToString()) ? operation.Car.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(t, doc, "ZAVOD_NUM", IS.DaldeNia.Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(carView.WorkNumber));

            WordHelper.SetTemplate(t, doc, "ENGINE_NUM", IS.DaldeNia.Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(carView.EngineNumber));
            WordHelper.SetTemplate(t, doc, "MOST_NUM", IS.DaldeNia.Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(carView.MainAxleNumber));
            WordHelper.SetTemplate(t, doc, "KPP_NUM", IS.DaldeNia.Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(carView.TransmissionNumber));

            WordHelper.SetTemplate(t, doc, "COLOR", !string.IsNullOrEmpty(carView.Color) ? carView.Color : " ");

            // Without a PSM special document both TP_SER2 and TP_NUM2 get a single space; with
            // one, the series comes from its block and the number is zero-padded to six digits, so
            // 42 prints as "000042".
            if (psmSpecialDocument != null)
            {
                WordHelper.SetTemplate(t, doc, "TP_SER2", !string.IsNullOrEmpty(psmSpecialDocument.SpecialDocumentBlock.Serie)
                    ? psmSpecialDocument.SpecialDocumentBlock.Serie
                    : " ");
                WordHelper.SetTemplate(t, doc, "TP_NUM2", !string.IsNullOrEmpty(psmSpecialDocument.Number.ToString()) ? psmSpecialDocument.Number.ToString().PadLeft(6, '0') : " ");
            }
            else
            {
                WordHelper.SetTemplate(t, doc, "TP_SER2", " ");
                WordHelper.SetTemplate(t, doc, "TP_NUM2", " ");
            }
            // Same handling as the PSM block, filling the SW_SER and SW_NUM keys from the SVR
            // special document.
            if (svrSpecialDocument != null)
            {
                WordHelper.SetTemplate(t, doc, "SW_SER", !string.IsNullOrEmpty(svrSpecialDocument.SpecialDocumentBlock.Serie)
                    ? svrSpecialDocument.SpecialDocumentBlock.Serie
                    : " ");
                WordHelper.SetTemplate(t, doc, "SW_NUM", !string.IsNullOrEmpty(svrSpecialDocument.Number.ToString()) ? svrSpecialDocument.Number.ToString().PadLeft(6, '0') : " ");
            }
            else
            {
                WordHelper.SetTemplate(t, doc, "SW_SER", " ");
                WordHelper.SetTemplate(t, doc, "SW_NUM", " ");
            }

            // GOSNUM_TYPE is always a single space. With a plate special document the region comes
            // from the block's internal subtype code, the number is padded to four digits (7
            // becomes "0007") and the series comes from the block; without one all four keys get a
            // single space.
            if (grzSpecialDocument != null)
            {
                WordHelper.SetTemplate(t, doc, "GOSNUM_TYPE", " ");
                WordHelper.SetTemplate(t, doc, "GOSNUM_REG",
                    !string.IsNullOrEmpty(grzSpecialDocument.SpecialDocumentBlock.InternalSubtype.Code.ToString())
                    ? grzSpecialDocument.SpecialDocumentBlock.InternalSubtype.Code.ToString()
                    : " ");
                WordHelper.SetTemplate(t, doc, "GOSNUM_NUM",
                    !string.IsNullOrEmpty(grzSpecialDocument.Number.ToString().PadLeft(4, '0'))
                    ? grzSpecialDocument.Number.ToString().PadLeft(4, '0')
                    : " ");
                WordHelper.SetTemplate(t, doc, "GOSNUM_SER", !string.IsNullOrEmpty(grzSpecialDocument.SpecialDocumentBlock.Serie)
                    ? grzSpecialDocument.SpecialDocumentBlock.Serie
                    : " ");
            }
            else
            {
                WordHelper.SetTemplate(t, doc, "GOSNUM_TYPE", " ");
                WordHelper.SetTemplate(t, doc, "GOSNUM_REG", " ");
                WordHelper.SetTemplate(t, doc, "GOSNUM_NUM", " ");
                WordHelper.SetTemplate(t, doc, "GOSNUM_SER", " ");
            }
            // OperationDate must have a value: the month name is taken through .Value, which
            // throws when it is null, while the day and year formats would only print empty text.
            // GetStringMonth receives the month number 1 to 12.
            WordHelper.SetTemplate(t, doc, "Day2", string.Format("{0:dd}", operation.OperationDate));
            WordHelper.SetTemplate(t, doc, "Month2", StringMonth.GetStringMonth(operation.OperationDate.Value.Month));
            WordHelper.SetTemplate(t, doc, "Year2", string.Format("{0:yyyy}", operation.OperationDate));

            WordHelper.SetTemplate(t, doc, "RegOrDereg", "Зарегистрировать");

            // Legal-entity owners get the organisation name, factory, the car's discarded PSM and
            // representative fields; every other person takes the else branch, which reads
            // physical-person fields.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(operation.Person.GetType()) == typeof(JuridicalPerson))
            {
                WordHelper.SetTemplate(t, doc, "OWNER", operation.Person.Fullname);
                WordHelper.SetTemplate(t, doc, "NAME_MARK", !string.IsNullOrEmpty(carView.CarNameAndMark) ? carView.CarNameAndMark : string.Empty);
                WordHelper.SetTemplate(t, doc, "ZAVOD", !string.IsNullOrEmpty(carView.OriginFactoryName) ? carView.OriginFactoryName : " ");
                WordHelper.SetTemplate(t, doc, "TP_SER", !string.IsNullOrEmpty(operation.Car.DiscardPsmSerie)
                    ? operation.Car.DiscardPsmSerie
                    : " ");
                // The discarded PSM number is zero-padded to six digits; a space is printed only
                // when its string form is empty.
                WordHelper.SetTemplate(t, doc, "TP_NUM", !string.IsNullOrEmpty(operation.Car.DiscardPsmNumber.ToString()) ? operation.Car.DiscardPsmNumber.ToString().PadLeft(6, '0') : " ");
                if (operation.Person is JuridicalPerson && (JuridicalPerson)operation.Person != null)
                {
                    // Null name parts become empty strings, so a representative with no name at
                    // all prints as two spaces between empty parts.
                    WordHelper.SetTemplate(t, doc, "EmpoweredFIO",
                        string.Format("{0} {1} {2}",
                            operation.EmpoweredSurname != null ? operation.EmpoweredSurname : string.Empty,
                            operation.EmpoweredFirstname != null ? operation.EmpoweredFirstname : string.Empty,
                            operation.EmpoweredMiddlename != null ? operation.EmpoweredMiddlename : string.Empty));
                    // The document line is built only when the representative's document number is
                    // set; it reads "Type Number, Issuer, dd.MM.yyyy", with the type name left
                    // empty when the type is null and the date empty when it has no value.
                    if (operation.EmpoweredIdentityDocumentNumber != null)
                    {
                        WordHelper.SetTemplate(t, doc, "EmpoweredDocument",
                            string.Format("{0} {1}, {2}, {3}",
                                operation.EmpoweredIdentityDocumentType != null
                                && operation.EmpoweredIdentityDocumentNumber != null
                                    ? operation.EmpoweredIdentityDocumentType.Name
                                    : string.Empty,
                                operation.EmpoweredIdentityDocumentNumber != null
                                    ? operation.EmpoweredIdentityDocumentNumber
                                    : string.Empty,
                                operation.EmpoweredIdentityDocumentIssued != null
                                    ? operation.EmpoweredIdentityDocumentIssued
                                    : string.Empty,
                                operation.EmpoweredIdentityDocumentIssueDate.HasValue
                                    ? string.Format("{0:dd.MM.yyyy}", operation.EmpoweredIdentityDocumentIssueDate)
                                    : string.Empty));
                    }
                    else
                    {
                        WordHelper.SetTemplate(t, doc, "EmpoweredDocument", " ");
                    }
                }
                else
                {
                    WordHelper.SetTemplate(t, doc, "EmpoweredFIO", " ");
                    WordHelper.SetTemplate(t, doc, "EmpoweredDocument", " ");
                }

                // The legal-entity template also has a first date block, filled with the same
                // operation date as Day2, Month2 and Year2.
                WordHelper.SetTemplate(t, doc, "Day1", string.Format("{0:dd}", operation.OperationDate));
                WordHelper.SetTemplate(t, doc, "Month1", StringMonth.GetStringMonth(operation.OperationDate.Value.Month));
                WordHelper.SetTemplate(t, doc, "Year1", string.Format("{0:yyyy}", operation.OperationDate));

            }
            else
            {

                // The concatenation is whitespace only when the parent's PSM series and number are
                // both empty, which prints a space. Otherwise series, the number padded to six
                // digits and the parent's operation date are joined, so series "AB" with number
                // 123 gives "AB 000123" and then the date.
                WordHelper.SetTemplate(t, doc, "TP_SER_NUM_KEM", !string.IsNullOrWhiteSpace(operationParent.PsmSerie + " " + operationParent.PsmNumber) ? operationParent.PsmSerie + " " + operationParent.PsmNumber.ToString().PadLeft(6, '0') + string.Format(" {0:dd.MM.yyyy}", operationParent.OperationDate) : " ");
                // The person is cast with "as", so in this branch it must be a PhysicalPerson: any
                // other type yields null and reading Name throws. When Name is null, the general
                // Fullname is printed instead; OWNER1 and OWNER2 get the same text.
                WordHelper.SetTemplate(t, doc, "OWNER1", (operation.Person as PhysicalPerson).Name == null
                    ? operation.Person.Fullname
                    : (operation.Person as PhysicalPerson).Name);
                WordHelper.SetTemplate(t, doc, "OWNER2", (operation.Person as PhysicalPerson).Name == null
                    ? operation.Person.Fullname
                    : (operation.Person as PhysicalPerson).Name);
                WordHelper.SetTemplate(t, doc, "BIRTHDAY", string.Format("{0:dd.MM.yyyy}",
                    (operation.Person as PhysicalPerson).BirthDate));
                WordHelper.SetTemplate(t, doc, "PHONE",
                    !string.IsNullOrEmpty(operation.Person.PhoneNumber) ? operation.Person.PhoneNumber : " ");

                // PASSPORT is filled only when both the identity document type and number are
                // present, as "Type Number, Issuer, dd.MM.yyyy"; otherwise it gets a single space.
                if (operation.Person is PhysicalPerson
                    && (operation.Person as PhysicalPerson).IdentityDocumentType != null
                    && (operation.Person as PhysicalPerson).IdentityDocumentNumber != null)
                {
                    WordHelper.SetTemplate(t, doc, "PASSPORT",
                        (operation.Person as PhysicalPerson).IdentityDocumentType.Name + " " +
                        (operation.Person as PhysicalPerson).IdentityDocumentNumber + ", " +
                        (operation.Person as PhysicalPerson).IdentityDocumentIssued + ", " +
                        string.Format("{0:dd.MM.yyyy}", (operation.Person as PhysicalPerson).IdentityDocumentIssueDate));
                }
                else
                {
                    WordHelper.SetTemplate(t, doc, "PASSPORT", " ");
                }
                WordHelper.SetTemplate(t, doc, "MARK", carView.Mark + " " + carView.OriginFactoryName);

                // Representative fields are filled only for a physical person; each name part, the
                // document number and the issuer fall back to empty strings when null or
                // whitespace.
                if (operation.Person != null && operation.Person is PhysicalPerson)
                {
                    var person = (PhysicalPerson)operation.Person;

                    string empSur = string.Empty, empName = string.Empty, empMidName = string.Empty;

                    if (!string.IsNullOrWhiteSpace(operation.EmpoweredSurname))
                        empSur = operation.EmpoweredSurname;

                    if (!string.IsNullOrWhiteSpace(operation.EmpoweredFirstname))
                        empName = operation.EmpoweredFirstname;

                    if (!string.IsNullOrWhiteSpace(operation.EmpoweredMiddlename))
                        empMidName = operation.EmpoweredMiddlename;

                    string fullnameDov = string.Format("{0} {1} {2}", empSur, empName, empMidName);

                    string numberDov = string.Empty;

                    if (!string.IsNullOrWhiteSpace(operation.EmpoweredIdentityDocumentNumber))
                        numberDov = operation.EmpoweredIdentityDocumentNumber;

                    string whoIsDov = string.Empty;

                    // whoIsDov is built only when the issuer is set, giving " ВЫДАН dd.MM.yyyy
                    // issuer"; a missing issue date leaves that slot empty. infoDov then joins the
                    // document number and this text with one space.
                    if (!string.IsNullOrWhiteSpace(operation.EmpoweredIdentityDocumentIssued))
                        whoIsDov = string.Format(" {0} {1:dd.MM.yyyy} {2}",
                            (operation.EmpoweredIdentityDocumentIssueDate.HasValue
                             || !string.IsNullOrWhiteSpace(operation.EmpoweredIdentityDocumentIssued))
                                ? "ВЫДАН"
                                : string.Empty, operation.EmpoweredIdentityDocumentIssueDate,
                            operation.EmpoweredIdentityDocumentIssued);

                    string infoDov = string.Format("{0} {1}"
                        , numberDov, whoIsDov);

                    WordHelper.SetTemplate(t, doc, "DOV_OWNER", fullnameDov);
                    // DOV_BIRTHDAY is always cleared, and DOV_PASSPORT1 falls back to a single
                    // space when the document type is missing.
                    WordHelper.SetTemplate(t, doc, "DOV_BIRTHDAY", string.Empty);
                    WordHelper.SetTemplate(t, doc, "DOV_PASSPORT1", (operation.EmpoweredIdentityDocumentType != null ? operation.EmpoweredIdentityDocumentType.Name : " "));
                    WordHelper.SetTemplate(t, doc, "DOV_PASSPORT2", infoDov);
                    WordHelper.SetTemplate(t, doc, "DOV_NUMBER", operation.EmpoweredAuthorityDocument);
                }

            }
            // Called only after every key has been set; the early return above leaves before this
            // call.
            WordHelper.ReleaseWord(doc, t);
        }



        /// <summary>
        /// Prints the revise act for a temporary registration: today's date twice, the
        /// inspectorate, inspector, owner and the vehicle data from tempRegistrationView, with the
        /// PSM and SVR fields printed as underscore lines. personView is not read here. The
        /// templatesType "2" check behaves as in the statement method.
        /// </summary>
        public static void tempRegistrationPrintActRevise(TempRegistrationView tempRegistrationView, PersonView personView, string owner, string inspectorateShortPrintName, string inspectorFullName, string templatesType)
        {
            object appl = WordHelper.OpenWorkbook();
            object t = WordHelper.GetDoc(PrintTypeConsts.PrintActRevise, ref appl, null, true);

            if (templatesType == "2")
            {
                if (t == null)
                {
                    if (WordHelper.IsService)
                    {
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // Formats today with the current culture as day, month name and two-digit year, then
            // splits on spaces into exactly three parts, so a month name must not contain a space.
            // The day has no leading zero, so the 5th prints as "5".
            string[] date = string.Format("{0:d MMMM yy}", DateTime.Today).Split(' ');

            WordHelper.SetTemplate(t, appl, "DayTO", date[0]);
            WordHelper.SetTemplate(t, appl, "MonthTO", date[1]);
            WordHelper.SetTemplate(t, appl, "YearTO", date[2]);
            WordHelper.SetTemplate(t, appl, "DayTO1", date[0]);
            WordHelper.SetTemplate(t, appl, "MonthTO1", date[1]);
            WordHelper.SetTemplate(t, appl, "YearTO1", date[2]);
            WordHelper.SetTemplate(t, appl, "inspDistrict", inspectorateShortPrintName);
            WordHelper.SetTemplate(t, appl, "InspectorFullName", inspectorFullName);
            WordHelper.SetTemplate(t, appl, "Owner", owner);
            WordHelper.SetTemplate(t, appl, "CarName", tempRegistrationView.CarName);
            WordHelper.SetTemplate(t, appl, "Mark", tempRegistrationView.Mark);
            // These four keys get fixed runs of underscores instead of data, leaving blank lines
            // on the printed act.
            WordHelper.SetTemplate(t, appl, "PsmSeria", "_______");
            WordHelper.SetTemplate(t, appl, "PsmNumber", "__________");
            WordHelper.SetTemplate(t, appl, "SvrSerie", "_________________");
            WordHelper.SetTemplate(t, appl, "SvrNumber", "___________________");
            // The issue year is nullable here; a missing year prints as a single space.
            WordHelper.SetTemplate(t, appl, "IssueYear", tempRegistrationView.IssueYear.HasValue ? tempRegistrationView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(t, appl, "WorkNumber", tempRegistrationView.WorkNumberText);
            WordHelper.SetTemplate(t, appl, "EngineNumber", tempRegistrationView.EngineNumberText);
            WordHelper.SetTemplate(t, appl, "TransmissionNumber", tempRegistrationView.TransmissionNumber);
            WordHelper.SetTemplate(t, appl, "MainAxleNumber", tempRegistrationView.MainAxleNumberText);
            WordHelper.SetTemplate(t, appl, "OtherAxleNumbers", tempRegistrationView.OtherAxleNumbersText);
            WordHelper.SetTemplate(t, appl, "Color", tempRegistrationView.Color);
            

            // Receives the application object returned by OpenWorkbook and the template object, in
            // the same order as in the statement method.
            WordHelper.ReleaseWord(appl, t);
        }

        
    }

}
