/*
 * Fills a Word template for an individual's application to register a vehicle or change its
 * registration data. Both public methods share one body: the YaNAO entry forwards its arguments to
 * PrintRegStatementPhysTorrinex with no parent and its own template path. The body opens Word,
 * loads the template through WordHelper, and writes each template tag with SetTemplate from the
 * operation, car view, owner, representative and document lists. Word is released in a finally
 * block. When a parent operation is passed, the PSM, SVR and plate text come from it instead of
 * from the car's discard fields, and long texts are cut into two printed lines with
 * StringParser.GetSplit.
 */
using System;
using System.Linq;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.BLL.Common.Parsers;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.UI.Common.ViewModels;
using System.Collections.Generic;

namespace IS.DaldeNia.UI.Registration
{
    /// <summary>
    /// Набор методов для работы с бланками регистрационных действий, заполнение данных, печать
    /// В этом классе описаны только печатные формы бланков заявок 
    /// методом WordHelper экземпляр класса dynamic
    /// </summary>
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Заявление: Регистрация, Изменение регистрационных данных - Физ. лица ЯНАО, on the YaNAO
        /// blank: the same fields as PrintRegStatementPhysTorrinex.
        /// </summary>
        public static void PrintRegStatementPhysYanao(CarOperation item, CarView carView, bool isRegistration,
            string inspectorateShortPrintName, string citizenshipFullName, string discardGRZ,
            Dictionary<long, string> aggregateTypeNameById, bool removeCommas, string templatesType)
        {
            // Passes parent and parentDiscardGRZ as null, so every parent-dependent branch below
            // takes the car and car-view data, and only the template path differs from a direct
            // call to the shared method.
            PrintRegStatementPhysTorrinex(item, carView, isRegistration, inspectorateShortPrintName, citizenshipFullName,
                discardGRZ, aggregateTypeNameById, removeCommas, templatesType, null, null, PrintTypeConsts.PrintRegStaimentYanaoPhysical);
        }

        /// <summary>
        /// Заявление: Регистрация, Изменение регистрационных данных - Физ. лица ЯНАО
        /// </summary>
        public static void PrintRegStatementPhysTorrinex(
            CarOperation item,
            CarView carView, 
            bool isRegistration,
            string inspectorateShortPrintName,
            string citizenshipFullName,
            string discardGRZ, 
            Dictionary<long, string> aggregateTypeNameById,
            bool removeCommas,
            string templatesType, 
            CarOperation parent = null,
            string parentDiscardGRZ = null,
            string templatePath = PrintTypeConsts.PrintRegStaimentTorrinexPhysical)
        {
            // The Word instance is created first and handed to GetDoc by ref, so GetDoc can
            // replace it. The same wordApp and doc pair must then be passed to every SetTemplate
            // call and to ReleaseWord.
            dynamic wordApp = WordHelper.OpenWorkbook();
            dynamic doc = WordHelper.GetDoc(templatePath, ref wordApp);
            // With templatesType "2" and no loaded document, the method stops before writing any
            // tag. It throws when WordHelper.IsService is set and returns quietly otherwise.
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new System.Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }

            try
            {
            // A null lookup is swapped for an empty one, so the aggregate-type lookup further down
            // can call ContainsKey without a null check.
            if (aggregateTypeNameById == null)
            {
                aggregateTypeNameById = new Dictionary<long, string>();
            }

            WordHelper.SetTemplate(doc, wordApp, "INSP_NAME", inspectorateShortPrintName);

            
            // The INN is printed one character per cell across twelve tags, INN_0 to INN_11. For a
            // 10-character INN such as "1234567890", cells INN_0 to INN_9 get the digits and
            // INN_10 and INN_11 are set to empty. Characters past the twelfth are not placed in
            // any cell.
            if (!string.IsNullOrWhiteSpace(item.Person.Inn))
            {
                var chars = item.Person.Inn.ToCharArray();
                if (chars.Count() >= 1) WordHelper.SetTemplate(doc, wordApp, "INN_0", item.Person.Inn[0].ToString()); else WordHelper.SetTemplate(doc, wordApp, "INN_0", string.Empty);
                if (chars.Count() >= 2) WordHelper.SetTemplate(doc, wordApp, "INN_1", item.Person.Inn[1].ToString()); else WordHelper.SetTemplate(doc, wordApp, "INN_1", string.Empty);
                if (chars.Count() >= 3) WordHelper.SetTemplate(doc, wordApp, "INN_2", item.Person.Inn[2].ToString()); else WordHelper.SetTemplate(doc, wordApp, "INN_2", string.Empty);
                if (chars.Count() >= 4) WordHelper.SetTemplate(doc, wordApp, "INN_3", item.Person.Inn[3].ToString()); else WordHelper.SetTemplate(doc, wordApp, "INN_3", string.Empty);
                if (chars.Count() >= 5) WordHelper.SetTemplate(doc, wordApp, "INN_4", item.Person.Inn[4].ToString()); else WordHelper.SetTemplate(doc, wordApp, "INN_4", string.Empty);
                if (chars.Count() >= 6) WordHelper.SetTemplate(doc, wordApp, "INN_5", item.Person.Inn[5].ToString()); else WordHelper.SetTemplate(doc, wordApp, "INN_5", string.Empty);
                if (chars.Count() >= 7) WordHelper.SetTemplate(doc, wordApp, "INN_6", item.Person.Inn[6].ToString()); else WordHelper.SetTemplate(doc, wordApp, "INN_6", string.Empty);
                if (chars.Count() >= 8) WordHelper.SetTemplate(doc, wordApp, "INN_7", item.Person.Inn[7].ToString()); else WordHelper.SetTemplate(doc, wordApp, "INN_7", string.Empty);
                if (chars.Count() >= 9) WordHelper.SetTemplate(doc, wordApp, "INN_8", item.Person.Inn[8].ToString()); else WordHelper.SetTemplate(doc, wordApp, "INN_8", string.Empty);
                if (chars.Count() >= 10) WordHelper.SetTemplate(doc, wordApp, "INN_9", item.Person.Inn[9].ToString()); else WordHelper.SetTemplate(doc, wordApp, "INN_9", string.Empty);
                if (chars.Count() >= 11) WordHelper.SetTemplate(doc, wordApp, "INN_10", item.Person.Inn[10].ToString()); else WordHelper.SetTemplate(doc, wordApp, "INN_10", string.Empty);
                if (chars.Count() >= 12) WordHelper.SetTemplate(doc, wordApp, "INN_11", item.Person.Inn[11].ToString()); else WordHelper.SetTemplate(doc, wordApp, "INN_11", string.Empty);
            }
            else
            {
                // A null or blank INN still writes all twelve cells, each with an empty string, so
                // every INN tag receives a value.
                WordHelper.SetTemplate(doc, wordApp, "INN_0", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "INN_1", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "INN_2", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "INN_3", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "INN_4", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "INN_5", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "INN_6", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "INN_7", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "INN_8", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "INN_9", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "INN_10", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "INN_11", string.Empty);
            }
            WordHelper.SetTemplate(doc, wordApp, "CITIZEN", citizenshipFullName);
            // For registration the line reads "зарегистрировать" followed by the car name and
            // mark. For a data change it is a fixed phrase.
            var operat = isRegistration ? "зарегистрировать " + carView.CarNameAndMark : "внести изменения в рег. данные";
            if (!string.IsNullOrWhiteSpace(operat))
            {
                // The text is split into two pieces with the widths 54 and 1000. The first piece
                // goes to TEXT0 and the remainder to TEXT1.
                var oper = StringParser.GetSplit(2, operat, new[] { 54, 1000 });
                WordHelper.SetTemplate(doc, wordApp, "TEXT0", oper[0]);
                WordHelper.SetTemplate(doc, wordApp, "TEXT1", oper[1]);
            }
            else
            {
                WordHelper.SetTemplate(doc, wordApp, "TEXT0", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "TEXT1", string.Empty);
            }
            var pretext = string.Empty;
            // (char)32 is the space character. It separates the document entries joined into
            // pretext below and is added only when pretext already holds text, so the list never
            // starts with a separator.
            const int n = 32;
            // Without a parent, the PSM entry comes from the car's discard fields and the issuer
            // is upper-cased. With a parent, it comes from the parent's PSM fields as they are. An
            // entry is written only when the serie is non-blank and the number has a value. The
            // number is zero-padded to six digits, so serie "AB" with number 123 prints "ПСМ: AB
            // 000123," followed by the issuer and the date as dd.MM.yyyy.
            if (parent == null)
            {
                if (!string.IsNullOrWhiteSpace(item.Car.DiscardPsmSerie))
                {
                    if (item.Car.DiscardPsmNumber.HasValue)
                    {
                        pretext += string.Format("ПСМ: {0} {1:000000},  {2},{3:dd.MM.yyyy}", item.Car.DiscardPsmSerie, item.Car.DiscardPsmNumber, item.Car.DiscardPsmIssued?.ToUpper(), item.Car.DiscardPsmIssueDate);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(parent.PsmSerie))
                {
                    if (parent.PsmNumber.HasValue)
                    {
                        pretext += string.Format("ПСМ: {0} {1:000000},  {2},{3:dd.MM.yyyy}", parent.PsmSerie, parent.PsmNumber, parent.PsmIssue, parent.PsmIssueDate);
                    }
                }
            }
            // The SVR entry follows the same source choice and conditions as the PSM entry. It is
            // always prefixed with a single space, so when no PSM entry was written, pretext
            // starts with " СВР:".
            if (parent == null)
            {
                if (!string.IsNullOrWhiteSpace(carView.DiscardSvrSerie))
                {
                    if (carView.DiscardSvrNumber.HasValue)
                    {
                        pretext += " " + string.Format("СВР: {0} {1:000000},  {2},{3:dd.MM.yyyy}", carView.DiscardSvrSerie, carView.DiscardSvrNumber, carView.DiscardSvrIssued?.ToUpper(), carView.DiscardSvrIssueDate);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(parent.SvrSerie))
                {
                    if (parent.SvrNumber.HasValue)
                    {
                        pretext += " " + string.Format("СВР: {0} {1:000000},  {2},{3:dd.MM.yyyy}", parent.SvrSerie, parent.SvrNumber, parent.SvrIssue, parent.SvrIssueDate);
                    }
                }
            }
            // The leasing entry prints the contract number and start date when the car has a
            // leasing record.
            if (item.Car.Leasing != null)
            {
                if (pretext != string.Empty) pretext += ((char)n).ToString();
                pretext += "ДОГОВОР ЛИЗИНГА №";
                pretext += $"{item.Car.Leasing.ContractNumber} от {item.Car.Leasing.StartDate:dd.MM.yyyy}";
            }
            // Ownership documents are listed only when registering. Each document gives its type
            // name, " №" plus the number only when the number is non-blank, then the upper-cased
            // issuer and the issue date.
            if (isRegistration)
            {
                foreach (var el in item.Car.OwnershipDocument)
                {
                    if (pretext != string.Empty) pretext += ((char)n).ToString();
                    var yyy = el.OwnershipDocumentTypeName;
                    pretext += $"{yyy}{(string.IsNullOrWhiteSpace(el.Number) ? string.Empty : " №" + el.Number)},  {el.Issued?.ToUpper()}, {el.IssueDate:dd.MM.yyyy}";
                }
            }
            // Each aggregate document is prefixed with the aggregate type name, looked up by
            // AggregateType_Id. When the id is missing or not in the dictionary, the name is null
            // and prints as empty, giving for example ": TYPE №5, ..." with nothing before the
            // colon.
            foreach (var el in item.AggregateDocument)
            {
                if (pretext != string.Empty) pretext += ((char)n).ToString();
                pretext += "ДОК-Т НА АГР. ";
                var xxx = el.AggregateDocumentTypeName;
                var aggregateTypeId = el.AggregateType_Id.HasValue
                    ? aggregateTypeNameById.ContainsKey(el.AggregateType_Id.Value)
                        ? aggregateTypeNameById[el.AggregateType_Id.Value]
                        : null
                    : null;

                pretext +=
                    $"{aggregateTypeId?.ToUpper()}: {xxx}{(string.IsNullOrWhiteSpace(el.Number) ? string.Empty : " №" + el.Number)},  {el.Issued?.ToUpper()}, {el.IssueDate:dd.MM.yyyy}";

            }
            // Submitted documents are always appended, for registration and change alike, after
            // the leasing, ownership and aggregate entries. This order is the order in which they
            // appear on the form.
            foreach (var el in item.SubmittedDocument)
            {
                if (pretext != string.Empty) pretext += ((char)n).ToString();
                var yyy = el.SubmittedDocumentTypeName;
                // As in the entries above, Issued is upper-cased with a null check.
                pretext += $"{yyy}{(string.IsNullOrWhiteSpace(el.Number) ? string.Empty : " №" + el.Number)},  {el.Issued?.ToUpper()}, {el.IssueDate:dd.MM.yyyy}";
            }
            // The joined document list is split with the widths 80 and 1000 into SZ0 and SZ1. A
            // blank list clears both.
            if (!string.IsNullOrWhiteSpace(pretext))
            {
                var ppp = StringParser.GetSplit(2, pretext, new[] { 80, 1000 });
                WordHelper.SetTemplate(doc, wordApp, "SZ0", ppp[0]);
                WordHelper.SetTemplate(doc, wordApp, "SZ1", ppp[1]);
            }
            else
            {
                WordHelper.SetTemplate(doc, wordApp, "SZ0", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "SZ1", string.Empty);
            }

            // SZ2 is always cleared, and through the Excel 2003 compatibility variant rather than
            // SetTemplate.
            WordHelper.SetTemplateExcel2003Compatibility(doc, wordApp, "SZ2", string.Empty);

            // The address goes through ReportHelper.RemoveCommas together with the removeCommas
            // flag. The INN tag below gets the raw INN, unlike the per-cell INN tags above.
            WordHelper.SetTemplate(doc, wordApp, "ADDRESS", ReportHelper.RemoveCommas(item.Person.FullAddress, removeCommas));
            WordHelper.SetTemplate(doc, wordApp, "INN", item.Person.Inn);
            
            // grzText keeps the plate text written to GOSNUM, so the discard plate can be compared
            // with it further down. It stays null when no plate is printed.
            string grzText = null;
            if (parent == null)
            {
                // Without a parent, a full plate needs the serie, number and region. The number is
                // zero-padded to four digits, so serie "AB", number 7 and region 89 give "AB 0007
                // 89". If any part is missing, IssuedGrz is used instead, and if that is empty
                // too, GOSNUM is blank.
                if (!string.IsNullOrEmpty(carView.GrzSerie) && carView.GrzNumber.HasValue && carView.GrzRegion.HasValue)
                {
                    grzText = carView.GrzSerie + " " +
                              carView.GrzNumber.ToString().PadLeft(4, '0') + " " + carView.GrzRegion;
                    WordHelper.SetTemplate(doc, wordApp, "GOSNUM", grzText);
                }
                else
                {
                    if (!string.IsNullOrEmpty(carView.IssuedGrz))
                    {
                        grzText = carView.IssuedGrz;
                        WordHelper.SetTemplate(doc, wordApp, "GOSNUM", carView.IssuedGrz);
                    }
                    else
                    {
                        WordHelper.SetTemplate(doc, wordApp, "GOSNUM", string.Empty);
                    }
                }
            }
            else
            {
                // From a parent, the order is number, serie, then GrzCode. Number 12, serie "AB"
                // and code "89" give "0012 AB 89". With no number, the text starts with a space.
                grzText =
                    $"{(parent.GrzNumber.HasValue ? parent.GrzNumber.ToString().PadLeft(4, '0') : string.Empty)} {parent.GrzSerie} {parent.GrzCode}";
                WordHelper.SetTemplate(doc, wordApp, "GOSNUM", grzText);
            }

            WordHelper.SetTemplate(doc, wordApp, "CATEGORY", carView.Category);
            // Power is built as "LS / KW" and then trimmed of spaces and slashes at both ends.
            // With both values empty, " / " becomes an empty string. With only kW 110, " / 110"
            // becomes " 110", keeping the inner space.
            var power = carView.EnginePowerLSRounded + " / " + carView.EnginePowerKWRounded;
            WordHelper.SetTemplate(doc, wordApp, "POWER", power.Trim().Trim('/'));
            // A null engine volume, or one whose text is blank, prints a single space rather than
            // an empty string. Many optional fields below use the same fallback.
            if (carView.EngineVolume != null)
            {
                if (!string.IsNullOrWhiteSpace(carView.EngineVolume.ToString()))
                {
                    WordHelper.SetTemplate(doc, wordApp, "VOLUME", carView.EngineVolume.ToString());
                }
                else
                {
                    WordHelper.SetTemplate(doc, wordApp, "VOLUME", " ");
                }
            }
            else
            {
                WordHelper.SetTemplate(doc, wordApp, "VOLUME", " "); 
            }
           
            // The issue year prints a single space when its text form is empty.
            WordHelper.SetTemplate(doc, wordApp, "OUTPUT_YEAR",
                !string.IsNullOrEmpty(item.Car.IssueYear.ToString()) ? item.Car.IssueYear.ToString() : " ");
            // Each aggregate number is passed through CarValidate.CheckAggregateNumber before
            // printing, and the axle numbers also go through the same check.
            WordHelper.SetTemplate(doc, wordApp, "ZAVOD_NUM", CarValidate.CheckAggregateNumber(item.WorkNumber));
            WordHelper.SetTemplate(doc, wordApp, "ENGINE_NUM", CarValidate.CheckAggregateNumber(item.EngineNumber));
            WordHelper.SetTemplate(doc, wordApp, "MOST_NUM", CarValidate.CheckAggregateNumber(item.AllAxleNumbersText), 25, wrap: true);
            WordHelper.SetTemplate(doc, wordApp, "KPP_NUM", CarValidate.CheckAggregateNumber(item.TransmissionNumber));
            WordHelper.SetTemplate(doc, wordApp, "COLOR",
                !string.IsNullOrEmpty(item.Color) ? item.Color : " ");

            // These separate plate cells always read from the car view, even when a parent
            // supplied the GOSNUM text above.
            WordHelper.SetTemplate(doc, wordApp, "GOSNUM_TYPE",
                !string.IsNullOrEmpty(carView.SubtypeType) ? carView.SubtypeType : " ");
            WordHelper.SetTemplate(doc, wordApp, "GOSNUM_REG",
                !string.IsNullOrEmpty(carView.GrzRegion.ToString()) ? carView.GrzRegion.ToString() : " ");
            // A null number gives an empty string, so this field falls back to the blank.
            WordHelper.SetTemplate(doc, wordApp, "GOSNUM_NUM",
                !string.IsNullOrEmpty(carView.GrzNumber.ToString())
                    ? carView.GrzNumber.ToString().PadLeft(4, '0')
                    : " ");
            WordHelper.SetTemplate(doc, wordApp, "GOSNUM_SER",
                !string.IsNullOrEmpty(carView.GrzSerie) ? carView.GrzSerie : " ");

            // The SVR and PSM cells below print the serie, or a space when it is missing, and the
            // number zero-padded to six digits, or a space when the number's text is empty.
            WordHelper.SetTemplate(doc, wordApp, "SW_SER", !string.IsNullOrEmpty(carView.SvrSerie) ? carView.SvrSerie : " ");
            WordHelper.SetTemplate(doc, wordApp, "SW_NUM",
                !string.IsNullOrEmpty(carView.SvrNumber.ToString()) ? carView.SvrNumber.ToString().PadLeft(6, '0') : " ");
            WordHelper.SetTemplate(doc, wordApp, "TP_SER2", !string.IsNullOrEmpty(carView.PsmSerie) ? carView.PsmSerie : " ");
            WordHelper.SetTemplate(doc, wordApp, "TP_NUM2",
                !string.IsNullOrEmpty(carView.PsmNumber.ToString()) ? carView.PsmNumber.ToString().PadLeft(6, '0') : " ");
            // OperationDate must have a value: Month2 reads operationDate.Value, which throws when
            // the date is null. The month is written as a word from StringMonth, while the day and
            // year use format strings.
            WordHelper.SetTemplate(doc, wordApp, "Day2", $"{item.OperationDate:dd}");
            var operationDate = item.OperationDate;
            WordHelper.SetTemplate(doc, wordApp, "Month2", StringMonth.GetStringMonth(operationDate.Value.Month));
            WordHelper.SetTemplate(doc, wordApp, "Year2", $"{item.OperationDate:yyyy}");
            WordHelper.SetTemplate(doc, wordApp, "RegOrDereg", "Зарегистрировать");

            var psmdatetext = string.Empty;
            var psmText = string.Empty;
            string psmseria;
            // The PSM line joins the serie and number with no space between them, then the date
            // and the issuer, each after a space. Without a parent, the number is zero-padded, so
            // "AB" and 123 give "AB000123". From a parent, the number is appended unpadded.
            if (parent == null)
            {
                psmdatetext = " " + DateHelper.GetDate(item.Car.DiscardPsmIssueDate);
                psmText = " " + item.Car.DiscardPsmIssued;
                psmseria = item.Car.DiscardPsmSerie +
                          (!string.IsNullOrEmpty(item.Car.DiscardPsmNumber.ToString())
                              ? item.Car.DiscardPsmNumber.ToString().PadLeft(6, '0')
                              : " ");
            }
            else
            {
                psmdatetext = " " + DateHelper.GetDate(parent.PsmIssueDate);
                psmText = " " + parent.PsmIssue;
                psmseria = parent.PsmSerie + parent.PsmNumber;
            }

            string psm = psmseria + psmdatetext + psmText;
            // psm always holds at least the spaces added before the date and issuer, so the
            // whitespace check falls back to a single space when the serie, number, date and
            // issuer are all empty.
            if (!string.IsNullOrWhiteSpace(psm))
            {
                WordHelper.SetTemplate(doc, wordApp, "TP_SER_NUM_KEM", psm);
            }
            else
            {
                WordHelper.SetTemplate(doc, wordApp, "TP_SER_NUM_KEM", " ");
            }

            if (!string.IsNullOrWhiteSpace(carView.VIN))
            {
                WordHelper.SetTemplate(doc, wordApp, "VIN", carView.VIN);
            }
            else
            {
                WordHelper.SetTemplate(doc, wordApp, "VIN", " ");
            }
            // The OSAGO text uses the policy's serie and number when a serie exists. Otherwise it
            // uses the upper-cased non-standard number. The end date is appended only when it
            // formats to non-blank text. With no MainOsago at all, every part is null, the
            // concatenation gives an empty string, and OSAGO is cleared.
            var osago = string.Empty;
            string ostext = null;
            DateTime? osagoEndDate = item.Car.MainOsago?.EndDate;
            string osceria = item.Car.MainOsago?.Serie;
            string osagonum = item.Car.MainOsago?.Number;
            string osagonotstandardnumber = item.Car.MainOsago?.NotStandardNumber;
            if (!string.IsNullOrWhiteSpace(DateHelper.GetDate(osagoEndDate)))
            {
                ostext = " ДАТА ОКОНЧАНИЯ " + DateHelper.GetDate(osagoEndDate);
            }
            osago = osceria == null ? osagonotstandardnumber?.ToUpper() + ostext : osceria + " " + osagonum + ostext;
            if (!string.IsNullOrWhiteSpace(osago))
            {
                WordHelper.SetTemplate(doc, wordApp, "OSAGO", osago);
            }
            else
            {
                WordHelper.SetTemplate(doc, wordApp, "OSAGO", string.Empty);
            }

            // item.Person must be a PhysicalPerson: the direct cast throws for any other type.
            // OWNER1 and OWNER2 get the same value, the person's Name, or Fullname when Name is
            // null.
            WordHelper.SetTemplate(doc, wordApp, "OWNER1", ((PhysicalPerson)item.Person).Name == null ? item.Person.Fullname : ((PhysicalPerson)item.Person).Name);
            WordHelper.SetTemplate(doc, wordApp, "OWNER2", ((PhysicalPerson)item.Person).Name == null ? item.Person.Fullname : ((PhysicalPerson)item.Person).Name);
            // The birth line is the formatted birth date, a space and the birthplace with commas
            // handled per removeCommas. It is split with the widths 70 and 1000 into BIRTH0 and
            // BIRTH1.
            var birthPlace = StringParserAdapter.RemoveCommas(((PhysicalPerson)item.Person).Birthplace, removeCommas);
            var str = DateHelper.GetDate(((PhysicalPerson)item.Person).BirthDate) + " " + birthPlace;
            // discardGRZ prints only when it is non-empty and differs from the plate text chosen
            // for GOSNUM. For example, the same plate in both places yields a single space here.
            WordHelper.SetTemplate(doc, wordApp, "DISCARD_GRZ", !string.IsNullOrEmpty(discardGRZ) && discardGRZ != grzText ? discardGRZ : " ");
            if (!string.IsNullOrWhiteSpace(str))
            {
                var strings = StringParser.GetSplit(2, str, new[] { 70, 1000 });
                WordHelper.SetTemplate(doc, wordApp, "BIRTH0", strings[0]);
                WordHelper.SetTemplate(doc, wordApp, "BIRTH1", strings[1]);
            }
            else
            {
                WordHelper.SetTemplate(doc, wordApp, "BIRTH0", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "BIRTH1", string.Empty);
            }

            WordHelper.SetTemplate(doc, wordApp, "PHONE", !string.IsNullOrEmpty(item.Person.PhoneNumber) ? item.Person.PhoneNumber : " ");
            // DISCARD_GRZ is written a second time from another source. With a parent, it takes
            // parentDiscardGRZ or an empty string. Otherwise it takes the car's DiscardGRZ or a
            // single space.
            WordHelper.SetTemplate(doc, wordApp, "DISCARD_GRZ", parent != null ? parentDiscardGRZ ?? string.Empty : (!string.IsNullOrEmpty(item.Car.DiscardGRZ) ? item.Car.DiscardGRZ : " "));
            // The identity document line is built only when both the document type and number are
            // set. The type, number, issuer and date are joined with double and single spaces and
            // split with the widths 61 and 1000.
            if (((PhysicalPerson)item.Person).IdentityDocumentType != null && ((PhysicalPerson)item.Person).IdentityDocumentNumber != null)
            {
                var identityDocumentTypeName = ((PhysicalPerson)item.Person).IdentityDocumentType.Name;
                var identityDocumentNumber = ((PhysicalPerson)item.Person).IdentityDocumentNumber;
                var identityDocumentIssued = ((PhysicalPerson)item.Person).IdentityDocumentIssued;
                var identityDocumentIssueDate = DateHelper.GetDate(((PhysicalPerson)item.Person).IdentityDocumentIssueDate);
                var strpassport = identityDocumentTypeName + "  " + identityDocumentNumber + "  " + identityDocumentIssued
                        + " " + identityDocumentIssueDate;
                var arrayStr = StringParser.GetSplit(2, strpassport, new[] { 61, 1000 });
                WordHelper.SetTemplate(doc, wordApp, "PASSPORT0", arrayStr[0]);
                WordHelper.SetTemplate(doc, wordApp, "PASSPORT1", arrayStr[1]);
            }
            else
            {
                WordHelper.SetTemplate(doc, wordApp, "PASSPORT0", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "PASSPORT1", string.Empty);
            }
            WordHelper.SetTemplate(doc, wordApp, "MARK", carView.Mark);

            // Leading and trailing commas are trimmed from the factory name. A blank name clears
            // the tag.
            if (!string.IsNullOrWhiteSpace(carView.OriginFactory))
            {
                WordHelper.SetTemplate(doc, wordApp, "FACTORY", carView.OriginFactory.Trim(','));
            }
            else
            {
                WordHelper.SetTemplate(doc, wordApp, "FACTORY", string.Empty);
            }
            WordHelper.SetTemplate(doc, wordApp, "TYPE_TS", carView.CarName);

            // The representative block joins the three Empowered name parts with spaces, so
            // missing parts leave extra spaces. DOV_BIRTHDAY is always cleared. The ", ВЫДАН" part
            // is added only when the issue date or the issuer is present, so type "ПАСПОРТ" and
            // number "1234 567890" alone give "ПАСПОРТ 1234 567890 " with a trailing space.
            if ((PhysicalPerson)item.Person != null)
            {
                string strpers = string.Empty;
                string nameper = string.Empty;
                string middlenameper = string.Empty;
                strpers = item.EmpoweredSurname;
                nameper = item.EmpoweredFirstname;
                middlenameper = item.EmpoweredMiddlename;
                

                var fullname = $"{strpers} {nameper} {middlenameper}";
                var typename = string.Empty;
                var stateregnum = string.Empty;
                var issueDep = string.Empty;
                var issueDate = string.Empty;
                // The document type name stays empty when no empowered document type is set. The
                // number and issuer are used as they are.
                if (item.EmpoweredIdentityDocumentType != null)
                {
                    typename = item.EmpoweredIdentityDocumentType.Name;
                }
                stateregnum = item.EmpoweredIdentityDocumentNumber;
                issueDate = item.EmpoweredIdentityDocumentIssueDate?.ToString("dd.MM.yyyy") ?? string.Empty;
                var issued = item.EmpoweredIdentityDocumentIssued;

                if (!string.IsNullOrWhiteSpace(issueDate) || !string.IsNullOrWhiteSpace(issued))
                {
                    issueDep = $", ВЫДАН {issueDate} {issued}";
                }
                var passp = $"{typename} {stateregnum} {issueDep}";

                WordHelper.SetTemplate(doc, wordApp, "DOV_OWNER", fullname);
                WordHelper.SetTemplate(doc, wordApp, "DOV_BIRTHDAY", string.Empty);
                WordHelper.SetTemplate(doc, wordApp, "DOV_PASSPORT", passp);

                WordHelper.SetTemplate(doc, wordApp, "DOVER", item.EmpoweredAuthorityDocument);
            }
          

            // Releases Word after every tag is set, also when a call above throws.
            }
            finally
            {
            WordHelper.ReleaseWord(wordApp, doc);
            }
        }
    }
}
