/*
 * Fills a Word template for a legal-entity deregistration statement and starts the printing of
 * vehicle certificate blanks from the current car operation. The statement method checks the form,
 * opens Word and the template, and writes every placeholder from `Model`, the `CarAsView` passport
 * view and client options through `WordHelper.SetTemplate`. It then releases Word, and the shared
 * `objDoc`/`objEx` pair has to stay open for all of that. The three certificate methods share the
 * same step: they may put the boss name on the passport view, then hand it to
 * `RegistrationBlankManager` with a position or with display settings for the region.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Views;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// Модель представления регистрации ТС
    /// </summary>
    public partial class CarRegistrationOperationEditViewModel : AbstractOperationEditViewModel<CarOperation, CarOperationDAO, ICarRegistrationOperationEditView>
    {
        #region Бланки

        #region Заявление на снятие
        /// <summary>
        /// Заявление на снятие (для ЯНАО)
        /// </summary>
        private void PrintDeregStatementJurYanao()
        {
            // Validation comes first, so a form that fails `IsValidate` never opens Word.
            if(!IsValidate())
            {
                return;
            }

            // Car fields for the blank come from this view, while document and owner data come
            // from `Model`. Both are read all through the method.
            var VehiclePassport = CarAsView;

            // `objEx` is the application handle, and it is passed by ref to `GetDoc` so the
            // document can be opened in it. Every later `SetTemplate` call takes both handles.
            dynamic objEx = WordHelper.OpenWorkbook();
            dynamic objDoc = WordHelper.GetDoc(IS.DaldeNia.Core.Data.Consts.PrintTypeConsts.PrintRegStaimentYanaoJur, ref objEx);

            // With template type option "2", a missing document ends the method before any
            // placeholder is written.
            if (ClientOptionManager.TemplatesType == "2" && objDoc == null)
                return;

            GetDAO<PersonDAO>().GetById(Model.Person_Id.Value);

            GetDAO<IdentityDocumentTypeDAO>().GetAll();

            // Each `SetTemplate` call replaces one named placeholder in the template, so the
            // placeholder names must match those in the Word blank.
            WordHelper.SetTemplate(objDoc, objEx, "INSP_NAME", Platform.DAL.Common.Current.Inspectorate.ShortPrintName);
            string Tex = "снять с учёта";
            string Text = Model.Car.Name;
            string Text2 = Model.Car.Mark.Name;
            // The words are joined with single spaces. Because the fixed prefix is never blank,
            // this text always reaches the split branch.
            string tb = Tex + " " + Text + " " + Text2;
            if (!string.IsNullOrWhiteSpace(tb))
            {
                // The text is split into two pieces with limits 89 and 1000, so a long car name
                // spills from TEXT0 into TEXT1. The code reads both items, so the result must have
                // at least two entries.
                List<string> arraySiteTextPrint = StringParser.GetSplit(2, tb, new[] { 89, 1000 });

                WordHelper.SetTemplate(objDoc, objEx, "TEXT0", arraySiteTextPrint[0]);
                WordHelper.SetTemplate(objDoc, objEx, "TEXT1", arraySiteTextPrint[1]);
                
            }
            else
            {
                WordHelper.SetTemplate(objDoc, objEx, "TEXT0", "");
                WordHelper.SetTemplate(objDoc, objEx, "TEXT1", "");
            }
            // The single space is printed when either the series or the number is missing. The
            // `000000` format pads the number to six digits, so 1234 prints as 001234.
            WordHelper.SetTemplate(objDoc, objEx, "TP", String.IsNullOrEmpty(Model.Car.DiscardPsmSerie) || !Model.Car.DiscardPsmNumber.HasValue
                                                            ? " "
                                                            : string.Format("ПСМ: {0} {1:000000},{2},{3:dd.MM.yyyy}", Model.Car.DiscardPsmSerie, Model.Car.DiscardPsmNumber,
                                                                            Model.Car.DiscardPsmIssued,
                                                                            Model.Car.DiscardPsmIssueDate));
            // This is the same rule as TP, applied to the discarded registration certificate from
            // the passport view.
            WordHelper.SetTemplate(objDoc, objEx, "SW_OLD", String.IsNullOrEmpty(VehiclePassport.DiscardSvrSerie) || !VehiclePassport.DiscardSvrNumber.HasValue
                                                                ? " "
                                                                : string.Format("СВР: {0} {1:000000},{2},{3:dd.MM.yyyy}", VehiclePassport.DiscardSvrSerie, VehiclePassport.DiscardSvrNumber,
                                                                             VehiclePassport.DiscardSvrIssued,
                                                                             VehiclePassport.DiscardSvrIssueDate));

            #region SZ*
            // This stays empty, so the SZ placeholder at the end of this region is always written
            // as an empty string. The lists go to SZ0–SZ2 instead.
            string SubmittedDocumentText = string.Empty;
            // Character code 32 is a space, so every "separator" added below is a single space,
            // not a line break.
            const int LineFeedKey = 32;

            // Collects all submitted documents in a fixed order: the PSM, the certificate, the
            // leasing contract, ownership documents, aggregate documents and other documents.
            string SubmittedDocumentTextString = "";

            if (!string.IsNullOrWhiteSpace(Model.Car.DiscardPsmSerie))
            {
                if (Model.Car.DiscardPsmNumber.HasValue)
                {
                    // Both the series and the number are needed for the PSM part. Unlike TP, this
                    // format has two spaces after the comma.
                    SubmittedDocumentTextString += string.Format("ПСМ: {0} {1:000000},  {2},{3:dd.MM.yyyy}",
                        Model.Car.DiscardPsmSerie,
                        Model.Car.DiscardPsmNumber,
                        Model.Car.DiscardPsmIssued,
                        Model.Car.DiscardPsmIssueDate);
                }
            }
            if (!string.IsNullOrWhiteSpace(VehiclePassport.DiscardSvrSerie))
            {
                if (VehiclePassport.DiscardSvrNumber.HasValue)
                {
                    // A leading space is always added here. When there is no PSM part, the
                    // collected text therefore starts with a space.
                    SubmittedDocumentTextString += " " + string.Format("СВР: {0} {1:000000},  {2},{3:dd.MM.yyyy}",
                        VehiclePassport.DiscardSvrSerie,
                        VehiclePassport.DiscardSvrNumber,
                        VehiclePassport.DiscardSvrIssued,
                        VehiclePassport.DiscardSvrIssueDate);
                }
            }

            // Договор лизинга
            if (HasLeasing)
            {
                // The separator goes in only when something is already collected, so the first
                // entry never starts with one.
                if (SubmittedDocumentTextString != "")
                    SubmittedDocumentTextString += ((char)LineFeedKey);
                    
                SubmittedDocumentTextString += "ДОГОВОР ЛИЗИНГА №";
                // This prints the contract number and start date, for example "ДОГОВОР ЛИЗИНГА №15
                // от 01.02.2020".
                SubmittedDocumentTextString += string.Format("{0} от {1:dd.MM.yyyy}",
                    Model.Car.Leasing.ContractNumber,
                    Model.Car.Leasing.StartDate);
            }

            // Добавляем документы
            foreach (var ownershipDocument in Model.Car.OwnershipDocument)
            {
                // The same separator rule applies to each ownership document.
                if (SubmittedDocumentTextString != "")
                    SubmittedDocumentTextString += ((char)LineFeedKey);

                var dt = ownershipDocument.OwnershipDocumentTypeName;
                // The " №" part is left out when the number is blank, so a document without a
                // number prints as "type,  issuer, date".
                SubmittedDocumentTextString += string.Format("{0}{1},  {2}, {3:dd.MM.yyyy}",
                    dt,
                    string.IsNullOrWhiteSpace(ownershipDocument.Number) ? string.Empty : " №" + ownershipDocument.Number,
                    ownershipDocument.Issued,
                    ownershipDocument.IssueDate);
            }
            // Документы на агрегаты
            foreach (var aggregateDocument in Model.AggregateDocument)
            {
                // The same separator rule applies to each aggregate document.
                if (SubmittedDocumentTextString != "")
                    SubmittedDocumentTextString += ((char)LineFeedKey);

                SubmittedDocumentTextString += "ДОК-Т НА АГР. ";
                var aggregateTextKind = aggregateDocument.AggregateDocumentTypeName;
                // The aggregate type name is loaded by id once per document, and only when the id
                // is set. Otherwise the type part of the line is empty.
                var aggregateType = aggregateDocument.AggregateType_Id.HasValue ? GetDAO<AggregateTypeDAO>().GetById(aggregateDocument.AggregateType_Id.Value).Name : null;
                // The type name is upper-cased before the colon. With no type, the entry starts
                // with ": " and then the document kind.
                SubmittedDocumentTextString += string.Format("{0}: {1}{2},  {3}, {4:dd.MM.yyyy}",
                    aggregateType != null ? aggregateType.ToUpper() : string.Empty,
                    aggregateTextKind,
                    string.IsNullOrWhiteSpace(aggregateDocument.Number) ? string.Empty : " №" + aggregateDocument.Number,
                    aggregateDocument.Issued,
                    aggregateDocument.IssueDate);
            }

            // Другие документы, предоставленные ТС в связи с совершением регистрационного действия
            foreach (var submittedDocument in Model.SubmittedDocument)
            {
                // The same separator rule applies to each remaining submitted document.
                if (SubmittedDocumentTextString != "")
                    SubmittedDocumentTextString += ((char)LineFeedKey);

                var submittedTextKind = submittedDocument.SubmittedDocumentTypeName;
                SubmittedDocumentTextString += string.Format("{0}{1},  {2}, {3:dd.MM.yyyy}",
                    submittedTextKind,
                    string.IsNullOrWhiteSpace(submittedDocument.Number) ? string.Empty : " №" + submittedDocument.Number,
                    submittedDocument.Issued,
                    submittedDocument.IssueDate);

            }
            // A text made only of the leading space counts as empty here, so all three lines are
            // cleared.
            if (!string.IsNullOrWhiteSpace(SubmittedDocumentTextString))
            {
                // This makes three pieces with limits 91, 91 and 1000 for the three SZ lines on
                // the blank. The code reads three items, so the split must return at least three.
                List<string> arraySiteTextPrint = StringParser.GetSplit(3, SubmittedDocumentTextString,
                   new[] { 91, 91, 1000 });

                WordHelper.SetTemplate(objDoc, objEx, "SZ0", arraySiteTextPrint[0]);
                WordHelper.SetTemplate(objDoc, objEx, "SZ1", arraySiteTextPrint[1]);
                WordHelper.SetTemplate(objDoc, objEx, "SZ2", arraySiteTextPrint[2]);
            }
            else
            {
                WordHelper.SetTemplate(objDoc, objEx, "SZ0", "");
                WordHelper.SetTemplate(objDoc, objEx, "SZ1", "");
                WordHelper.SetTemplate(objDoc, objEx, "SZ2", "");
            }


            WordHelper.SetTemplate(objDoc, objEx, "SZ", SubmittedDocumentText);
            #endregion

            // Commas are removed from the address only as far as the client option `RemoveCommas`
            // asks.
            WordHelper.SetTemplate(objDoc, objEx, "ADDRESS", ReportHelper.RemoveCommas(Model.Person.FullAddress, ClientOptionManager.RemoveCommas));
            WordHelper.SetTemplate(objDoc, objEx, "INN", Model.Person.Inn);
            // The cast requires `Model.Person` to be a `JuridicalPerson`. Any other person type
            // throws `InvalidCastException` here. The same holds for each later cast.
            WordHelper.SetTemplate(objDoc, objEx, "KPP", ((JuridicalPerson)Model.Person).Kpp);
            WordHelper.SetTemplate(objDoc, objEx, "OGRN", ((JuridicalPerson)Model.Person).Ogrn);

            // These three strings stay empty when the matching passport fields are missing.
            string gosnum = string.Empty;
            string gosser = string.Empty;
            string gosreg = string.Empty;

            if (VehiclePassport.GrzNumber.HasValue)
                gosnum = VehiclePassport.GrzNumber.ToString();

            gosser = VehiclePassport.GrzSerie;
            if (VehiclePassport.GrzRegion.HasValue)
                gosreg = VehiclePassport.GrzRegion.ToString();

            // The parts are joined as number, series, region. For example, 123, "AB" and 77 give
            // "123 AB 77". With no values at all the result is two spaces. This string is also
            // compared with the discarded plate below.
            string gosnumStr = gosnum + " " + gosser + " " + gosreg;

            WordHelper.SetTemplate(objDoc, objEx, "GOSNUM", gosnumStr);

            WordHelper.SetTemplate(objDoc, objEx, "MARK", Model.Car.Mark.Name);
            WordHelper.SetTemplate(objDoc, objEx, "TYPE_TS", Model.Car.Mark.CarNameName);
            WordHelper.SetTemplate(objDoc, objEx, "COLOR", VehiclePassport.Color);
            WordHelper.SetTemplate(objDoc, objEx, "CATEGORY", VehiclePassport.Category);
            // The year is printed as its text form. A single space is used only when that text is
            // empty, as for a nullable with no value.
            WordHelper.SetTemplate(objDoc, objEx, "OUTPUT_YEAR",
                                   !string.IsNullOrEmpty(Model.Car.IssueYear.ToString())
                                       ? Model.Car.IssueYear.ToString()
                                       : " ");

            // Each aggregate number on the blank passes through `CarValidate.CheckAggregateNumber`
            // before printing.
            WordHelper.SetTemplate(objDoc, objEx, "ZAVOD_NUM",
                                   CarValidate.CheckAggregateNumber(Model.WorkNumber));

            string enginenum = VehiclePassport.EngineNumber;
            string enginemod = VehiclePassport.EngineModel;
            // The engine number and model are joined by one space, even when either is empty.
            string enginenumStr = enginenum + " " + enginemod;

            WordHelper.SetTemplate(objDoc, objEx, "ENGINE_NUM", enginenumStr);

            // A nullable with no value gives an empty string here, so a missing power is printed
            // as nothing.
            var power_kwt = VehiclePassport.EnginePowerKWRounded.ToString();
            var power_ls = VehiclePassport.EnginePowerLSRounded.ToString();
            if (VehiclePassport.EnginePowerKWRounded.HasValue)
                power_kwt = VehiclePassport.EnginePowerKWRounded.ToString();
            if (VehiclePassport.EnginePowerLSRounded.HasValue)
                power_ls = VehiclePassport.EnginePowerLSRounded.ToString();

            // The trims remove the slash when one side is missing. Both values give "100 / 136".
            // Only kW gives "100 /", which becomes "100 ". Only hp gives "/ 136", which becomes "
            // 136". Neither gives "/", which becomes "".
            var enginePower = string.Format("{0} / {1}", power_kwt, power_ls);
            WordHelper.SetTemplate(objDoc, objEx, "POWER", enginePower.Trim().Trim('/'));
            WordHelper.SetTemplate(objDoc, objEx, "VIN", VehiclePassport.VIN);

            // The volume stays empty unless `EngineVolume` has a value.
            string volume = string.Empty;
            if (VehiclePassport.EngineVolume.HasValue)
                volume = VehiclePassport.EngineVolume.ToString();

            WordHelper.SetTemplate(objDoc, objEx, "VOLUME", volume);

            // The leading spaces separate the date and the issuer from the series and number. The
            // series and the six-digit number are joined with no space between them.
            string tpDateString = " " + DateHelper.GetDate(Model.Car.DiscardPsmIssueDate);
            string tpRegInspString = " " + Model.Car.DiscardPsmIssued;
            // When the number has no value, a space stands in its place. A PSM with no series,
            // number, date or issuer therefore gives only spaces.
            string tpSerNumKemControlString = Model.Car.DiscardPsmSerie +
                                              ((!string.IsNullOrEmpty(Model.Car.DiscardPsmNumber.ToString()))
                                                   ? Model.Car.DiscardPsmNumber.ToString().PadLeft(6, '0')
                                                   : " ") + tpDateString + tpRegInspString;

            // An all-space result is written as an empty string.
            if (!string.IsNullOrWhiteSpace(tpSerNumKemControlString))
                WordHelper.SetTemplate(objDoc, objEx, "TP_SER_NUM_KEM", tpSerNumKemControlString);
            else
                WordHelper.SetTemplate(objDoc, objEx, "TP_SER_NUM_KEM", "");
                

            string osagoString = string.Empty;
            string osagoEndDateString = string.Empty;

            // The end-date part is added only when `DateHelper` gives a non-blank date for
            // `OsagoEndDate`.
            if (!string.IsNullOrWhiteSpace(DateHelper.GetDate(OsagoEndDate)))
            {
                osagoEndDateString = " ДАТА ОКОНЧАНИЯ " + DateHelper.GetDate(OsagoEndDate);
            }

            // A null series means a non-standard policy, so the non-standard number is printed.
            // Otherwise the series and the number are printed with a space between them. The
            // end-date part follows in both cases.
            osagoString = OsagoSerie == null
                              ? OsagoNotStandardNumber + osagoEndDateString
                              : OsagoSerie + " " + OsagoNumber +
                                osagoEndDateString;

            if (!string.IsNullOrWhiteSpace(osagoString))
            {
                WordHelper.SetTemplate(objDoc, objEx, "OSAGO", osagoString);
            }
            else
            {
                WordHelper.SetTemplate(objDoc, objEx, "OSAGO", "");
            }
            // The axle and transmission numbers are checked the same way as the factory number.
            WordHelper.SetTemplate(objDoc, objEx, "MOST_NUM", CarValidate.CheckAggregateNumber(Model.MainAxleNumber));
            WordHelper.SetTemplate(objDoc, objEx, "KPP_NUM",
                                   CarValidate.CheckAggregateNumber(Model.TransmissionNumber));

            // Each plate and certificate field below falls back to a single space when its text is
            // empty.
            WordHelper.SetTemplate(objDoc, objEx, "GOSNUM_TYPE",
                                  !string.IsNullOrEmpty(VehiclePassport.SubtypeType) 
                                  ? VehiclePassport.SubtypeType : " ");
            WordHelper.SetTemplate(objDoc, objEx, "GOSNUM_REG",
                                  !string.IsNullOrEmpty(VehiclePassport.GrzRegion.ToString())
                                  ? VehiclePassport.GrzRegion.ToString() : " ");
            // When GrzNumber has no value, its empty ToString result makes the field a single space.
            WordHelper.SetTemplate(objDoc, objEx, "GOSNUM_NUM",
                                  !string.IsNullOrEmpty(VehiclePassport.GrzNumber.ToString())
                                  ? VehiclePassport.GrzNumber.ToString().PadLeft(4, '0') : " ");
            // Unlike the number above, the series is printed as stored, with no padding.
            WordHelper.SetTemplate(objDoc, objEx, "GOSNUM_SER",
                                  !string.IsNullOrEmpty(VehiclePassport.GrzSerie) 
                                  ? VehiclePassport.GrzSerie : " ");
            WordHelper.SetTemplate(objDoc, objEx, "SW_SER",
                                  !string.IsNullOrEmpty(VehiclePassport.SvrSerie) ? VehiclePassport.SvrSerie : " ");
            // Certificate numbers are padded to six digits, like the PSM numbers elsewhere in this
            // method.
            WordHelper.SetTemplate(objDoc, objEx, "SW_NUM",
                                  !string.IsNullOrEmpty(VehiclePassport.SvrNumber.ToString()) ? VehiclePassport.SvrNumber.ToString().PadLeft(6, '0') : " ");
            WordHelper.SetTemplate(objDoc, objEx, "TP_SER2",
                                  !string.IsNullOrEmpty(VehiclePassport.PsmSerie)
                                      ? VehiclePassport.PsmSerie
                                      : " ");
            // `PsmNumber` is padded to six digits the same way.
            WordHelper.SetTemplate(objDoc, objEx, "TP_NUM2",
                                  !string.IsNullOrEmpty(VehiclePassport.PsmNumber.ToString())
                                      ? VehiclePassport.PsmNumber.ToString().PadLeft(6, '0')
                                      : " ");

            #region приказ ФНС 07.11.2014 ММВ-7-7/561@

            // `OperationDate` must have a value. `.Value` in the month line throws otherwise,
            // while the day and year would format as empty.
            WordHelper.SetTemplate(objDoc, objEx, "Day2", String.Format("{0:dd}", Model.OperationDate));
            // Only the month number, from 1 to 12, is passed to `StringMonth`.
            WordHelper.SetTemplate(objDoc, objEx, "Month2", StringMonth.GetStringMonth(Model.OperationDate.Value.Month));
            WordHelper.SetTemplate(objDoc, objEx, "Year2", String.Format("{0:yyyy}", Model.OperationDate));
            // This fixed wording makes the blank a deregistration request.
            WordHelper.SetTemplate(objDoc, objEx, "RegOrDereg", "Прошу снять с учёта");

            #endregion

            // The owner's full name and address are read here to fill the two owner lines.
            var str1 = Model.Person.Fullname;
            var str2 = Model.Person.FullAddress;
            // The name and the cleaned address are joined with no separator.
            var allString = str1 + BLL.Common.Parsers.StringParserAdapter.RemoveCommas(str2, ClientOptionManager.RemoveCommas);

            // Unlike other fields, a blank owner text leaves OWNER0 and OWNER1 untouched in the
            // template.
            if (!string.IsNullOrWhiteSpace(allString))
            {
                // The owner text is split into two lines, the first limited to 77.
                List<string> arraySiteTextPrint = StringParser.GetSplit(2, allString, new[] { 77, 1000 });

                WordHelper.SetTemplate(objDoc, objEx, "OWNER0", arraySiteTextPrint[0]);
                WordHelper.SetTemplate(objDoc, objEx, "OWNER1", arraySiteTextPrint[1]);
            }

            // The name-and-mark field falls back to an empty string, unlike the single space used
            // by its neighbours.
            WordHelper.SetTemplate(objDoc, objEx, "NAME_MARK",
                                  !string.IsNullOrEmpty(VehiclePassport.CarNameAndMark) 
                                  ? VehiclePassport.CarNameAndMark : "");
            // The origin factory falls back to a single space when empty.
            WordHelper.SetTemplate(objDoc, objEx, "ZAVOD",
                                  !string.IsNullOrEmpty(VehiclePassport.OriginFactoryName) ? VehiclePassport.OriginFactoryName : " ");
            // TP_SER and TP_NUM print the discarded PSM from `Model.Car`, while TP_SER2 and
            // TP_NUM2 above use the passport view.
            WordHelper.SetTemplate(objDoc, objEx, "TP_SER",
                                  !string.IsNullOrEmpty(Model.Car.DiscardPsmSerie) ? Model.Car.DiscardPsmSerie : " ");
            // `DiscardPsmNumber` is padded to six digits, or printed as a single space when its
            // text is empty.
            WordHelper.SetTemplate(objDoc, objEx, "TP_NUM",
                                  !string.IsNullOrEmpty(Model.Car.DiscardPsmNumber.ToString()) ? Model.Car.DiscardPsmNumber.ToString().PadLeft(6,'0') : " ");
            // `Model.Car_Id` must have a value. The plate is loaded by car id through the DAO.
            var discardGrz = GetDAO<CarOperationDAO>().GetGrzByCarId(Model.Car_Id.Value);
            // The plate is printed only when it is non-empty and differs from the `gosnumStr`
            // built above. A plate equal to the current one is shown as a space.
            WordHelper.SetTemplate(objDoc, objEx, "DISCARD_GRZ",
                                   !string.IsNullOrEmpty(discardGrz) && discardGrz != gosnumStr
                                       ? discardGrz
                                       : " ");

            // Each field of the representative's data is read from the `JuridicalPerson` cast, so
            // the same type requirement applies.
            var empFirstName = ((JuridicalPerson)Model.Person).EmpoweredFirstname;
            var empSurname = ((JuridicalPerson)Model.Person).EmpoweredSurname;
            var empMiddlename = ((JuridicalPerson)Model.Person).EmpoweredMiddlename;
            // The name is printed in the order surname, first name, middle name, separated by
            // spaces.
            var Dov_Name = empSurname + " " + empFirstName + " " + empMiddlename;
            WordHelper.SetTemplate(objDoc, objEx, "DOV_NAME",  Dov_Name);

            // The document type name stays empty when no identity document type is set. The other
            // parts are copied as stored.
            var empDocName = string.Empty;
            var empDocSerNum = string.Empty;
            var empDocIss = string.Empty;
            var empDocIssDate = string.Empty;

            // Only the type name is guarded against null. The number, issuer and date are read
            // without a check.
            if (((JuridicalPerson) Model.Person).EmpoweredIdentityDocumentType != null)
            {
                empDocName = ((JuridicalPerson) Model.Person).EmpoweredIdentityDocumentType.Name;}
            empDocSerNum = ((JuridicalPerson)Model.Person).EmpoweredIdentityDocumentNumber;
            
            empDocIss = ((JuridicalPerson)Model.Person).EmpoweredIdentityDocumentIssued;
            empDocIssDate = DateHelper.GetDate(((JuridicalPerson)Model.Person).EmpoweredIdentityDocumentIssueDate);
            // The type and number are separated by two spaces, and the other parts by one.
            var Dov_ID = empDocName + "  " + empDocSerNum + " " + empDocIss + " " + empDocIssDate;
            WordHelper.SetTemplate(objDoc, objEx, "DOV_ID", Dov_ID);

            #region приказ ФНС 07.11.2014 ММВ-7-7/561@

            // DAY0–YEAR0 and DAY1–YEAR1 both print the operation date, so both date blocks on the
            // blank show the same day.
            WordHelper.SetTemplate(objDoc, objEx, "DAY0",
                                   String.Format("{0:dd}", Model.OperationDate));
            WordHelper.SetTemplate(objDoc, objEx, "MONTH0",
                                   StringMonth.GetStringMonth(Model.OperationDate.Value.Month));
            WordHelper.SetTemplate(objDoc, objEx, "YEAR0",
                                   String.Format("{0:yyyy}", Model.OperationDate));

            WordHelper.SetTemplate(objDoc, objEx, "DAY1",
                                   String.Format("{0:dd}", Model.OperationDate));
            WordHelper.SetTemplate(objDoc, objEx, "MONTH1",
                                   StringMonth.GetStringMonth(Model.OperationDate.Value.Month));
            WordHelper.SetTemplate(objDoc, objEx, "YEAR1",
                                   String.Format("{0:yyyy}", Model.OperationDate));

            #endregion
            // Word is released only here, after every placeholder has been written.
            WordHelper.ReleaseWord(objEx);
        }
        
        #endregion

        #region Свидетельство, СРТС, СПСМ

        /// <summary>
        /// печать свидетельства
        /// </summary>
        public void PrintPsm(int position)
        {
            // The boss name, when the option allows one, is written onto this view before it is
            // passed to the blank manager.
            var VehiclePassport = CarAsView;

            // добавляем для клиентов параметр настройки, чтобы от бланка к бланку регулировать печать ФИО директора
            try
            {
                // The option `IsPrintFIODirectorInPSM` and the inspectorate's boss name decide the
                // name, so printing it can vary from blank to blank.
                var bossName = BLL.Common.CheckTextBLL.GetBossNameForPrint(ClientOptionManager.IsPrintFIODirectorInPSM,
                                                                           Current.Inspectorate.InitialBossName);
                // An empty result leaves the current `InspectorName` unchanged.
                if (!String.IsNullOrEmpty(bossName))
                    VehiclePassport.InspectorName = bossName;
            }
            catch (Exception ex)
            {
                // A failure while getting the boss name is only shown as a message. Printing still
                // goes on with the view as it is.
                _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            // The second argument is null and `position` is passed through to the blank manager.
            RegistrationBlankManager.PrintPsm(VehiclePassport, null, position);
        }

        /// <summary>
        /// печать свидетельства (без учета сдвигов и с умолчательным типом бланка)
        /// </summary>
        public void PrintPsm()
        {
            // This overload repeats the boss-name step above.
            var VehiclePassport = CarAsView;

            // добавляем для клиентов параметр настройки, чтобы от бланка к бланку регулировать печать ФИО директора
            try
            {
                var bossName = BLL.Common.CheckTextBLL.GetBossNameForPrint(ClientOptionManager.IsPrintFIODirectorInPSM,
                                                                           Current.Inspectorate.InitialBossName);
                if (!String.IsNullOrEmpty(bossName))
                    VehiclePassport.InspectorName = bossName;
            }
            catch (Exception ex)
            {
                _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            // Position 0 is passed here, which is the only difference from the overload with a
            // position argument.
            RegistrationBlankManager.PrintPsm(VehiclePassport, null, 0);
        }
        /// <summary>
        /// печать свидетельства (для августа 2015 года и обновленных бланков)
        /// </summary>
        public void PrintPsm_Aug2015(int position)
        {
            // The boss-name step is the same as in the other `PrintPsm` methods, including its
            // error handling.
            var VehiclePassport = CarAsView;
            try
            {
                // добавляем для клиентов параметр настройки, чтобы от бланка к бланку регулировать печать ФИО директора
                var bossName = BLL.Common.CheckTextBLL.GetBossNameForPrint(ClientOptionManager.IsPrintFIODirectorInPSM, Current.Inspectorate.InitialBossName);
                // An empty result keeps the current `InspectorName` on the view.
                if (!string.IsNullOrEmpty(bossName))
                    VehiclePassport.InspectorName = bossName;
            }
            catch (Exception ex)
            {
                // After the message, printing goes on without the boss name.
                _view.ShowMessage(ex.Message, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }

            // The display form settings are chosen by `Current.RegionCode`, so the layout of this
            // blank depends on the region.
            var settingsFactory = new CarOperationDisplayFormSettingsFactory(Current.RegionCode);
            BaseCarOperationDisplayFormSettings displayFormSettings = settingsFactory.GetDisplayFormSettings();
            // The argument order differs from the other overload: position comes second, null
            // third, and the settings last.
            RegistrationBlankManager.PrintPsm_Aug2015(VehiclePassport, position, null, displayFormSettings);
        }

        #endregion

        #endregion
    }
}
