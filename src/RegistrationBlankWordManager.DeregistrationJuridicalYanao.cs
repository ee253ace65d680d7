/*
 * Fills a deregistration statement template for a juridical person: it picks the car from the
 * operation, opens a template through WordHelper, and writes values into named placeholders with
 * SetTemplate. The call order matters. OpenWorkbook yields the fileName that GetDoc takes by ref,
 * every SetTemplate call passes that document and fileName pair, and ReleaseWord runs in a finally
 * block once filling starts. The longest part builds one string, SZ, that lists the registration,
 * leasing, ownership, aggregate and submitted documents. That string is split across numbered SZ
 * placeholders in a different way for each operation type. The operation type also decides which
 * empowered-person block fills DOV_NAME and DOV_ID.
 */
using System;
using System.Collections.Generic;
using System.Text;

using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;

using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.BLL.Common.Parsers;
using System.Drawing;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        public static void PrintDeregistrationStatementJuridicalYanao(Platform.Core.Data.Operation Model,
            CarView item, JuridicalPerson person,
            ICollection<AggregateDocument> aggregateDocumentCollection, ICollection<SubmittedDocument> submittedDocumentCollection,
        string inspectorateShortPrintName, bool removeCommas, string templatesType)
        {
            // The car starts as an empty Car and is replaced only when Model's entity type matches
            // one of the two checks below.
            Car car = new Car();
            // GetObjectType unwraps an Entity Framework proxy to its mapped entity type, so a
            // lazy-loading proxy of CarDeregistrationOperation still passes this exact-type
            // comparison.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.GetType()) == typeof(CarDeregistrationOperation))
            {
                car = (Model as CarDeregistrationOperation).Car;
            }
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.GetType()) == typeof(CarOperation))
            {
                car = (Model as CarOperation).Car;
            }
            // The value from OpenWorkbook is passed by ref into GetDoc, and the same fileName must
            // go to every SetTemplate call and to ReleaseWord.
            object fileName = WordHelper.OpenWorkbook();
            object document = WordHelper.GetDoc(PrintTypeConsts.PrintRegStaimentYanaoJur, ref fileName);
            // When templatesType is "2" and no template was loaded, service mode throws, and
            // otherwise the method returns quietly. This return comes before the try block, so
            // ReleaseWord is not called on this path.
            if (templatesType == "2" && document == null)
            {
                if (WordHelper.IsService) throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");

                return;
            }
            // Every placeholder write from here on sits inside try, so the Word objects are
            // released even if a lookup or a format call throws partway.
            try
            {
            WordHelper.SetTemplate(document, fileName, "INSP_NAME", inspectorateShortPrintName);


            #region Часть снимается с учета

            //SZ
            string operation = "снять с учёта";
            string name = car.Name;
            string mark = car.Mark.Name;
            // The result always begins with the fixed operation text, so the string passed to the
            // split has at least that content.
            string result = operation + " " + name + " " + mark;
            string text;
            if (!string.IsNullOrWhiteSpace(result))
            {
                // The split asks for two parts with limits 89 and 1000, and both indexes 0 and 1
                // are read, so GetSplit is relied on to return two entries.
                List<string> textParts = StringParser.GetSplit(2, result, new[] { 89, 1000 });
                WordHelper.SetTemplate(document, fileName, "TEXT0", textParts[0]);
                WordHelper.SetTemplate(document, fileName, "TEXT1", textParts[1]);
            }
            else
            {
                WordHelper.SetTemplate(document, fileName, "TEXT0", string.Empty);
                WordHelper.SetTemplate(document, fileName, "TEXT1", string.Empty);
            }

            //Регистрационные документы снимаемого с учета автомобиля
            WordHelper.SetTemplate(document, fileName, "TP", string.IsNullOrEmpty(car.DiscardPsmSerie) || !car.DiscardPsmNumber.HasValue ? " " :
            string.Format("ПСМ: {0} {1:000000},{2},{3:dd.MM.yyyy}", car.DiscardPsmSerie, car.DiscardPsmNumber, car.DiscardPsmIssued?.ToUpper(), car.DiscardPsmIssueDate));
            // The old registration certificate comes from item (the CarView), while the PSM line
            // above comes from car. Either line prints a single space unless both the series and
            // the number are present.
            WordHelper.SetTemplate(document, fileName, "SW_OLD", string.IsNullOrEmpty(item.DiscardSvrSerie) || !item.DiscardSvrNumber.HasValue ? " " :
            string.Format("СВР: {0} {1:000000},{2},{3:dd.MM.yyyy}", item.DiscardSvrSerie, item.DiscardSvrNumber, item.DiscardSvrIssued?.ToUpper(), item.DiscardSvrIssueDate));

            text = string.Empty;
            // Character code 32 is a space, so the entries in SZ are joined by single spaces.
            int separator = 32;
            string SZ = string.Empty;
            // The PSM entry uses the same data as TP above, but the format string has two spaces
            // after the number's comma.
            if (!string.IsNullOrWhiteSpace(car.DiscardPsmSerie)
                && car.DiscardPsmNumber.HasValue)
            {
                SZ += string.Format("ПСМ: {0} {1:000000},  {2},{3:dd.MM.yyyy}", car.DiscardPsmSerie, car.DiscardPsmNumber, car.DiscardPsmIssued?.ToUpper(), car.DiscardPsmIssueDate);
            }
            if (!string.IsNullOrWhiteSpace(item.DiscardSvrSerie)
                && item.DiscardSvrNumber.HasValue)
            {
                // The СВР entry is prefixed with a space even when SZ is still empty, so it can
                // start with a space.
                SZ += " " + string.Format("СВР: {0} {1:000000},  {2},{3:dd.MM.yyyy}", item.DiscardSvrSerie, item.DiscardSvrNumber, item.DiscardSvrIssued?.ToUpper(), item.DiscardSvrIssueDate);
            }
            if (car.Leasing != null)
            {
                // A separator goes in only after existing content, so the first entry is not
                // preceded by the joining space. The loops below follow the same rule.
                if (SZ != "")
                {
                    SZ += ((char)separator).ToString();
                }
                SZ += "ДОГОВОР ЛИЗИНГА №";
                // The leasing entry gives the contract number and its start date, for example
                // "ДОГОВОР ЛИЗИНГА №15 от 01.02.2020".
                SZ += string.Format("{0} от {1:dd.MM.yyyy}", car.Leasing.ContractNumber, car.Leasing.StartDate);
            }
            foreach (OwnershipDocument ownershipDocument in car.OwnershipDocument)
            {
                if (SZ != "")
                {
                    SZ += ((char)separator).ToString();
                }
                string ownershipDocumentType = ownershipDocument.OwnershipDocumentTypeName;
                // When the ownership document number is blank, a single space replaces the "
                // №number" part, so the type name is still followed by the comma-separated issuer
                // and date.
                SZ += string.Format("{0}{1},  {2}, {3:dd.MM.yyyy}", ownershipDocumentType, string.IsNullOrWhiteSpace(ownershipDocument.Number) ? " " : " №" + ownershipDocument.Number, ownershipDocument.Issued?.ToUpper(), ownershipDocument.IssueDate);
            }

            foreach (AggregateDocument document1 in aggregateDocumentCollection)
            {
                if (SZ != "")
                {
                    SZ += ((char)separator).ToString();
                }

                // Each aggregate document entry starts with a fixed prefix, and then the
                // uppercased aggregate type name follows before the colon.
                SZ += "ДОК-Т НА АГР. ";

                AggregateTypeDAO aggDAO = new AggregateTypeDAO(new UnitOfWork(false));
                string documentTypeName = document1.AggregateDocumentTypeName;
                // The aggregate type name comes from the loaded navigation property first. Failing
                // that, it is read by id through AggregateTypeDAO. It is null when neither exists,
                // and the format then prints nothing before the colon.
                string aggTypeName = document1.AggregateType != null ? document1.AggregateType.Name : (document1.AggregateType_Id.HasValue ? aggDAO.GetById(document1.AggregateType_Id.Value).Name : null);
                // Unlike the ownership and submitted entries, a blank aggregate number adds an
                // empty string rather than a space.
                SZ += string.Format("{0}: {1}{2},  {3}, {4:dd.MM.yyyy}", aggTypeName?.ToUpper(), documentTypeName, string.IsNullOrWhiteSpace(document1.Number) ? string.Empty : " №" + document1.Number, document1.Issued?.ToUpper(), document1.IssueDate);
            }

            foreach (SubmittedDocument submittedDocument in submittedDocumentCollection)
            {
                if (SZ != "")
                {
                    SZ += ((char)separator).ToString();
                }
                string submittedDocumentTypeName = submittedDocument.SubmittedDocumentTypeName;
                // Submitted documents use the same layout as ownership documents: type name, then
                // " №number" or a space, then the uppercased issuer and the date.
                SZ += string.Format("{0}{1},  {2}, {3:dd.MM.yyyy}", submittedDocumentTypeName, string.IsNullOrWhiteSpace(submittedDocument.Number) ? " " : " №" + submittedDocument.Number, submittedDocument.Issued?.ToUpper(), submittedDocument.IssueDate);
            }

            // For a deregistration operation, the text from GetOwnershipDocuments is appended to
            // SZ, and the whole is measured with a font and split across three placeholders.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.GetType()) == typeof(CarDeregistrationOperation))
            {
                string keySZ = "SZ";
                string sz = SZ + GetOwnershipDocuments(Model as CarDeregistrationOperation, ",");
                // There are three widths, one for each of the placeholders SZ0, SZ1 and SZ2. The
                // loop below reads one builder for each width, so builderResult must end up with
                // at least three entries.
                int[] widths = new[] { 678, 678, 678 };
                List<StringBuilder> builderResult = new List<StringBuilder>();
                Font font = new Font("Times New Roman", 10);
                // The font is passed by ref, and the font.Size read after this call is what the
                // compatibility writer receives for every line.
                StringParser.GetSplit(sz, widths, ref builderResult, ref font, true, 8);
                for (int i = 0, count = widths.Length; i < count; i++)
                {
                    // The keys are built as "SZ" plus the index, giving SZ0, SZ1 and SZ2. Each
                    // call passes the line text, its length and the font size.
                    WordHelper.SetTemplateExcel2003Compatibility(document, fileName, string.Format("{0}{1}", keySZ, i), builderResult[i].ToString(), builderResult[i].Length, font.Size);
                }
            }

            // A CarOperation takes a simpler path: SZ without the GetOwnershipDocuments text is
            // split into three parts with limits 91, 91 and 1000. An empty SZ clears all three
            // placeholders.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.GetType()) == typeof(CarOperation))
            {
                if (!string.IsNullOrWhiteSpace(SZ))
                {
                    List<string> textParts = StringParser.GetSplit(3, SZ,
                        new[] { 91, 91, 1000 });
                    WordHelper.SetTemplate(document, fileName, "SZ0", textParts[0]);
                    WordHelper.SetTemplate(document, fileName, "SZ1", textParts[1]);
                    WordHelper.SetTemplate(document, fileName, "SZ2", textParts[2]);
                }
                else
                {
                    WordHelper.SetTemplate(document, fileName, "SZ0", string.Empty);
                    WordHelper.SetTemplate(document, fileName, "SZ1", string.Empty);
                    WordHelper.SetTemplate(document, fileName, "SZ2", string.Empty);
                }
            }

            // The variable text is still empty here, so the plain "SZ" placeholder is written as
            // an empty string, while the document list goes into the numbered keys.
            WordHelper.SetTemplate(document, fileName, "SZ", text);

            #endregion

            // The address passes through ReportHelper.RemoveCommas with the caller's removeCommas
            // flag before it is written.
            WordHelper.SetTemplate(document, fileName, "ADDRESS", ReportHelper.RemoveCommas(person.FullAddress, removeCommas));
            WordHelper.SetTemplate(document, fileName, "INN", person.Inn);
            WordHelper.SetTemplate(document, fileName, "KPP", person.Kpp);
            WordHelper.SetTemplate(document, fileName, "OGRN", person.Ogrn);

            //Данное условие применяется для печати грз без ЛЕТО/ЗИМА, ФСБ-FSB, КПП-CPP
            string grzWithoutSubtypes = null;
            // The plate is built from its series, number and region only when all three are
            // present. For example, series АВ, number 123 and region 77 give "АВ 123 77". Failing
            // that, IssuedGrz is used, and otherwise the field is empty. The chosen value is kept
            // for the DISCARD_GRZ comparison further down.
            if (!string.IsNullOrEmpty(item.GrzSerie) && item.GrzNumber.HasValue && item.GrzRegion.HasValue)
            {
                grzWithoutSubtypes = item.GrzSerie + " " + item.GrzNumber + " " + item.GrzRegion;
                WordHelper.SetTemplate(document, fileName, "GOSNUM", grzWithoutSubtypes);
            }
            else if (!string.IsNullOrEmpty(item.IssuedGrz))
            {
                grzWithoutSubtypes = item.IssuedGrz;
                WordHelper.SetTemplate(document, fileName, "GOSNUM", item.IssuedGrz);
            }
            else WordHelper.SetTemplate(document, fileName, "GOSNUM", string.Empty);

            WordHelper.SetTemplate(document, fileName, "MARK", car.Mark.Name);
            WordHelper.SetTemplate(document, fileName, "TYPE_TS", car.Mark.CarNameName);
            WordHelper.SetTemplate(document, fileName, "COLOR", item.Color);
            WordHelper.SetTemplate(document, fileName, "CATEGORY", item.Category);
            // If IssueYear renders as an empty string, a single space is printed instead.
            WordHelper.SetTemplate(document, fileName, "OUTPUT_YEAR", !string.IsNullOrEmpty(car.IssueYear.ToString()) ? car.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(document, fileName, "ZAVOD_NUM", CarValidate.CheckAggregateNumber(item.WorkNumber));
            string engineNumber = item.EngineNumber;
            string engineModel = item.EngineModel;
            // The engine number and model are joined by a space even when either is empty, so a
            // missing part leaves a stray space.
            string engine = engineNumber + " " + engineModel;
            WordHelper.SetTemplate(document, fileName, "ENGINE_NUM", engine);
            string kw = item.EnginePowerKWRounded.ToString();
            string ls = item.EnginePowerLSRounded.ToString();
            if (item.EnginePowerKWRounded.HasValue)
            {
                kw = item.EnginePowerKWRounded.ToString();
            }
            if (item.EnginePowerLSRounded.HasValue)
            {
                ls = item.EnginePowerLSRounded.ToString();
            }
            // A missing nullable value renders as an empty string. Power 100 kW and 136 hp give
            // "100 / 136". With both missing, " / " trims down to an empty string. With only kW
            // present, the trailing slash is stripped.
            string power = string.Format("{0} / {1}", kw, ls);
            WordHelper.SetTemplate(document, fileName, "POWER", power.Trim().Trim('/'));
            WordHelper.SetTemplate(document, fileName, "VIN", item.VIN);
            string volume = string.Empty;
            if (item.EngineVolume.HasValue)
            {
                volume = item.EngineVolume.ToString();
            }
            WordHelper.SetTemplate(document, fileName, "VOLUME", volume);
            string tp1 = " " + DateHelper.GetDate(car.DiscardPsmIssueDate);
            string TpDate = " " + car.DiscardPsmIssued;
            // The PSM number is left-padded to six digits, so 1234 prints as "001234". The date
            // and the issuer each carry a leading space, so TP holds only spaces when every part
            // is empty. The whitespace check below then writes an empty string.
            string TP = car.DiscardPsmSerie + (!string.IsNullOrEmpty(car.DiscardPsmNumber.ToString()) ? car.DiscardPsmNumber.ToString().PadLeft(6, '0') : " ") + tp1 + TpDate;
            if (!string.IsNullOrWhiteSpace(TP))
            {
                WordHelper.SetTemplate(document, fileName, "TP_SER_NUM_KEM", TP);
            }
            else WordHelper.SetTemplate(document, fileName, "TP_SER_NUM_KEM", string.Empty);

            //OSAGO
            string RegOsago = string.Empty;
            string BeginDate = string.Empty;
            if (car.MainOsago != null)
            {
                if (!string.IsNullOrWhiteSpace(DateHelper.GetDate(car.MainOsago.EndDate)))
                {
                    // BeginDate holds the policy's end date with its label. It is set only when
                    // DateHelper returns a non-blank date.
                    BeginDate = " " + "ДАТА ОКОНЧАНИЯ " + DateHelper.GetDate(car.MainOsago.EndDate);
                }
                // A policy without a series prints its uppercased NotStandardNumber. Otherwise it
                // prints the series and number. Either form is followed by the end-date text.
                RegOsago = string.IsNullOrEmpty(car.MainOsago.Serie) ? car.MainOsago.NotStandardNumber?.ToUpper() + BeginDate : car.MainOsago.Serie + " " + car.MainOsago.Number + BeginDate;
            }
            if (!string.IsNullOrWhiteSpace(RegOsago))
            {
                WordHelper.SetTemplate(document, fileName, "OSAGO", RegOsago);
            }
            else WordHelper.SetTemplate(document, fileName, "OSAGO", " ");

            WordHelper.SetTemplate(document, fileName, "MOST_NUM", CarValidate.CheckAggregateNumber(item.MainAxleNumber));
            WordHelper.SetTemplate(document, fileName, "KPP_NUM", CarValidate.CheckAggregateNumber(item.TransmissionNumber));
            WordHelper.SetTemplate(document, fileName, "GOSNUM_TYPE", !string.IsNullOrEmpty(item.SubtypeType) ? item.SubtypeType : " ");
            // A missing region makes ToString return an empty string, and the placeholder then
            // gets a space.
            WordHelper.SetTemplate(document, fileName, "GOSNUM_REG", !string.IsNullOrEmpty(item.GrzRegion.ToString()) ? item.GrzRegion.ToString() : " ");
            // The number is tested before padding, so a missing plate number prints as a space, not
            // zeros. TP_NUM below acts the same way.
            WordHelper.SetTemplate(document, fileName, "GOSNUM_NUM", !string.IsNullOrEmpty(item.GrzNumber.ToString()) ? item.GrzNumber.ToString().PadLeft(4, '0') : " ");
            WordHelper.SetTemplate(document, fileName, "GOSNUM_SER", !string.IsNullOrEmpty(item.GrzSerie) ? item.GrzSerie : " ");
            WordHelper.SetTemplate(document, fileName, "SW_SER", !string.IsNullOrEmpty(item.SvrSerie) ? item.SvrSerie : " ");
            // The certificate and PSM numbers are padded to six digits only when present. A
            // missing value prints as a space.
            WordHelper.SetTemplate(document, fileName, "SW_NUM", !string.IsNullOrEmpty(item.SvrNumber.ToString()) ? item.SvrNumber.ToString().PadLeft(6, '0') : " ");
            WordHelper.SetTemplate(document, fileName, "TP_SER2", !string.IsNullOrEmpty(item.PsmSerie) ? item.PsmSerie : " ");
            WordHelper.SetTemplate(document, fileName, "TP_NUM2", !string.IsNullOrEmpty(item.PsmNumber.ToString()) ? item.PsmNumber.ToString().PadLeft(6, '0') : " ");
            // The statement's day, month name and year come from the current local clock at print
            // time.
            WordHelper.SetTemplate(document, fileName, "Day2", string.Format("{0:dd}", DateTime.Now));
            WordHelper.SetTemplate(document, fileName, "Month2", StringMonth.GetStringMonth(DateTime.Now.Month));
            WordHelper.SetTemplate(document, fileName, "Year2", string.Format("{0:yyyy}", DateTime.Now));
            WordHelper.SetTemplate(document, fileName, "RegOrDereg", "Прошу снять с учёта");

            //Карточка учЕта
            string fullname = person.Fullname;
            string Address = person.FullAddress;
            // The full name and the address are joined with nothing between them. The address goes
            // through StringParserAdapter.RemoveCommas, not the ReportHelper version used for
            // ADDRESS.
            string owner = fullname + StringParserAdapter.RemoveCommas(Address, removeCommas);
            // When owner is blank, OWNER0 and OWNER1 are left unset, unlike TEXT0 and TEXT1 above,
            // which get empty strings.
            if (!string.IsNullOrWhiteSpace(owner))
            {
                List<string> textParts = StringParser.GetSplit(2, owner,
                    new[] { 77, 1000 });
                WordHelper.SetTemplate(document, fileName, "OWNER0", textParts[0]);
                WordHelper.SetTemplate(document, fileName, "OWNER1", textParts[1]);
            }
            WordHelper.SetTemplate(document, fileName, "NAME_MARK", !string.IsNullOrEmpty(item.CarNameAndMark) ? item.CarNameAndMark : " ");
            WordHelper.SetTemplate(document, fileName, "ZAVOD", !string.IsNullOrEmpty(item.OriginFactoryName) ? item.OriginFactoryName : " ");
            WordHelper.SetTemplate(document, fileName, "TP_SER", !string.IsNullOrEmpty(car.DiscardPsmSerie) ? car.DiscardPsmSerie : " ");
            WordHelper.SetTemplate(document, fileName, "TP_NUM", !string.IsNullOrEmpty(car.DiscardPsmNumber.ToString()) ? car.DiscardPsmNumber.ToString().PadLeft(6, '0') : " ");
            CarOperationDAO carOperationDAO = new CarOperationDAO(new UnitOfWork(false));
            // The plate on record for the car is looked up by its id through a new
            // CarOperationDAO.
            string StickerNumber = carOperationDAO.GetGrzByCarId(car.Id);
            // The stored plate prints only when it is non-empty and differs from the plate written
            // to GOSNUM. If they match, the field is a space.
            WordHelper.SetTemplate(document, fileName, "DISCARD_GRZ", !string.IsNullOrEmpty(StickerNumber) && StickerNumber != grzWithoutSubtypes ? StickerNumber : " ");

            #region Внесение сотрудника ГИБДД или доверенности, который проводит операцию (CarOperation)

            // Only one of the two empowered-person blocks can run, because each checks for one
            // exact entity type. If neither matches, DOV_NAME and DOV_ID stay unset.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.GetType()) == typeof(CarOperation))
            {
                CarOperation operationType = (CarOperation)Model;
                string EmpoweredSurname = operationType.EmpoweredFirstname;
                string EmpoweredLastname = operationType.EmpoweredSurname;
                string EmpoweredMiddlename = operationType.EmpoweredMiddlename;
                // FIO is printed in this order: the EmpoweredSurname property first, then
                // EmpoweredFirstname, then EmpoweredMiddlename, each separated by a space.
                string FIO = EmpoweredLastname + " " + EmpoweredSurname + " " + EmpoweredMiddlename;
                WordHelper.SetTemplate(document, fileName, "DOV_NAME", FIO);

                //3 колона с 1 по 3 строку формы
                string empoweredIdentityDocumentType = string.Empty;
                string empoweredIdentityDocumentNumber = string.Empty;
                string empoweredIdentityDocumentIssued = string.Empty;
                string empoweredIdentityDocumentIssueDate = string.Empty;
                if (operationType.EmpoweredIdentityDocumentType != null)
                {
                    empoweredIdentityDocumentType = operationType.EmpoweredIdentityDocumentType.Name;
                }
                empoweredIdentityDocumentNumber = operationType.EmpoweredIdentityDocumentNumber;
                empoweredIdentityDocumentIssued = operationType.EmpoweredIdentityDocumentIssued;
                // The issue date is formatted as dd.MM.yyyy, and it is an empty string when
                // absent.
                empoweredIdentityDocumentIssueDate = operationType.EmpoweredIdentityDocumentIssueDate.HasValue ? operationType.EmpoweredIdentityDocumentIssueDate.Value.ToString("dd.MM.yyyy") : string.Empty;

                // The document type is followed by two spaces, and the other parts by one, even
                // when some of them are empty.
                string DOV_ID = empoweredIdentityDocumentType + "  " + empoweredIdentityDocumentNumber + " " + empoweredIdentityDocumentIssued + " " + empoweredIdentityDocumentIssueDate;
                WordHelper.SetTemplate(document, fileName, "DOV_ID", DOV_ID);
            }

            #endregion

            #region Внесение сотрудника ГИБДД или доверенности, который проводит операцию (CarDeregistrationOperation)

            // This block repeats the CarOperation block field for field, but reads from
            // CarDeregistrationOperation, so a change to one block likely needs the same change in
            // the other.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.GetType()) == typeof(CarDeregistrationOperation))
            {
                CarDeregistrationOperation operationType = (CarDeregistrationOperation)Model;
                string EmpoweredSurname = operationType.EmpoweredFirstname;
                string EmpoweredLastname = operationType.EmpoweredSurname;
                string EmpoweredMiddlename = operationType.EmpoweredMiddlename;
                // As in the CarOperation block, the EmpoweredSurname property comes first, then
                // EmpoweredFirstname, then EmpoweredMiddlename.
                string FIO = EmpoweredLastname + " " + EmpoweredSurname + " " + EmpoweredMiddlename;
                WordHelper.SetTemplate(document, fileName, "DOV_NAME", FIO);

                //3 колона с 1 по 3 строку формы
                string empoweredIdentityDocumentType = string.Empty;
                string empoweredIdentityDocumentNumber = string.Empty;
                string empoweredIdentityDocumentIssued = string.Empty;
                string empoweredIdentityDocumentIssueDate = string.Empty;
                if (operationType.EmpoweredIdentityDocumentType != null)
                {
                    empoweredIdentityDocumentType = operationType.EmpoweredIdentityDocumentType.Name;
                }
                empoweredIdentityDocumentNumber = operationType.EmpoweredIdentityDocumentNumber;
                empoweredIdentityDocumentIssued = operationType.EmpoweredIdentityDocumentIssued;
                empoweredIdentityDocumentIssueDate = operationType.EmpoweredIdentityDocumentIssueDate.HasValue ? operationType.EmpoweredIdentityDocumentIssueDate.Value.ToString("dd.MM.yyyy") : string.Empty;

                // The layout matches the CarOperation DOV_ID: two spaces after the document type,
                // then the number, the issuer and the date.
                string DOV_ID = empoweredIdentityDocumentType + "  " + empoweredIdentityDocumentNumber + " " + empoweredIdentityDocumentIssued + " " + empoweredIdentityDocumentIssueDate;
                WordHelper.SetTemplate(document, fileName, "DOV_ID", DOV_ID);
            }

            #endregion

            //Last Page
            WordHelper.SetTemplate(document, fileName, "DAY0", string.Format("{0:dd}", DateTime.Now));
            // The last page has two separate date sets, DAY0/MONTH0/YEAR0 and DAY1/MONTH1/YEAR1,
            // and both are filled with today's date. The month is written as a name from
            // StringMonth.
            WordHelper.SetTemplate(document, fileName, "MONTH0", StringMonth.GetStringMonth(DateTime.Now.Month));
            WordHelper.SetTemplate(document, fileName, "YEAR0", string.Format("{0:yyyy}", DateTime.Now));

            WordHelper.SetTemplate(document, fileName, "DAY1", string.Format("{0:dd}", DateTime.Now));
            WordHelper.SetTemplate(document, fileName, "MONTH1", StringMonth.GetStringMonth(DateTime.Now.Month));
            WordHelper.SetTemplate(document, fileName, "YEAR1", string.Format("{0:yyyy}", DateTime.Now));

            }
            finally
            {
            // ReleaseWord gets the same fileName and document pair that were opened at the start,
            // whether filling succeeded or threw.
            WordHelper.ReleaseWord(fileName, document);
            }
        }
    }
}
