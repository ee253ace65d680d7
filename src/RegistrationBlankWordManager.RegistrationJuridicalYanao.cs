/*
 * Fills a Word template for a juridical person's registration statement from a car operation and
 * its car view, or from a parent operation when one is given, and then releases the Word objects.
 * PrintRegStatementJurYanao opens the template through WordHelper. Every field is written by
 * WordHelper.SetTemplate against the same document object and missing-value object, and
 * ReleaseWord frees both in a finally block. When parent is null, passport, certificate and plate
 * data come from the operation's car and car view; otherwise they come from the parent operation.
 * Long texts, namely the statement wording, the supporting-document list and the owner line, are
 * split by StringParser.GetSplit across several numbered placeholders.
 */
using IS.DaldeNia.BLL.Common.Parsers;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using System;
using System.Collections.Generic;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Prints one statement. isRegistration chooses both the wording and the way the plate is
        /// built, parent switches the source of passport, certificate and plate data, and
        /// discardGRZ or parentDiscardGRZ feed the DISCARD_GRZ field. The method dereferences
        /// item.Car, item.Car.Mark, item.Person and carView without null checks, so all of them
        /// must be set.
        /// </summary>
        public static void PrintRegStatementJurYanao(CarOperation item, CarView carView, bool isRegistration, Dictionary<long, string> aggregateTypeNameById, string inspectorateShortPrintName, string discardGRZ, bool removeCommas, string templatesType, CarOperation parent = null, string parentDiscardGRZ = " ")
        {
            // A null map is replaced by an empty one, so the aggregate-type lookup in the
            // aggregate-document loop stays safe and every lookup simply yields no type name.
            if (aggregateTypeNameById == null)
                aggregateTypeNameById = new Dictionary<long, string>();
            // The object returned here is passed by ref into GetDoc. That same pair of objects is
            // then handed to every SetTemplate call and to ReleaseWord.
            Object oMissing = WordHelper.OpenWorkbook();
            Object oEndOfDoc = WordHelper.GetDoc(PrintTypeConsts.PrintRegStaimentYanaoJur, ref oMissing, null, true);
            // With templatesType "2" and no document loaded, service mode throws and interactive
            // mode returns silently. Both exits happen before the try block, so ReleaseWord is not
            // reached on these paths.
            if (templatesType == "2" && oEndOfDoc == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            try
            {
            WordHelper.SetTemplate(oEndOfDoc, oMissing, "INSP_NAME", inspectorateShortPrintName);

            String test = "зарегистрировать";
            string logitem = item.Car.Name;
            string logitem_car = item.Car.Mark.Name;
            // For a registration the wording is the verb followed by the car name and the mark
            // name, joined by spaces. Any other case uses a fixed phrase, so the text is never
            // empty.
            String logging = isRegistration ? test + " " + logitem + " " + logitem_car : "внести изменения в рег. данные";

                if (!string.IsNullOrWhiteSpace(logging))
                {
                    // The code indexes two entries from the split, with 89 and 1000 passed as the
                    // widths, so it relies on GetSplit returning at least two parts.
                    List<string> splitedText = StringParser.GetSplit(2, logging, 89, 1000);
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "TEXT0", splitedText[0]);
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "TEXT1", splitedText[1]);
                }
                else
                {
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "TEXT0", string.Empty);
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "TEXT1", string.Empty);
                }
                // TP is filled only when both the series and the number are present; otherwise it
                // gets a single space. The number is zero-padded to six digits, so number 123
                // prints as 000123, and the issuer and date follow after commas, the date as
                // dd.MM.yyyy.
                if (parent == null) WordHelper.SetTemplate(oEndOfDoc, oMissing, "TP", string.IsNullOrEmpty(item.Car.DiscardPsmSerie) || (!item.Car.DiscardPsmNumber.HasValue) ? " " : string.Format("ПСМ: {0} {1:000000},{2},{3:dd.MM.yyyy}", item.Car.DiscardPsmSerie, item.Car.DiscardPsmNumber, item.Car.DiscardPsmIssued?.ToUpper(), item.Car.DiscardPsmIssueDate));
                else WordHelper.SetTemplate(oEndOfDoc, oMissing, "TP", string.IsNullOrEmpty(parent.PsmSerie) || (!parent.PsmNumber.HasValue) ? " " : string.Format("ПСМ: {0} {1:000000},{2},{3:dd.MM.yyyy}", parent.PsmSerie, parent.PsmNumber, parent.PsmIssue, parent.PsmIssueDate));
                // SW_OLD is built the same way for the registration certificate, from carView's
                // discard fields without a parent and from the parent's fields with one.
                if (parent == null) WordHelper.SetTemplate(oEndOfDoc, oMissing, "SW_OLD", string.IsNullOrEmpty(carView.DiscardSvrSerie) || (!carView.DiscardSvrNumber.HasValue) ? " " : string.Format("СВР: {0} {1:000000},{2},{3:dd.MM.yyyy}", carView.DiscardSvrSerie, carView.DiscardSvrNumber, carView.DiscardSvrIssued?.ToUpper(), carView.DiscardSvrIssueDate));
                else WordHelper.SetTemplate(oEndOfDoc, oMissing, "SW_OLD", string.IsNullOrEmpty(parent.SvrSerie) || (!parent.SvrNumber.HasValue) ? " " : string.Format("СВР: {0} {1:000000},{2},{3:dd.MM.yyyy}", parent.SvrSerie, parent.SvrNumber, parent.SvrIssue, parent.SvrIssueDate));

                // discardsPsm is never reassigned below, so the SZ placeholder always receives an
                // empty string.
                string discardsPsm = string.Empty; //psm = Паспорт самоходной машины
                // asn holds the code of a space, 32; casting it back to char appends a space
                // between entries in dopSzCell.
                int asn = ' ';
                string dopSzCell = string.Empty;
                // dopSzCell collects the supporting-document text in a fixed order: passport,
                // certificate, leasing contract, ownership documents, aggregate documents, then
                // submitted documents. The passport entry here appears only when both its series
                // and number are present.
                if (parent == null)//Сведения о паспортах
                {
                    if (!string.IsNullOrWhiteSpace(item.Car.DiscardPsmSerie))
                    {
                        if (item.Car.DiscardPsmNumber.HasValue)
                        {
                            dopSzCell += string.Format("ПСМ: {0} {1:000000},  {2},{3:dd.MM.yyyy}", item.Car.DiscardPsmSerie,
                                item.Car.DiscardPsmNumber, item.Car.DiscardPsmIssued?.ToUpper(), item.Car.DiscardPsmIssueDate);
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(parent.PsmSerie))
                    {
                        if (parent.PsmNumber.HasValue)
                        {
                            dopSzCell += string.Format("ПСМ: {0} {1:000000},  {2},{3:dd.MM.yyyy}", parent.PsmSerie,
                                parent.PsmNumber, parent.PsmIssue, parent.PsmIssueDate);
                        }
                    }
                }
                if (parent == null)// Сведения о свидетельствах
                {
                    if (!string.IsNullOrWhiteSpace(carView.DiscardSvrSerie))
                    {
                        if (carView.DiscardSvrNumber.HasValue)
                        {
                            // The certificate entry always starts with a space, even when no
                            // passport entry came before it, so a certificate on its own begins
                            // with a leading space.
                            dopSzCell += " " + string.Format("СВР: {0} {1:000000},  {2},{3:dd.MM.yyyy}", carView.DiscardSvrSerie,
                                carView.DiscardSvrNumber, carView.DiscardSvrIssued?.ToUpper(), carView.DiscardSvrIssueDate);
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(parent.SvrSerie))
                    {
                        if (parent.SvrNumber.HasValue)
                        {
                            dopSzCell += " " + String.Format("СВР: {0} {1:000000},  {2},{3:dd.MM.yyyy}", parent.SvrSerie,
                                parent.SvrNumber, parent.SvrIssue, parent.SvrIssueDate);
                        }
                    }
                    
                }
                // The leasing entry is taken from item.Car whether or not a parent is given. The
                // separator is added only when something is already collected.
                if(item.Car.Leasing != null)
                {
                    if (dopSzCell != string.Empty)
                    {
                        dopSzCell += (char)asn;
                    }
                    dopSzCell += "ДОГОВОР ЛИЗИНГА №";
                    dopSzCell += String.Format("{0} от {1:dd.MM.yyyy}", item.Car.Leasing.ContractNumber, item.Car.Leasing.StartDate);
                }
                // Ownership documents are listed only for a registration without a parent
                // operation. An empty number omits the "№" part entirely.
                if (isRegistration && parent == null)//Документы о собственности ТС
                {
                    foreach (OwnershipDocument document in item.Car.OwnershipDocument)
                    {
                        if (dopSzCell != string.Empty)
                        {
                            dopSzCell += (char)asn;
                        }
                        string docType = document.OwnershipDocumentTypeName;
                            dopSzCell += string.Format("{0}{1},  {2}, {3:dd.MM.yyyy}"
                                            , docType, String.IsNullOrWhiteSpace(document.Number) ? string.Empty : " №" + document.Number,document.Issued?.ToUpper(), document.IssueDate);
                    }                                                             
                }

                foreach (AggregateDocument document in item.AggregateDocument)
                {
                    if (dopSzCell != string.Empty)
                    {
                        dopSzCell += (char)asn;
                    }
                    dopSzCell += "ДОК-Т НА АГР. ";
                    string docType = document.AggregateDocumentTypeName;
                    // k stays null when the document has no aggregate type id, or when the id is
                    // missing from the map. string.Format prints a null argument as empty, so the
                    // entry then reads "ДОК-Т НА АГР. : " followed by the document type.
                    string k = document.AggregateType_Id == null ? null : (aggregateTypeNameById.ContainsKey((long)document.AggregateType_Id) ? aggregateTypeNameById[(long)document.AggregateType_Id] : null);
                        dopSzCell += string.Format("{0}: {1}{2},  {3}, {4:dd.MM.yyyy}"
                                     , k?.ToUpper(), docType, String.IsNullOrWhiteSpace(document.Number) ? string.Empty : " №" + document.Number, document.Issued?.ToUpper(), document.IssueDate);//тип агрегата, документ на агрегат
                }
                foreach (SubmittedDocument document in item.SubmittedDocument)
                {
                    if (dopSzCell != string.Empty)
                    {
                        dopSzCell += (char)asn;
                    }
                    string docType = document.SubmittedDocumentTypeName;
                        // As in the other document loops, Issued is null-guarded here, so a
                        // submitted document with null Issued prints an empty issuer.
                        dopSzCell += string.Format("{0}{1},  {2}, {3:dd.MM.yyyy}"
                                    , docType, String.IsNullOrWhiteSpace(document.Number) ? string.Empty : " №" + document.Number, document.Issued?.ToUpper(), document.IssueDate);
                }
               
                // A non-blank list is split into three lines, with widths 91, 91 and 1000 passed.
                // Otherwise all three placeholders are cleared, so the template's markers never
                // stay visible.
                if (!string.IsNullOrWhiteSpace(dopSzCell))
                {
                    List<string> sz = StringParser.GetSplit(3,dopSzCell, 91, 91, 1000);
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "SZ0", sz[0]);
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "SZ1", sz[1]);
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "SZ2", sz[2]);
                }
                else
                {
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "SZ0", string.Empty);
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "SZ1", string.Empty);
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "SZ2", string.Empty);
                }

                WordHelper.SetTemplate(oEndOfDoc, oMissing, "SZ", discardsPsm);
                // The address passes through ReportHelper.RemoveCommas with the removeCommas flag;
                // the owner line further down uses StringParserAdapter.RemoveCommas instead.
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "ADDRESS", ReportHelper.RemoveCommas(item.Person.FullAddress, removeCommas));
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "INN", item.Person.Inn);
                // Person is cast to JuridicalPerson for KPP and OGRN, so a person of another type
                // throws InvalidCastException here.
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "KPP", ((JuridicalPerson)item.Person).Kpp);
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "OGRN", ((JuridicalPerson)item.Person).Ogrn);

                string fullGrz = string.Empty;
                // fullGrz is kept outside the branches because DISCARD_GRZ compares against it
                // later, to suppress a discarded plate equal to the current one.
                if (isRegistration)
                {
                    if (!string.IsNullOrEmpty(carView.GrzSerie) && carView.GrzNumber.HasValue && carView.GrzRegion.HasValue)
                    {
                        // Registration order is series, number padded to four digits, then region:
                        // series АВ, number 12 and region 27 give "АВ 0012 27". If any part is
                        // missing, the issued plate text is used, and failing that an empty
                        // string.
                        fullGrz = carView.GrzSerie + ' ' + carView.GrzNumber.ToString().PadLeft(4,'0') + ' ' + carView.GrzRegion;
                        WordHelper.SetTemplate(oEndOfDoc, oMissing, "GOSNUM", fullGrz);
                    }
                    else if (!string.IsNullOrEmpty(carView.IssuedGrz))
                    {
                        fullGrz = carView.IssuedGrz;
                        WordHelper.SetTemplate(oEndOfDoc, oMissing, "GOSNUM", carView.IssuedGrz);
                    }
                    else
                    {
                        WordHelper.SetTemplate(oEndOfDoc, oMissing, "GOSNUM", string.Empty);
                    }
                }
                else
                {
                    if (parent == null)
                    {
                        string fGosNum = string.Empty;
                        string lGosNum = string.Empty;
                        string regGn = string.Empty;
                        if (item.GrzNumber.HasValue) { fGosNum = item.GrzNumber.ToString(); }
                        lGosNum = item.GrzSerie;
                        if (carView.GrzRegion.HasValue){ regGn = carView.GrzRegion.ToString(); }
                        // Non-registration order puts the number first, taken from item, with the
                        // series from item and the region from carView. Number 12, series АВ and
                        // region 27 give "0012 АВ 27"; a missing number pads the empty string to
                        // "0000".
                        fullGrz = fGosNum.ToString().PadLeft(4, '0') + ' ' + lGosNum + ' ' + regGn;
                        WordHelper.SetTemplate(oEndOfDoc, oMissing, "GOSNUM", fullGrz);
                    }
                    else
                    {
                        // With a parent, only fullGrz is built, using the parent's code as the
                        // last part. GOSNUM is not written in this branch.
                        fullGrz = string.Format("{0} {1} {2}", (parent.GrzNumber.HasValue ? parent.GrzNumber.ToString().PadLeft(4, '0') : string.Empty), parent.GrzSerie, parent.GrzCode);
                    }
                }

                WordHelper.SetTemplate(oEndOfDoc, oMissing, "MARK", item.Car.Mark.Name);
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "TYPE_TS", item.Car.Mark.CarNameName);//type (марка/тип ТС)
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "COLOR", carView.Color?.ToUpper());
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "CATEGORY", carView.Category); //категория
                // An empty string form of the issue year prints as a single space.
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "OUTPUT_YEAR", !string.IsNullOrEmpty(item.Car.IssueYear.ToString()) ? item.Car.IssueYear.ToString() : " ");//год выпуска
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "ZAVOD_NUM", CarValidate.CheckAggregateNumber(item.WorkNumber));
                string enNum = (carView.EngineNumber); string md = (carView.EngineModel);
                // The engine number and model are joined by one space, so two missing values print
                // as a lone space.
                string enModel1 = enNum + ' ' + md;
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "ENGINE_NUM", enModel1);
                string KW = carView.EnginePowerKWRounded.ToString();
                string LS = carView.EnginePowerLSRounded.ToString();
                if (carView.EnginePowerKWRounded.HasValue)
                {
                    KW = carView.EnginePowerKWRounded.ToString();
                }
                if (carView.EnginePowerLSRounded.HasValue)
                {
                    LS = carView.EnginePowerLSRounded.ToString();
                }
                // The trimming removes outer spaces and then any outer slash. Both powers missing
                // gives " / ", which becomes an empty string. kW 90 alone gives "90 / ", which
                // becomes "90 ". Only hp 122 gives " / 122", which becomes " 122".
                string KWwithLS = string.Format("{0} / {1}", KW, LS);
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "POWER", KWwithLS.Trim().Trim('/'));
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "VIN", carView.VIN);
                string en2 = string.Empty;
                if (carView.EngineVolume.HasValue)
                {
                    en2 = carView.EngineVolume.ToString();
                }
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "VOLUME", en2);
                string discardPsmDate = string.Empty;
                string discardPsmIssued = string.Empty;
                string discardPsmAll = string.Empty;

        // The date and issuer each get a leading space. The series and the six-digit number are
        // joined with no space, so series АА and number 123 give "АА000123" before the date and
        // issuer. A missing number is replaced by a space.
        discardPsmDate = " " + (parent == null ? DateHelper.GetDate(item.Car.DiscardPsmIssueDate) : DateHelper.GetDate(parent.PsmIssueDate));
                discardPsmIssued = " " + (parent == null ? item.Car.DiscardPsmIssued : parent.PsmIssue);
                discardPsmAll = (parent == null ? item.Car.DiscardPsmSerie + (!string.IsNullOrEmpty(item.Car.DiscardPsmNumber.ToString()) ? item.Car.DiscardPsmNumber.ToString().PadLeft(6, '0') : " ") : parent.PsmSerie + (parent.PsmNumber.HasValue ? parent.PsmNumber.ToString().PadLeft(6, '0') : " ")) + discardPsmDate + discardPsmIssued;

                if (!string.IsNullOrWhiteSpace(discardPsmAll))
                {
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "TP_SER_NUM_KEM", discardPsmAll);
                }
                else
                {
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "TP_SER_NUM_KEM", string.Empty);
                }

                string osagoStatus = string.Empty;
                string endDate = string.Empty;
                // Every OSAGO value is read through ?. so a car with no main policy yields nulls
                // here instead of throwing.
                DateTime? endDateOsago = item.Car.MainOsago?.EndDate;
                string serieOsago = item.Car.MainOsago?.Serie;
                string notStandardNumberOsago = item.Car.MainOsago?.NotStandardNumber;
                string numberOsago = item.Car.MainOsago?.Number;
                // The end-date suffix is appended only when GetDate returns non-blank text for the
                // policy end date.
                if (!string.IsNullOrWhiteSpace(DateHelper.GetDate(endDateOsago)))
                {
                    endDate = " ДАТА ОКОНЧАНИЯ " + DateHelper.GetDate(endDateOsago);
                }
                // Without a series, the non-standard number is uppercased and printed; with a
                // series, the series, a space and the number are printed. Either form is followed
                // by the end-date suffix.
                osagoStatus = (serieOsago == null) ? notStandardNumberOsago?.ToUpper() + endDate : serieOsago + " " + (numberOsago) + endDate;
                if (!string.IsNullOrWhiteSpace(osagoStatus))
                {
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "OSAGO", osagoStatus);
                }
                else
                {
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "OSAGO", string.Empty);
                }
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "MOST_NUM", CarValidate.CheckAggregateNumber(item.AllAxleNumbersText), 25);
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "KPP_NUM", CarValidate.CheckAggregateNumber(item.TransmissionNumber));//номер кпп
                // The subtype from carView wins. Without it, a parent that has a plate series
                // gives "3", and anything else gives a space.
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "GOSNUM_TYPE", !string.IsNullOrEmpty(carView.SubtypeType) ? carView.SubtypeType : (parent != null ? (!string.IsNullOrWhiteSpace(parent.GrzSerie) ? "3" : " ") : " "));
                // A null region turns into an empty string and therefore prints a single space.
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "GOSNUM_REG", !string.IsNullOrEmpty(carView.GrzRegion.ToString()) ? carView.GrzRegion.ToString() : " ");
                // The number is tested before padding, so a missing number prints a blank.
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "GOSNUM_NUM", !string.IsNullOrEmpty(carView.GrzNumber.ToString()) ? carView.GrzNumber.ToString().PadLeft(4, '0') : " ");
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "GOSNUM_SER", !string.IsNullOrEmpty(carView.GrzSerie) ? carView.GrzSerie : " ");
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "SW_SER", !string.IsNullOrEmpty(carView.SvrSerie) ? carView.SvrSerie : " ");
                // Certificate and passport numbers from carView are padded to six digits, so 45
                // prints as 000045; a null number prints a space.
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "SW_NUM", !string.IsNullOrEmpty(carView.SvrNumber.ToString()) ? carView.SvrNumber.ToString().PadLeft(6, '0') : " ");
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "TP_SER2", !string.IsNullOrEmpty(carView.PsmSerie) ? carView.PsmSerie : " ");
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "TP_NUM2", !string.IsNullOrEmpty(carView.PsmNumber.ToString()) ? carView.PsmNumber.ToString().PadLeft(6, '0') : " ");

                
                
                // The day and year format a nullable date, but the month reads
                // OperationDate.Value. OperationDate must therefore have a value, or
                // InvalidOperationException is thrown.
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "Day2", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "Month2", StringMonth.GetStringMonth(item.OperationDate.Value.Month));
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "Year2", string.Format("{0:yyyy}", item.OperationDate));



                // RegOrDereg receives the same word whether or not isRegistration is set.
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "RegOrDereg", "Зарегистрировать");
                string fName = item.Person.Fullname;
                string addres = item.Person.FullAddress;
                // The full name and the address are concatenated with no separator added here. A
                // blank result leaves OWNER0 and OWNER1 unset.
                string fullnameAddres = fName + StringParserAdapter.RemoveCommas(addres, removeCommas);
                if (!string.IsNullOrWhiteSpace(fullnameAddres))
                {
                    // As with the statement wording, both split entries are indexed; the widths
                    // passed are 77 and 1000.
                    List<string> str = StringParser.GetSplit(2, fullnameAddres, 77, 1000);
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "OWNER0", str[0]);
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "OWNER1", str[1]);
                }
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "NAME_MARK", !string.IsNullOrEmpty(carView.CarNameAndMark) ? carView.CarNameAndMark : string.Empty);
                if (isRegistration)
                {
                    // With a parent, parentDiscardGRZ is printed as given, with null turned into
                    // an empty string. Otherwise the car's discarded plate is printed only when it
                    // is non-empty and differs from fullGrz; if it equals fullGrz, say "АВ 0012
                    // 27", a space is printed.
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "DISCARD_GRZ", parent != null ? (parentDiscardGRZ ?? string.Empty) : (!string.IsNullOrEmpty(item.Car.DiscardGRZ) && item.Car.DiscardGRZ != fullGrz ? item.Car.DiscardGRZ : " "));
                }
                else
                {
                    // Outside registration the discardGRZ argument is used under the same rule of
                    // being non-empty and differing from fullGrz.
                    WordHelper.SetTemplate(oEndOfDoc, oMissing, "DISCARD_GRZ", !string.IsNullOrEmpty(discardGRZ) && discardGRZ != fullGrz ? discardGRZ : " ");
                }
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "ZAVOD", !string.IsNullOrEmpty(carView.OriginFactoryName) ? carView.OriginFactoryName : " ");
                // TP_SER and TP_NUM always take the car's discard passport, even when a parent
                // operation supplied the passport fields above.
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "TP_SER", !string.IsNullOrEmpty(item.Car.DiscardPsmSerie) ? item.Car.DiscardPsmSerie : " ");
                // A missing passport number prints a space here.
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "TP_NUM", !string.IsNullOrEmpty(item.Car.DiscardPsmNumber.ToString()) ? item.Car.DiscardPsmNumber.ToString().PadLeft(6, '0') : " ");
                string empFName = item.EmpoweredFirstname;
                string empSName = item.EmpoweredSurname;
                string empMName = item.EmpoweredMiddlename;
                // The representative's name prints as surname, first name, middle name, separated
                // by spaces; missing parts leave extra spaces.
                string fullEmpName = empSName + ' ' + empFName + ' ' + empMName;
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "DOV_NAME", fullEmpName);
                string name = string.Empty;
                string primName = string.Empty;
                string issuedText = string.Empty;
                string date = string.Empty;
                string issued = string.Empty;
                // The document type name is read only when the type object is present, and stays
                // empty otherwise.
                if (item.EmpoweredIdentityDocumentType != null)
                {
                    name = item.EmpoweredIdentityDocumentType.Name;
                }
                primName = (item.EmpoweredIdentityDocumentNumber);
                DateTime? iDate = (item.EmpoweredIdentityDocumentIssueDate);
                date = !iDate.HasValue ? string.Empty : item.EmpoweredIdentityDocumentIssueDate?.ToString("dd.MM.yyyy");
                issued = (item.EmpoweredIdentityDocumentIssued);
                // ", ВЫДАН" is added when a date or an issuer exists. A date with no issuer leaves
                // a trailing space after the date.
                if (!string.IsNullOrWhiteSpace(date) || !string.IsNullOrWhiteSpace(issued))
                {
                    issuedText = string.Format(", ВЫДАН {0} {1}", date, issued);
                }

                string fullPrimenitelName = string.Format("{0} {1} {2}", name, primName, issuedText);
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "DOV_ID", fullPrimenitelName);

                // The DAY0 to YEAR1 placeholders, like Day2 to Year2 above, all show the same
                // operation date, with the month written as text by StringMonth.
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "DAY0", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "MONTH0", StringMonth.GetStringMonth(item.OperationDate.Value.Month));
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "YEAR0", string.Format("{0:yyyy}", item.OperationDate));
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "DAY1", string.Format("{0:dd}", item.OperationDate));
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "MONTH1", StringMonth.GetStringMonth(item.OperationDate.Value.Month));
                WordHelper.SetTemplate(oEndOfDoc, oMissing, "YEAR1", string.Format("{0:yyyy}", item.OperationDate));

                // Releases the Word objects after every placeholder has been filled, also when a
                // call above throws. Nothing may be set on the document after this call.
            }
            finally
            {
                WordHelper.ReleaseWord(oMissing, oEndOfDoc);
            }
            }
    }
}
