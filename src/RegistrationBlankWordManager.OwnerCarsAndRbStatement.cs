/*
 * Fills office templates with a person's vehicle registration data for printing. Two methods build
 * Excel reports of a person's vehicles, one for deregistered vehicles and one for vehicles on
 * record. Each opens the application, loads a template, writes header cells on rows 1–3 and a
 * table of car rows starting at row 6, adds an inspector signature row two rows below the table,
 * then restores the reference style and releases Excel. The third method fills a Word statement
 * template one named placeholder at a time with car, owner, representative, insurance, ownership
 * and inspector values, then releases Word. In all three, templates type "2" with no template
 * loaded either throws when running as a service or returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using Microsoft.Office.Interop.Excel;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Печать сведений о снятии с учета транспортных средств
        /// </summary>
        public static void PrintCarViewInArchive(List<CarView> collectionForPrint, PersonView personView,
            DateTime? startDate, DateTime? endDate, string inspectorPost, string inspectorFullName, bool removeCommas
            , string templatesType)
        {
            // oValue keeps the application's ReferenceStyle so the same value can be written back
            // before release; the object from OpenWorkbook is cast to the Excel Application for
            // this.
            object oWb = null, oTemplateFile = null, oSheet = null, oValue = null;

            oWb = ExcelHelper.OpenWorkbook();
            // The style is read only when an application object came back; otherwise oValue stays
            // null and the restore near the end is skipped.
            if (oWb != null)
                oValue = ((Microsoft.Office.Interop.Excel.Application)oWb).ReferenceStyle;
            // GetXlc takes oWb by ref, so the later cast and release use whatever object it leaves
            // there.
            oTemplateFile = ExcelHelper.GetXlc(PrintTypeConsts.PrintCarByPersonArchive, ref oWb);
            // Only templates type "2" checks for a missing template; other types go on to GetSheet
            // with whatever GetXlc returned.
            if (templatesType == "2" && oTemplateFile == null)
            {
                if (ExcelHelper.IsService) throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!"); // если в OO мы не смогли получить шаблон - нельзя выводить сообщение пользователю - в этот момент работает программа
                else return;
            }
            oSheet = ExcelHelper.GetSheet(oTemplateFile, 1);

            // One row per car and 15 columns, matching the range of columns 1–15 written from row
            // 6; column 0 holds a 1-based running number.
            var arr = new object[collectionForPrint.Count, 15];
            for (var j = 0; j < collectionForPrint.Count; j++)
            {
                var item = collectionForPrint[j];

                arr[j, 0] = j + 1;
                arr[j, 1] = item.IssuedGrz;
                arr[j, 2] = item.Mark;
                arr[j, 3] = item.CarName;
                arr[j, 4] = item.WorkNumberText;
                arr[j, 5] = item.EngineNumberText;
                arr[j, 6] = item.TransmissionNumberText;
                arr[j, 7] = item.MainAxleNumberText;
                arr[j, 8] = item.OtherAxleNumbersText;
                arr[j, 9] = item.Color;
                // A missing issue year is written as a single space instead of a null value.
                if (item.IssueYear.HasValue)
                    arr[j, 10] = item.IssueYear;
                else arr[j, 10] = " ";
                arr[j, 11] = item.EnginePowerKWRounded;
                arr[j, 12] = item.EnginePowerLSRounded;
                // Dates become dd.MM.yyyy text; a null date prints as an empty string because
                // string.Format renders null arguments as empty.
                arr[j, 13] = string.Format("{0:dd.MM.yyyy}", item.RegistrationDate);
                arr[j, 14] = string.Format("{0:dd.MM.yyyy}", item.DeregistrationDate);
            }
            // The "на <today>" title is used only when there is no start date and the end date is
            // today; every other case, including both dates missing, uses the "c … по …" title,
            // where a missing date prints as empty.
            if (!startDate.HasValue && endDate.HasValue && endDate.Value.Date == DateTime.Now.Date)
                ExcelHelper.SetCell(oSheet, 1, 1,
                    string.Format(
                        "СВЕДЕНИЯ о снятии с учета самоходных машин и прицепов к ним за {0} на {1:dd.MM.yyyy}",
                        personView.Name, DateTime.Today));
            else
                ExcelHelper.SetCell(oSheet, 1, 1,
                    string.Format(
                        "СВЕДЕНИЯ о снятии с учета самоходных машин и прицепов к ним за {0} c {1:dd.MM.yyyy} по {2:dd.MM.yyyy}",
                        personView.Name, startDate, endDate));
            // Rows 2 and 3 of the header carry INN/OGRN and the address; the removeCommas flag is
            // passed on to RemoveCommas.
            ExcelHelper.SetCell(oSheet, 2, 1, string.Format("ИНН: {0}, ОГРН: {1}", personView.Inn, personView.Ogrn));

            ExcelHelper.SetCell(oSheet, 3, 1, string.Format("{0}",
                ReportHelper.RemoveCommas(personView.Address, removeCommas)));

            // The array fills rows 6 to Count+5; with 10 cars that is rows 6..15.
            ExcelHelper.SetCellValues(oSheet, 6, 1, collectionForPrint.Count + 5, 15, arr);

            // The signature goes on row Count+7, leaving one empty row after the table; with 10
            // cars it lands on row 17.
            ExcelHelper.MergeCells(oSheet, 1, collectionForPrint.Count + 7, 15, collectionForPrint.Count + 7);
            ExcelHelper.SetCell(oSheet, collectionForPrint.Count + 7, 1,
                string.Format("{0} {1}", inspectorPost, inspectorFullName));

            // Table formatting uses the same range as the data written above.
            ExcelHelper.MakeTableAtRange(oSheet, 6, 1, collectionForPrint.Count + 5, 15);

            // ReferenceStyle is an application-wide setting, so it is set back to the value read
            // at the start.
            if (oValue != null)
                ((Microsoft.Office.Interop.Excel.Application)oWb).ReferenceStyle = (XlReferenceStyle)oValue;

            ExcelHelper.ReleaseExcel(oWb, oTemplateFile);
        }

        /// <summary>
        /// Печать справки по текущему состоянию учета транспортных средств
        /// </summary>
        public static void PrintCarViewAtRegistration(List<CarView> collectionForPrint, PersonView personView,
            DateTime? startDate, DateTime? endDate, string inspectorPost, string inspectorFullName, bool removeCommas, string templatesType)
        {
            object oWb = null, oTemplateFile = null, oSheet = null, oValue = null;


            oWb = ExcelHelper.OpenWorkbook();
            if (oWb != null)
                oValue = ((Microsoft.Office.Interop.Excel.Application)oWb).ReferenceStyle;
            oTemplateFile = ExcelHelper.GetXlc(PrintTypeConsts.PrintCarByPerson, ref oWb);
            if (templatesType == "2" && oTemplateFile == null)
            {
                if (ExcelHelper.IsService) throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!"); // если в OO мы не смогли получить шаблон - нельзя выводить сообщение пользователю - в этот момент работает программа
                else return;
            }

            oSheet = ExcelHelper.GetSheet(oTemplateFile, 1);

            // 19 columns: the registration date moves to column 9, and columns 14–18 hold the
            // checkup date and "*" markers for leasing, mortgage, constraint and OSAGO.
            var arr = new object[collectionForPrint.Count, 19];
            for (var j = 0; j < collectionForPrint.Count; j++)
            {
                var item = collectionForPrint[j];

                arr[j, 0] = j + 1;
                arr[j, 1] = item.IssuedGrz;
                arr[j, 2] = item.Mark;
                arr[j, 3] = item.CarName;
                arr[j, 4] = item.WorkNumberText;
                arr[j, 5] = item.EngineNumberText;
                arr[j, 6] = item.TransmissionNumberText;
                arr[j, 7] = item.MainAxleNumberText;
                arr[j, 8] = item.OtherAxleNumbersText;
                arr[j, 9] = string.Format("{0:dd.MM.yyyy}", item.RegistrationDate);
                arr[j, 10] = item.Color;
                if (item.IssueYear.HasValue)
                    arr[j, 11] = item.IssueYear;
                else arr[j, 11] = " ";
                arr[j, 12] = item.EnginePowerKWRounded;
                arr[j, 13] = item.EnginePowerLSRounded;
                // A missing checkup date gives empty text rather than a formatted date.
                arr[j, 14] = item.CheckupDate.HasValue ? string.Format("{0:dd.MM.yyyy}", item.CheckupDate) : string.Empty;
                // Nullable flags print "*" only when the value is true; null and false both print
                // empty.
                arr[j, 15] = item.IsInLeasing.HasValue && item.IsInLeasing.Value ? "*" : string.Empty;
                arr[j, 16] = item.IsInMortgage.HasValue && item.IsInMortgage.Value ? "*" : string.Empty;
                arr[j, 17] = item.IsInConstraint.HasValue && item.IsInConstraint.Value ? "*" : string.Empty;
                // Any non-empty Osago string counts as having a policy.
                arr[j, 18] = !string.IsNullOrEmpty(item.Osago) ? "*" : string.Empty;
            }
            // Title by dates: none gives name only; both with end today gives the range; end today
            // alone gives "на <today>"; start alone gives the range up to today. Any other case,
            // such as both dates with an end before today, falls to the last branch and prints the
            // name only.
            if (!startDate.HasValue && !endDate.HasValue)
            {
                ExcelHelper.SetCell(oSheet, 1, 1, string.Format("СВЕДЕНИЯ о наличии самоходных машин и прицепов к ним за {0}", personView.Name));
            }
            else if ((startDate.HasValue && endDate.HasValue) && (endDate.Value.Date == DateTime.Now.Date))
            {
                ExcelHelper.SetCell(oSheet, 1, 1,
                    string.Format(
                        "СВЕДЕНИЯ о наличии самоходных машин и прицепов к ним за {0} c {1:dd.MM.yyyy} по {2:dd.MM.yyyy}",
                        personView.Name, startDate, endDate));
            }
            else if (!startDate.HasValue && (endDate.HasValue && endDate.Value.Date == DateTime.Now.Date))
            {
                ExcelHelper.SetCell(oSheet, 1, 1, string.Format("СВЕДЕНИЯ о наличии самоходных машин и прицепов к ним за {0} на {1:dd.MM.yyyy}", personView.Name, DateTime.Today));
            }
            else if (startDate.HasValue && !endDate.HasValue)
            {
                ExcelHelper.SetCell(oSheet, 1, 1,
                    string.Format(
                        "СВЕДЕНИЯ о наличии самоходных машин и прицепов к ним за {0} c {1:dd.MM.yyyy} по {2:dd.MM.yyyy}",
                        personView.Name, startDate, DateTime.Today));
            }
            else
            {
                ExcelHelper.SetCell(oSheet, 1, 1, string.Format("СВЕДЕНИЯ о наличии самоходных машин и прицепов к ним за {0} ", personView.Name));
            }
            
            ExcelHelper.SetCell(oSheet, 2, 1, string.Format("ИНН: {0}, ОГРН: {1}", personView.Inn, personView.Ogrn));

            ExcelHelper.SetCell(oSheet, 3, 1, string.Format("{0}",
                ReportHelper.RemoveCommas(personView.Address, removeCommas)));
            // arr.Length is rows × 19, so values are written only when there is at least one car.
            if (arr.Length > 0)
            {
                ExcelHelper.SetCellValues(oSheet, 6, 1, collectionForPrint.Count + 5, 19, arr);
            }
            

            // Same signature row rule as the archive print: two rows below the last data row.
            ExcelHelper.MergeCells(oSheet, 1, collectionForPrint.Count + 7, 18, collectionForPrint.Count + 7);
            ExcelHelper.SetCell(oSheet, collectionForPrint.Count + 7, 1,
                string.Format("{0} {1}", inspectorPost, inspectorFullName));

            ExcelHelper.MakeTableAtRange(oSheet, 6, 1, collectionForPrint.Count + 5, 19);

            if (oValue != null)
                ((Microsoft.Office.Interop.Excel.Application)oWb).ReferenceStyle = (XlReferenceStyle)oValue;

            ExcelHelper.ReleaseExcel(oWb, oTemplateFile);
        }


        /// <summary>
        /// Печать бланка-заявления на регистрацию трансп. средства(Регистрация сельхоз. маш.)
        /// </summary>
        public static void PrintStatementForRegistrationRB(CarOperation item, CarView carView, Dictionary<long, string> insuranceCompanyNameById, 
            Dictionary<long, string> aggregateTypeNameById, string inspectorName, string inspectorateName, bool removeCommas, string templatesType)
        {
            // Word counterpart of the Excel flow; no reference style is saved or restored here.
            object oWb = null, oTemplateFile = null;

            oWb = WordHelper.OpenWorkbook();
            // GetDoc takes oWb by ref, like GetXlc in the Excel methods.
            oTemplateFile = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatementRB, ref oWb);
            if (templatesType == "2" && oTemplateFile == null)
            {
                if (WordHelper.IsService) throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!"); // если в OO мы не смогли получить шаблон - нельзя выводить сообщение пользователю - в этот момент работает программа
                else return;
            }

            // Each SetTemplate call passes a placeholder name and the value to put in its place in
            // the document.
            WordHelper.SetTemplate(oTemplateFile, oWb, "INSP_NAME", inspectorateName);
            WordHelper.SetTemplate(oTemplateFile, oWb, "MARK", carView.Mark);
            WordHelper.SetTemplate(oTemplateFile, oWb, "MODEL", carView.CarName);
            WordHelper.SetTemplate(oTemplateFile, oWb, "ZAVOD_NUM", CarValidate.CheckAggregateNumber(item.WorkNumber));
            WordHelper.SetTemplate(oTemplateFile, oWb, "ENGINE_NUM", CarValidate.CheckAggregateNumber(item.EngineNumber));
            WordHelper.SetTemplate(oTemplateFile, oWb, "MOST_NUM", CarValidate.CheckAggregateNumber(item.MainAxleNumber));
            WordHelper.SetTemplate(oTemplateFile, oWb, "KPP_NUM", CarValidate.CheckAggregateNumber(item.TransmissionNumber));
            // An empty colour or year text is replaced by a single space.
            WordHelper.SetTemplate(oTemplateFile, oWb, "COLOR", !string.IsNullOrEmpty(item.Color) ? item.Color : " ");
            WordHelper.SetTemplate(oTemplateFile, oWb, "OUTPUT_YEAR", !string.IsNullOrEmpty(item.Car.IssueYear.ToString()) ? item.Car.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(oTemplateFile, oWb, "VIN", carView.VINText);
            WordHelper.SetTemplate(oTemplateFile, oWb, "GOSNUM", carView.IssuedGrz);
            WordHelper.SetTemplate(oTemplateFile, oWb, "PSM", carView.IssuedPsm);
            WordHelper.SetTemplate(oTemplateFile, oWb, "OWNER2", item.Person.Fullname);
            
            // Representative fields default to a single space and end up in DOV_OWNER and
            // DOV_PASSPORT.
            var TYPE_DOCUMENT = " ";
            var NUMBER_DOCUMENT = " ";
            var ISSUED_DOCUMENT = " ";
            var ALL_DOCUMENT_DOV = " ";
            var SURNAME_OWNER_DOV = " ";

            // GetObjectType maps an Entity Framework proxy type to its entity type, so a proxied
            // PhysicalPerson still takes this branch; every other type goes to the else branch,
            // which casts to JuridicalPerson.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(item.Person.GetType()) == typeof(PhysicalPerson))//если физическое лицо
            {
                // With no representative name parts this gives two spaces, which
                // IsNullOrWhiteSpace treats as blank below, so OWNER1 falls back to the owner's
                // full name.
                SURNAME_OWNER_DOV = $"{item.EmpoweredSurname} {item.EmpoweredFirstname} {item.EmpoweredMiddlename}";
                if (item.EmpoweredIdentityDocumentType != null)
                    TYPE_DOCUMENT = item.EmpoweredIdentityDocumentType.Name;
                NUMBER_DOCUMENT = item.EmpoweredIdentityDocumentNumber;
                // The "ВЫДАН" text is built when the date or the issuer is present; a missing part
                // prints empty, e.g. a date of 05.03.2010 and no issuer gives "ВЫДАН 05.03.2010 ".
                if (item.EmpoweredIdentityDocumentIssueDate.HasValue ||
                    !string.IsNullOrWhiteSpace(item.EmpoweredIdentityDocumentIssued))
                {
                    ISSUED_DOCUMENT = $"ВЫДАН {item.EmpoweredIdentityDocumentIssueDate:dd.MM.yyyy} {item.EmpoweredIdentityDocumentIssued}";
                }
                ALL_DOCUMENT_DOV = $"{TYPE_DOCUMENT} {NUMBER_DOCUMENT} {ISSUED_DOCUMENT}";

                // PASSPORT is filled only when the owner's document type and number are both set,
                // in the form "type number, issued by, dd.MM.yyyy".
                if (item.Person is PhysicalPerson && (item.Person as PhysicalPerson).IdentityDocumentType != null && (item.Person as PhysicalPerson).IdentityDocumentNumber != null)
                {
                    WordHelper.SetTemplate(oTemplateFile, oWb, "PASSPORT", (item.Person as PhysicalPerson).IdentityDocumentType.Name + " " + (item.Person as PhysicalPerson).IdentityDocumentNumber + ", " + (item.Person as PhysicalPerson).IdentityDocumentIssued + ", " + $"{((PhysicalPerson)item.Person).IdentityDocumentIssueDate:dd.MM.yyyy}");
                }
                else
                {
                    WordHelper.SetTemplate(oTemplateFile, oWb, "PASSPORT", string.Empty);
                }
                if (string.IsNullOrWhiteSpace(SURNAME_OWNER_DOV))
                    WordHelper.SetTemplate(oTemplateFile, oWb, "OWNER1", item.Person.Fullname);
                else
                    WordHelper.SetTemplate(oTemplateFile, oWb, "OWNER1", SURNAME_OWNER_DOV);
                // For a physical person BIRTHDAY gets the birth date; the juridical branch fills
                // the same placeholder with the registration date.
                WordHelper.SetTemplate(oTemplateFile, oWb, "BIRTHDAY", string.Format("{0:dd.MM.yyyy}", ((PhysicalPerson)item.Person).BirthDate));
            }
            else //если юридическое лицо
            {
                SURNAME_OWNER_DOV = string.Format("{0} {1} {2}", item.EmpoweredSurname, item.EmpoweredFirstname, item.EmpoweredMiddlename);
                if (item.EmpoweredIdentityDocumentType != null)
                    TYPE_DOCUMENT = item.EmpoweredIdentityDocumentType.Name;
                NUMBER_DOCUMENT = item.EmpoweredIdentityDocumentNumber;
                if (item.EmpoweredIdentityDocumentIssueDate.HasValue ||
                    !string.IsNullOrWhiteSpace(item.EmpoweredIdentityDocumentIssued))
                {
                    ISSUED_DOCUMENT = $"ВЫДАН {item.EmpoweredIdentityDocumentIssueDate:dd.MM.yyyy} {item.EmpoweredIdentityDocumentIssued}";
                }
                ALL_DOCUMENT_DOV = $"{TYPE_DOCUMENT} {NUMBER_DOCUMENT} {ISSUED_DOCUMENT}";

                // A legal entity has no passport line, and with no representative OWNER1 is left
                // empty instead of falling back to the entity name.
                WordHelper.SetTemplate(oTemplateFile, oWb, "PASSPORT", string.Empty);

                if (string.IsNullOrWhiteSpace(SURNAME_OWNER_DOV))
                    WordHelper.SetTemplate(oTemplateFile, oWb, "OWNER1", string.Empty);
                else
                    WordHelper.SetTemplate(oTemplateFile, oWb, "OWNER1", SURNAME_OWNER_DOV);

                WordHelper.SetTemplate(oTemplateFile, oWb, "BIRTHDAY", string.Format("{0:dd.MM.yyyy}", ((JuridicalPerson)item.Person).RegistrationDate));
            }
            WordHelper.SetTemplate(oTemplateFile, oWb, "INN", item.Person.Inn != null ? item.Person.Inn : string.Empty);
            WordHelper.SetTemplate(oTemplateFile, oWb, "ADDRESS",  ReportHelper.RemoveCommas(item.Person.FullAddress, removeCommas));
            WordHelper.SetTemplate(oTemplateFile, oWb, "PHONE", !string.IsNullOrEmpty(item.Person.PhoneNumber) ? item.Person.PhoneNumber : string.Empty);
            WordHelper.SetTemplate(oTemplateFile, oWb, "MAIL", !string.IsNullOrEmpty(item.Person.Email) ? item.Person.Email : string.Empty);
            WordHelper.SetTemplate(oTemplateFile, oWb, "DOV_OWNER", SURNAME_OWNER_DOV);
            WordHelper.SetTemplate(oTemplateFile, oWb, "DOV_PASSPORT", ALL_DOCUMENT_DOV);
            // DOV_ADDRESS and DOV_PHONE are always a single space.
            WordHelper.SetTemplate(oTemplateFile, oWb, "DOV_ADDRESS", " ");
            WordHelper.SetTemplate(oTemplateFile, oWb, "DOV_PHONE", " ");
            
            // The old PSM prints only when both series and number are set, with the number padded
            // to six digits: series "AB" and 1234 give "AB 001234".
            string PsmPresent = (!string.IsNullOrEmpty(item.Car.DiscardPsmSerie) && item.Car.DiscardPsmNumber.HasValue)
                ? string.Format("{0} {1:000000}", item.Car.DiscardPsmSerie, item.Car.DiscardPsmNumber)
                : string.Empty;
            WordHelper.SetTemplate(oTemplateFile, oWb, "PSM_PRESENT", PsmPresent);
             
            // The old SVR follows the same rule, with a "СВР: " prefix.
            WordHelper.SetTemplate(oTemplateFile, oWb, "SW_OLD", (!string.IsNullOrEmpty(carView.DiscardSvrSerie) && carView.DiscardSvrNumber.HasValue)
                ? string.Format("СВР: {0} {1:000000}", carView.DiscardSvrSerie, carView.DiscardSvrNumber)
                : string.Empty);

            
            string OSAGO = string.Empty;
            string SERIA = string.Empty;
            // Null dictionaries are replaced by empty ones, so lookups return no name instead of
            // failing.
            if (insuranceCompanyNameById == null) insuranceCompanyNameById = new Dictionary<long, string>();
            if (aggregateTypeNameById == null) aggregateTypeNameById = new Dictionary<long, string>();
            // OSAGO is set only when the car's Osago collection is not null.
            if (item.Car.Osago != null)
            {
                foreach (var itemOsago in item.Car.Osago)
                {
                    string insuranceCompany = string.Empty;
                    // The company name stays empty when the policy has no company id or the id is
                    // not in the dictionary.
                    if (itemOsago.InsuranceCompany_Id.HasValue)
                        insuranceCompany = insuranceCompanyNameById.ContainsKey(itemOsago.InsuranceCompany_Id.Value) ? insuranceCompanyNameById[itemOsago.InsuranceCompany_Id.Value] : string.Empty;
                    // A policy with no series prints its NotStandardNumber; otherwise it prints
                    // SerieNumber.
                    SERIA = itemOsago.Serie == null ? itemOsago.NotStandardNumber : itemOsago.SerieNumber;
                    // Each policy is appended with a leading space, so two policies give " ОСАГО:…
                    // ОСАГО:…".
                    OSAGO += string.Format(" ОСАГО:{0}, {1},с {2:dd.MM.yyyy} по {3:dd.MM.yyyy}",
                        SERIA, insuranceCompany, itemOsago.StartDate,
                        itemOsago.EndDate);
                }
                WordHelper.SetTemplate(oTemplateFile, oWb, "OSAGO", OSAGO);
            }

            string OWNERSHIP = string.Empty;
            var ch = (char)32; // пробел
            // Ownership documents are joined by single spaces, with "№" and the number added only
            // when the number is not blank.
            foreach (var OwnershipDocument in item.Car.OwnershipDocument)
            {
                if (OWNERSHIP != "") OWNERSHIP += ch.ToString();
                
                string OwnershipDocumentTypeName = OwnershipDocument.OwnershipDocumentTypeName;
                OWNERSHIP += string.Format("{0}{1}, {2}, {3:dd.MM.yyyy}", OwnershipDocumentTypeName, string.IsNullOrWhiteSpace(OwnershipDocument.Number) ? string.Empty : " №" + OwnershipDocument.Number, OwnershipDocument.Issued, OwnershipDocument.IssueDate);
            }
            WordHelper.SetTemplate(oTemplateFile, oWb, "SZ", OWNERSHIP);

            // RECEIPT is always set to an empty string.
            string RECEIPT = string.Empty;
            WordHelper.SetTemplate(oTemplateFile, oWb, "RECEIPT", RECEIPT);

            WordHelper.SetTemplate(oTemplateFile, oWb, "GRZ_ISSUED", carView.IssuedGrz);
            // When a transit number exists, a second GRZ_ISSUED call passes the transit series
            // (empty if null) and number.
            if (item.Car.DiscardTransitNumber.HasValue)
            {
                WordHelper.SetTemplate(oTemplateFile, oWb, "GRZ_ISSUED", (item.Car.DiscardTransitSerie != null ? item.Car.DiscardTransitSerie : string.Empty) + " " + item.Car.DiscardTransitNumber.ToString());
            }
            WordHelper.SetTemplate(oTemplateFile, oWb, "PSM_ISSUED", carView.IssuedPsm);
            WordHelper.SetTemplate(oTemplateFile, oWb, "SVR_ISSUED", carView.IssuedSvr);

            // DATETIME uses the current local time as dd.MM.yyyy HH:mm.
            WordHelper.SetTemplate(oTemplateFile, oWb, "DATETIME", DateTime.Now.ToString("dd.MM.yyyy HH:mm"));

            // Reads inspectorName as "surname first-name middle-name" split on spaces, skipping
            // empty parts; initials for missing parts are left out.
            // Example: "Ivanov Ivan Petrovich" prints as "I.P. Ivanov".
            string[] inspector = inspectorName.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
            // Skip(1).Take(2) uses at most two parts after the surname, so a fourth word is
            // ignored.
            string initials = string.Concat(inspector.Skip(1).Take(2).Select(p => p.First() + "."));
            // Trim drops the leading space when there are no initials: "Ivanov" alone prints
            // "Ivanov", and an empty name prints "".
            WordHelper.SetTemplate(oTemplateFile, oWb, "INSPECTOR",
                string.Format("{0} {1}", initials, inspector.Length > 0 ? inspector[0] : string.Empty).Trim());
            // Word is released as the last step, after every placeholder is set.
            WordHelper.ReleaseWord(oWb, oTemplateFile);
        }
    }
}
