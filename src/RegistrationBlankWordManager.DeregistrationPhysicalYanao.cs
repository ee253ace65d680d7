/*
 * Fills a statement template for taking a physical person's vehicle off the register. The template
 * is a Word document, or an Open Office one when WordHelper runs as a service. It opens the
 * application and the template, then writes named placeholders one by one. The values come from
 * the operation, the car view, the owner and the two document collections. Several blocks depend
 * on the exact runtime type of Model: CarDeregistrationOperation and CarOperation take different
 * paths for the car, the SZ comment lines and the empowered-person fields. All SetTemplate calls
 * share the same app and doc objects, and the finally block releases them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using IS.DaldeNia.BLL.Common.Parsers;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration
{
    /// <summary>
    /// Класс используется для печати бланков связанный с регистрацией и делистрацией ТС
    /// </summary>
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Бланк "Заявление на снятие с учета физического лица (ЯНАО)"
        /// </summary>
        /// <param name="Model"> Операция, на основании которой прозводится регистрация/делистрация ТС </param>
        /// <param name="item">объект представления ТС</param>
        /// <param name="person"> владелец ТС </param>
        /// <param name="aggregateDocumentCollection"> Документы на агрегат </param>
        /// <param name="submittedDocumentCollection"> Другие документы </param>
        /// <param name="inspectorateShortPrintName">Сокращённое наименование инспекции по умолчанию.</param>
        /// <param name="removeCommas">признак необходимости удаления запятых</param>
        /// <param name="templatesType">Тип шаблонов</param>
        public static void PrintDeregistrationStatementPhysicalYanao(Platform.Core.Data.Operation Model, CarView item, PhysicalPerson person, ICollection<AggregateDocument> aggregateDocumentCollection, ICollection<Platform.Core.Data.SubmittedDocument> submittedDocumentCollection, string inspectorateShortPrintName, bool removeCommas, string templatesType)
        {
            // Starts as a fresh Car so later reads of car members do not fail when Model is
            // neither of the two handled types; in that case every car-based field prints from
            // this instance's defaults.
            var car = new Car();
            // GetObjectType maps an Entity Framework proxy type to its entity type, so a
            // lazy-loading proxy still matches. The comparison is exact, so a type derived from
            // CarDeregistrationOperation would not match.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.GetType()) == typeof(CarDeregistrationOperation))
                car = (Model as CarDeregistrationOperation).Car;

            // Same exact-type test for CarOperation. The two tests are independent ifs, and at
            // most one can hold for a given Model.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.GetType()) == typeof(CarOperation))
                car = (Model as CarOperation).Car;

            // app is handed to GetDoc by ref, so GetDoc may replace it. Every later call must use
            // the app variable as it stands after GetDoc.
            object app = WordHelper.OpenWorkbook();
            object doc = WordHelper.GetDoc(PrintTypeConsts.PrintRegStaimentYanaoPhysical, ref app, null, true);

            // Only the template type "2" with no loaded document stops here. As a service this
            // throws; otherwise it returns quietly. Other template types carry on with whatever
            // doc GetDoc returned.
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }
          
            // The open, load, throw and return above sit outside this try, so they do not reach
            // the finally block.
            try
            {
            // The inspectorate short name is written as given, with no default applied here.
            WordHelper.SetTemplate(doc, app, "INSP_NAME", inspectorateShortPrintName);

            // The INN is spread one character per cell into INN_0..INN_11. Cells past the INN's
            // length are cleared. For example, a 10-character INN fills INN_0..INN_9, and INN_10
            // and INN_11 get empty strings. Characters after the twelfth have no cell.
            if (!String.IsNullOrWhiteSpace(person.Inn))
            {
                char[] indexOfInn = person.Inn.ToCharArray();

                // Count() on the char array equals the string length. Each test k guards index k-1
                // of person.Inn.
                if (indexOfInn.Count() >= 1)
                    WordHelper.SetTemplate(doc, app, "INN_0", person.Inn[0].ToString());
                else
                    WordHelper.SetTemplate(doc, app, "INN_0", string.Empty);

                if (indexOfInn.Count() >= 2)
                    WordHelper.SetTemplate(doc, app, "INN_1", person.Inn[1].ToString());
                else
                    WordHelper.SetTemplate(doc, app, "INN_1", string.Empty);

                if (indexOfInn.Count() >= 3)
                    WordHelper.SetTemplate(doc, app, "INN_2", person.Inn[2].ToString());
                else
                    WordHelper.SetTemplate(doc, app, "INN_2", string.Empty);

                if (indexOfInn.Count() >= 4)
                    WordHelper.SetTemplate(doc, app, "INN_3", person.Inn[3].ToString());
                else
                    WordHelper.SetTemplate(doc, app, "INN_3", string.Empty);

                if (indexOfInn.Count() >= 5)
                    WordHelper.SetTemplate(doc, app, "INN_4", person.Inn[4].ToString());
                else
                    WordHelper.SetTemplate(doc, app, "INN_4", string.Empty);

                if (indexOfInn.Count() >= 6)
                    WordHelper.SetTemplate(doc, app, "INN_5", person.Inn[5].ToString());
                else
                    WordHelper.SetTemplate(doc, app, "INN_5", string.Empty);

                if (indexOfInn.Count() >= 7)
                    WordHelper.SetTemplate(doc, app, "INN_6", person.Inn[6].ToString());
                else
                    WordHelper.SetTemplate(doc, app, "INN_6", string.Empty);

                if (indexOfInn.Count() >= 8)
                    WordHelper.SetTemplate(doc, app, "INN_7", person.Inn[7].ToString());
                else
                    WordHelper.SetTemplate(doc, app, "INN_7", string.Empty);

                if (indexOfInn.Count() >= 9)
                    WordHelper.SetTemplate(doc, app, "INN_8", person.Inn[8].ToString());
                else
                    WordHelper.SetTemplate(doc, app, "INN_8", string.Empty);

                if (indexOfInn.Count() >= 10)
                    WordHelper.SetTemplate(doc, app, "INN_9", person.Inn[9].ToString());
                else
                    WordHelper.SetTemplate(doc, app, "INN_9", string.Empty);

                if (indexOfInn.Count() >= 11)
                    WordHelper.SetTemplate(doc, app, "INN_10", person.Inn[10].ToString());
                else
                    WordHelper.SetTemplate(doc, app, "INN_10", string.Empty);

                if (indexOfInn.Count() >= 12)
                    WordHelper.SetTemplate(doc, app, "INN_11", person.Inn[11].ToString());
                else
                    WordHelper.SetTemplate(doc, app, "INN_11", string.Empty);
            }
            else
            {
                // A null, empty or whitespace-only INN clears all twelve cells, so no template
                // placeholder text is left behind.
                WordHelper.SetTemplate(doc, app, "INN_0", string.Empty);
                WordHelper.SetTemplate(doc, app, "INN_1", string.Empty);
                WordHelper.SetTemplate(doc, app, "INN_2", string.Empty);
                WordHelper.SetTemplate(doc, app, "INN_3", string.Empty);
                WordHelper.SetTemplate(doc, app, "INN_4", string.Empty);
                WordHelper.SetTemplate(doc, app, "INN_5", string.Empty);
                WordHelper.SetTemplate(doc, app, "INN_6", string.Empty);
                WordHelper.SetTemplate(doc, app, "INN_7", string.Empty);
                WordHelper.SetTemplate(doc, app, "INN_8", string.Empty);
                WordHelper.SetTemplate(doc, app, "INN_9", string.Empty);
                WordHelper.SetTemplate(doc, app, "INN_10", string.Empty);
                WordHelper.SetTemplate(doc, app, "INN_11", string.Empty);
            }
            // Tests the foreign key rather than the navigation property. When Citizenship_Id has a
            // value, person.Citizenship must be loaded for FullName to be read.
            if (person.Citizenship_Id.HasValue)
                WordHelper.SetTemplate(doc, app, "CITIZEN", person.Citizenship.FullName);
            else
                WordHelper.SetTemplate(doc, app, "CITIZEN", String.Empty);

            // The action text combines a fixed prefix with the car name and mark. It is cut by
            // GetSplit into two template lines, TEXT0 and TEXT1.
            string str = "снять с учёта " + item.CarNameAndMark;
            if (!String.IsNullOrWhiteSpace(str))
            {
                // GetSplit is called with 2 and the widths 54 and 1000. The code then reads
                // result[0] and result[1], so it relies on at least two entries coming back.
                List<string> result = StringParser.GetSplit(2, str, new[] { 54, 1000 });

                WordHelper.SetTemplate(doc, app, "TEXT0", result[0]);

                WordHelper.SetTemplate(doc, app, "TEXT1", result[1]);
            }
            else
            {
                WordHelper.SetTemplate(doc, app, "TEXT0", string.Empty);

                WordHelper.SetTemplate(doc, app, "TEXT1", string.Empty);
            }

            // str2 collects the descriptions of the submitted documents: the discarded PSM and
            // SVR, leasing, ownership, aggregate and other documents. Each entry is added in this
            // fixed order.
            string str2 = string.Empty;
            // The character code 32 is a space, so entries after the first are separated by a
            // single space.
            int splitSyblol = 32;
            // The PSM entry is added only when the car has both a non-blank series and a number.
            // The format {1:000000} pads the number to six digits, so 1234 prints as 001234. A
            // null issuer prints as empty text.
            if (!string.IsNullOrWhiteSpace(car.DiscardPsmSerie))
            {
                if (car.DiscardPsmNumber.HasValue)
                {
                    str2 += string.Format("ПСМ: {0} {1:000000},  {2},{3:dd.MM.yyyy}", car.DiscardPsmSerie, car.DiscardPsmNumber, car.DiscardPsmIssued != null ? car.DiscardPsmIssued.ToUpper() : string.Empty, car.DiscardPsmIssueDate);
                }
            }
            // The SVR entry comes from the car view, not from car. It is joined with a literal
            // space, so it starts with a space when no PSM entry was added.
            if (!String.IsNullOrWhiteSpace(item.DiscardSvrSerie))
            {
                if (item.DiscardSvrNumber.HasValue)
                {
                    str2 = str2 + " " + string.Format("СВР: {0} {1:000000},  {2},{3:dd.MM.yyyy}", item.DiscardSvrSerie, item.DiscardSvrNumber, item.DiscardSvrIssued != null ? item.DiscardSvrIssued.ToUpper() : string.Empty, item.DiscardSvrIssueDate);
                }
            }

            // The leasing entry prints the contract number and the start date as dd.MM.yyyy after
            // the fixed lease-contract label.
            if (car.Leasing != null)
            {
                if (str2 != "")
                    str2 += ((Char)splitSyblol).ToString();
                str2 += "ДОГОВОР ЛИЗИНГА №";
                str2 += string.Format("{0} от {1:dd.MM.yyyy}", car.Leasing.ContractNumber, car.Leasing.StartDate);
            }

            // Each ownership document adds its type name, then " №" and the number, or a single
            // space when the number is blank, then the upper-cased issuer and the issue date.
            foreach (var document in car.OwnershipDocument)
            {
                if (str2 != "")
                    str2 += ((Char)splitSyblol).ToString();
                var ownershipDocumentTypeName = document.OwnershipDocumentTypeName;
                str2 += string.Format("{0}{1},  {2}, {3:dd.MM.yyyy}", ownershipDocumentTypeName, String.IsNullOrWhiteSpace(document.Number) ? " " : " №" + document.Number, document.Issued?.ToUpper(), document.IssueDate);
            }

            foreach (AggregateDocument value in aggregateDocumentCollection)
            {
                if (str2 != "")
                    str2 += ((Char)splitSyblol).ToString();
                str2 += "ДОК-Т НА АГР. ";
                // A new DAO with its own UnitOfWork is created for each aggregate document. It is
                // queried only when the AggregateType navigation is null but AggregateType_Id is
                // set.
                var aggregateTypeDAO = new DAL.Registration.AggregateTypeDAO(new DAL.Common.UnitOfWork(false));
                var aggregateDocumentTypeName = value.AggregateDocumentTypeName;
                // Falls back from the loaded navigation to a lookup by id, and to null when
                // neither is present. A null type name formats as empty text, so the entry then
                // starts with ": ".
                var aggregateTypeName = value.AggregateType != null
                    ? value.AggregateType.Name
                    : value.AggregateType_Id.HasValue
                        ? aggregateTypeDAO.GetById(value.AggregateType_Id.Value).Name
                        : null;
                str2 += string.Format("{0}: {1}{2},  {3}, {4:dd.MM.yyyy}", aggregateTypeName?.ToUpper(), aggregateDocumentTypeName, string.IsNullOrWhiteSpace(value.Number) ? string.Empty : " №" + value.Number, value.Issued?.ToUpper(), value.IssueDate);
            }

            // Other submitted documents follow the same pattern as the ownership documents: type
            // name, optional number, upper-cased issuer and issue date.
            foreach (Platform.Core.Data.SubmittedDocument item2 in submittedDocumentCollection)
            {
                if (str2 != "")
                    str2 += ((Char)splitSyblol).ToString();
                var submittedDocumentTypeName = item2.SubmittedDocumentTypeName;
                str2 += string.Format("{0}{1},  {2}, {3:dd.MM.yyyy}", submittedDocumentTypeName, string.IsNullOrWhiteSpace(item2.Number) ? " " : " №" + item2.Number, item2.Issued?.ToUpper(), item2.IssueDate);
            }

            // For a deregistration, the collected text plus the result of GetOwnershipDocuments is
            // split across three lines, SZ0..SZ2, by measured width.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.GetType()) == typeof(CarDeregistrationOperation))
            {
                const string day = "SZ";
                // ", " is inserted between the two parts only when str2 is not empty. When it is
                // empty, the text is only the GetOwnershipDocuments result.
                string sourceCommentForPrint = $"{(string.IsNullOrEmpty(str2) ? string.Empty : str2 + ", ")}{GetOwnershipDocuments(Model as CarDeregistrationOperation, ",")}";
                // There is one width per SZ line: 614 for the first line and 697 for the other
                // two. The loop below writes as many lines as this array has entries.
                int[] intArr = { 614, 697, 697 };
                List<StringBuilder> strings = new List<StringBuilder>();
                Font f = new Font("Times New Roman", 10);
                // The font is passed by ref, and its Size is read afterwards when writing, so any
                // size GetSplit settles on is the one passed to the template. strings must end up
                // with at least three entries for the loop.
                StringParser.GetSplit(sourceCommentForPrint, intArr, ref strings, ref f, true, 8f, -1, true, false, true);

                for (int i = 0, count = intArr.Length; i < count; i++)
                {
                    WordHelper.SetTemplateExcel2003Compatibility(doc, app, $"{day}{i}", strings[i].ToString(), strings[i].Length, f.Size, true);
                }
            }
            // For a CarOperation only str2 is printed, over two lines split with widths 80 and
            // 1000. SZ2 is always cleared, so no leftover placeholder remains on the third line.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.GetType()) == typeof(CarOperation))
            {
                if (!String.IsNullOrWhiteSpace(str2))
                {
                    List<string> result2 = StringParser.GetSplit(2, str2, new[] { 80, 1000 });

                    WordHelper.SetTemplate(doc, app, "SZ0", result2[0]);

                    WordHelper.SetTemplate(doc, app, "SZ1", result2[1]);
                }
                else
                {
                    WordHelper.SetTemplate(doc, app, "SZ0", string.Empty);

                    WordHelper.SetTemplate(doc, app, "SZ1", string.Empty);
                }

                WordHelper.SetTemplateExcel2003Compatibility(doc, app, "SZ2", string.Empty);
            }

            // The address passes through ReportHelper.RemoveCommas with the caller's flag. Whether
            // commas are removed is decided by removeCommas.
            WordHelper.SetTemplate(doc, app, "ADDRESS", ReportHelper.RemoveCommas(person.FullAddress, removeCommas));

            // The whole INN is written here as well, in addition to the per-character cells filled
            // above.
            WordHelper.SetTemplate(doc, app, "INN", person.Inn);

            // grzForCalculate records the plate text actually printed in GOSNUM. Later,
            // DISCARD_GRZ is compared against it.
            string grzForCalculate = null;
            if (!String.IsNullOrEmpty(item.GrzSerie))
            {
                if (item.GrzNumber.HasValue)
                {
                    if (item.GrzRegion.HasValue)
                    {
                        // Only with series, number and region all present is the plate built from
                        // its parts, joined by spaces and without padding. For example, series X,
                        // number 12 and region 45 give "X 12 45". Every other case falls back to
                        // IssuedGrz.
                        grzForCalculate = item.GrzSerie + " " + item.GrzNumber + " " + item.GrzRegion;

                        WordHelper.SetTemplate(doc, app, "GOSNUM", grzForCalculate);
                    }
                    else
                    {
                        grzForCalculate = item.IssuedGrz;

                        WordHelper.SetTemplate(doc, app, "GOSNUM", !String.IsNullOrEmpty(item.IssuedGrz) ? item.IssuedGrz : string.Empty);
                    }
                }
                else
                {
                    grzForCalculate = item.IssuedGrz;

                    WordHelper.SetTemplate(doc, app, "GOSNUM", !String.IsNullOrEmpty(item.IssuedGrz) ? item.IssuedGrz : string.Empty);
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(item.IssuedGrz))
                {
                    grzForCalculate = item.IssuedGrz;

                    WordHelper.SetTemplate(doc, app, "GOSNUM", item.IssuedGrz);
                }
                else
                    WordHelper.SetTemplate(doc, app, "GOSNUM", string.Empty);
            }

            WordHelper.SetTemplate(doc, app, "CATEGORY", item.Category);

            // Trim and then Trim('/') remove a slash left at an end when one power value is empty.
            // For example, an empty horsepower value and 100 kW give " / 100", which prints as "
            // 100". Two values, such as 150 and 110, stay "150 / 110".
            string str5 = item.EnginePowerLSRounded + " / " + item.EnginePowerKWRounded;

            WordHelper.SetTemplate(doc, app, "POWER", str5.Trim().Trim('/'));

            if (item.EngineVolume.HasValue)
            {
                if (!string.IsNullOrWhiteSpace(item.EngineVolume.ToString()))
                    WordHelper.SetTemplate(doc, app, "VOLUME", item.EngineVolume.ToString());
                else
                    WordHelper.SetTemplate(doc, app, "VOLUME", string.Empty);
            }
            else
                WordHelper.SetTemplate(doc, app, "VOLUME", string.Empty);

            // When the year's text is empty, a single space is printed instead. The same pattern
            // is used by most fields below, so that placeholders never receive an empty string.
            WordHelper.SetTemplate(doc, app, "OUTPUT_YEAR", !String.IsNullOrEmpty(car.IssueYear.ToString()) ? car.IssueYear.ToString() : " ");          

            // All four aggregate numbers pass through CarValidate.CheckAggregateNumber. Only the
            // axle number is upper-cased, and the null-conditional there keeps a null result from
            // throwing.
            WordHelper.SetTemplate(doc, app, "ZAVOD_NUM", CarValidate.CheckAggregateNumber(item.WorkNumber));

            WordHelper.SetTemplate(doc, app, "ENGINE_NUM", CarValidate.CheckAggregateNumber(item.EngineNumber));

            WordHelper.SetTemplate(doc, app, "MOST_NUM", CarValidate.CheckAggregateNumber(item.MainAxleNumber)?.ToUpper());

            WordHelper.SetTemplate(doc, app, "KPP_NUM", CarValidate.CheckAggregateNumber(item.TransmissionNumber));

            WordHelper.SetTemplate(doc, app, "COLOR", !String.IsNullOrEmpty(item.Color) ? item.Color.ToUpper() : " ");

            WordHelper.SetTemplate(doc, app, "GOSNUM_TYPE", !String.IsNullOrEmpty(item.SubtypeType) ? item.SubtypeType : " ");

            // For a nullable number with no value, ToString returns an empty string, so the field
            // gets a space instead.
            WordHelper.SetTemplate(doc, app, "GOSNUM_REG", !String.IsNullOrEmpty(item.GrzRegion.ToString()) ? item.GrzRegion.ToString() : " ");

            // The plate number is padded to four digits, so 12 prints as 0012. The SVR and PSM
            // numbers below are padded to six.
            WordHelper.SetTemplate(doc, app, "GOSNUM_NUM", !String.IsNullOrEmpty(item.GrzNumber.ToString()) ? item.GrzNumber.ToString().PadLeft(4, '0') : " ");

            WordHelper.SetTemplate(doc, app, "GOSNUM_SER", !String.IsNullOrEmpty(item.GrzSerie) ? item.GrzSerie : " ");

            WordHelper.SetTemplate(doc, app, "SW_SER", !String.IsNullOrEmpty(item.SvrSerie) ? item.SvrSerie : " ");

            WordHelper.SetTemplate(doc, app, "SW_NUM", !String.IsNullOrEmpty(item.SvrNumber.ToString()) ? item.SvrNumber.ToString().PadLeft(6, '0') : " ");


            WordHelper.SetTemplate(doc, app, "TP_SER2", !String.IsNullOrEmpty(item.PsmSerie) ? item.PsmSerie : " ");

            WordHelper.SetTemplate(doc, app, "TP_NUM2", !String.IsNullOrEmpty(item.PsmNumber.ToString()) ? item.PsmNumber.ToString().PadLeft(6, '0') : " ");
            
            // The day, month and year are read from the clock separately at print time. The month
            // is written as text through StringMonth.
            WordHelper.SetTemplate(doc, app, "Day2", string.Format("{0:dd}", DateTime.Now));

            WordHelper.SetTemplate(doc, app, "Month2", StringMonth.GetStringMonth(DateTime.Now.Month));

            WordHelper.SetTemplate(doc, app, "Year2", string.Format("{0:yyyy}", DateTime.Now));

            WordHelper.SetTemplate(doc, app, "RegOrDereg", "Прошу снять с учёта");

            // Another DAO with its own UnitOfWork looks up a plate for car.Id. For an unmatched
            // Model, that id is whatever the default Car holds.
            var carOperationDAO = new DAL.Registration.CarOperationDAO(new DAL.Common.UnitOfWork(false));
            var discardGrz = carOperationDAO.GetGrzByCarId(car.Id);

            // The looked-up plate is printed only when it is non-empty and differs from the plate
            // printed in GOSNUM. Otherwise a space is printed.
            WordHelper.SetTemplate(doc, app, "DISCARD_GRZ", !String.IsNullOrEmpty(discardGrz) && discardGrz != grzForCalculate ? discardGrz : " ");
            
            // The date and the issuer each carry a leading space. Unlike the PSM entry in str2,
            // the series and the padded number are joined here with no space between them.
            string str18 = " " + DateHelper.GetDate(car.DiscardPsmIssueDate);
            string str19 = " " + car.DiscardPsmIssued;
            string str20 = car.DiscardPsmSerie + (!String.IsNullOrEmpty(car.DiscardPsmNumber.ToString()) ? car.DiscardPsmNumber.ToString().PadLeft(6, '0') : " ") + str18 + str19;

            // With no PSM data at all, str20 is made of spaces only. That counts as blank, so a
            // single space is written instead.
            if (!string.IsNullOrWhiteSpace(str20))
                WordHelper.SetTemplate(doc, app, "TP_SER_NUM_KEM", str20);
            else
                WordHelper.SetTemplate(doc, app, "TP_SER_NUM_KEM", " ");

            if (!string.IsNullOrWhiteSpace(item.VIN))
                WordHelper.SetTemplate(doc, app, "VIN", item.VIN);
            else
                WordHelper.SetTemplate(doc, app, "VIN", " ");

            string str21 = string.Empty;
            string str22 = string.Empty;

            // The OSAGO text is the series and number, or the upper-cased non-standard number when
            // the series is empty. The end date is appended only when DateHelper returns a
            // non-blank date.
            if (car.MainOsago != null)
            {
                if (!String.IsNullOrWhiteSpace(DateHelper.GetDate(car.MainOsago.EndDate)))
                {
                    str22 = " ДАТА ОКОНЧАНИЯ " + DateHelper.GetDate(car.MainOsago.EndDate);
                }
                if (String.IsNullOrEmpty(car.MainOsago.Serie))
                {
                    str21 = car.MainOsago.NotStandardNumber?.ToUpper() + str22;
                }
                else
                    str21 = car.MainOsago.Serie + " " + car.MainOsago.Number + str22;
            }

            if (!string.IsNullOrWhiteSpace(str21))
                WordHelper.SetTemplate(doc, app, "OSAGO", str21);
            else
                WordHelper.SetTemplate(doc, app, "OSAGO", " ");

            // Both owner fields get the same value: Name when it is not null, otherwise Fullname.
            WordHelper.SetTemplate(doc, app, "OWNER1", person.Name == null ? person.Fullname : person.Name);

            WordHelper.SetTemplate(doc, app, "OWNER2", person.Name == null ? person.Fullname : person.Name);

            // The birthplace uses StringParserAdapter.RemoveCommas, a different helper from the
            // one applied to the address, with the same flag.
            string birthplaceWithoutCommas = StringParserAdapter.RemoveCommas(person.Birthplace, removeCommas);
            // With both the date and the birthplace empty, this is a single space, which counts as
            // blank. BIRTH0 and BIRTH1 are then cleared. Otherwise the text is split with widths
            // 70 and 1000.
            string str27 = DateHelper.GetDate(person.BirthDate) + " " + birthplaceWithoutCommas;

            if (!String.IsNullOrWhiteSpace(str27))
            {
                List<string> result3 = StringParser.GetSplit(2, str27, new[] { 70, 1000 });

                WordHelper.SetTemplate(doc, app, "BIRTH0", result3[0]);

                WordHelper.SetTemplate(doc, app, "BIRTH1", result3[1]);
            }
            else
            {
                WordHelper.SetTemplate(doc, app, "BIRTH0", string.Empty);

                WordHelper.SetTemplate(doc, app, "BIRTH1", string.Empty);
            }

            WordHelper.SetTemplate(doc, app, "PHONE", !String.IsNullOrEmpty(person.PhoneNumber) ? person.PhoneNumber : " ");

            // The passport lines need both a document type and a number. The parts are joined with
            // double spaces and split over two lines with widths 61 and 1000.
            if (person.IdentityDocumentType != null && person.IdentityDocumentNumber != null)
            {
                string identityDocumentType = person.IdentityDocumentType.Name;
                string identityDocumentNumber = person.IdentityDocumentNumber;
                string identityDocumentIssued = person.IdentityDocumentIssued;
                string identityDocumentIssueDate = DateHelper.GetDate(person.IdentityDocumentIssueDate);
                string passport = identityDocumentType + "  " + identityDocumentNumber + "  " + identityDocumentIssued + " " + identityDocumentIssueDate;
                List<string> result4 = StringParser.GetSplit(2, passport, new[] { 61, 1000 });

                WordHelper.SetTemplate(doc, app, "PASSPORT0", result4[0]);

                WordHelper.SetTemplate(doc, app, "PASSPORT1", result4[1]);
            }
            else
            {
                WordHelper.SetTemplate(doc, app, "PASSPORT0", string.Empty);

                WordHelper.SetTemplate(doc, app, "PASSPORT1", string.Empty);
            }

            WordHelper.SetTemplate(doc, app, "MARK", item.Mark);

            // Trim(',') removes commas only at the ends of the factory name; inner commas stay.
            if (!string.IsNullOrWhiteSpace(item.OriginFactory))
            {
                WordHelper.SetTemplate(doc, app, "FACTORY", item.OriginFactory.Trim(','));
            }
            else
            {
                WordHelper.SetTemplate(doc, app, "FACTORY", string.Empty);
            }
            WordHelper.SetTemplate(doc, app, "TYPE_TS", item.CarName);

            // The empowered-representative fields are filled only for the two exact operation
            // types. For any other Model, DOV_OWNER, DOV_PASSPORT and DOVER are not set at all.
            if (person != null)
            {
                if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.GetType()) == typeof(CarDeregistrationOperation))
                {
                    CarDeregistrationOperation op = (CarDeregistrationOperation)Model;
                    string empoweredSurname = string.Empty;
                    string empoweredFirstname = string.Empty;
                    string empoweredMiddlename = string.Empty;

                    empoweredSurname = op.EmpoweredSurname;
                    empoweredFirstname = op.EmpoweredFirstname;
                    empoweredMiddlename = op.EmpoweredMiddlename;

                    // The surname, first name and middle name are always joined with single
                    // spaces, so missing parts leave extra spaces rather than being dropped.
                    string empoweredFullName = string.Format("{0} {1} {2}", empoweredSurname, empoweredFirstname, empoweredMiddlename);
                    string identityDocumentType = string.Empty;
                    string identityDocumentNumber = string.Empty;
                    string identityDocumentIssueDate = string.Empty;
                    string identityDocumentIssued = string.Empty;
                    string empoweredDocInfo = string.Empty;

                    if (op.EmpoweredIdentityDocumentType != null)
                    {
                        identityDocumentType = op.EmpoweredIdentityDocumentType.Name;
                    }
                    identityDocumentNumber = op.EmpoweredIdentityDocumentNumber;
                    identityDocumentIssueDate = op.EmpoweredIdentityDocumentIssueDate.HasValue ? op.EmpoweredIdentityDocumentIssueDate.Value.ToString("dd.MM.yyyy") : string.Empty;
                    identityDocumentIssued = op.EmpoweredIdentityDocumentIssued;

                    // The issued clause, with the date as dd.MM.yyyy and then the issuer, is added
                    // only when at least one of the two is non-blank. Otherwise the passport line
                    // ends after the number.
                    if (!string.IsNullOrWhiteSpace(identityDocumentIssueDate) || !string.IsNullOrWhiteSpace(identityDocumentIssued))
                    {
                        empoweredDocInfo = string.Format(", ВЫДАН {0} {1}", identityDocumentIssueDate, identityDocumentIssued);
                    }

                    string passport = string.Format("{0} {1} {2}", identityDocumentType, identityDocumentNumber, empoweredDocInfo);

                    WordHelper.SetTemplate(doc, app, "DOV_OWNER", empoweredFullName);
                    // DOV_BIRTHDAY is always cleared, because no birth date is printed for the
                    // representative.
                    WordHelper.SetTemplate(doc, app, "DOV_BIRTHDAY", string.Empty);
                    WordHelper.SetTemplate(doc, app, "DOV_PASSPORT", passport);
                    WordHelper.SetTemplate(doc, app, "DOVER", op.EmpoweredAuthorityDocument);
                }

                // This branch matches the deregistration branch step for step; only the cast
                // differs. A change to one of them usually needs the same change in the other.
                if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(Model.GetType()) == typeof(CarOperation))
                {
                    CarOperation op = (CarOperation)Model;
                    string empoweredSurname = string.Empty;
                    string empoweredFirstname = string.Empty;
                    string empoweredMiddlename = string.Empty;

                    empoweredSurname = op.EmpoweredSurname;
                    empoweredFirstname = op.EmpoweredFirstname;
                    empoweredMiddlename = op.EmpoweredMiddlename;

                    string empoweredFullName = string.Format("{0} {1} {2}", empoweredSurname, empoweredFirstname, empoweredMiddlename);
                    string identityDocumentType = string.Empty;
                    string identityDocumentNumber = string.Empty;
                    string identityDocumentIssueDate = string.Empty;
                    string identityDocumentIssued = string.Empty;
                    string empoweredDocInfo = string.Empty;

                    if (op.EmpoweredIdentityDocumentType != null)
                    {
                        identityDocumentType = op.EmpoweredIdentityDocumentType.Name;
                    }
                    identityDocumentNumber = op.EmpoweredIdentityDocumentNumber;
                    identityDocumentIssueDate = op.EmpoweredIdentityDocumentIssueDate.HasValue ? op.EmpoweredIdentityDocumentIssueDate.Value.ToString("dd.MM.yyyy") : string.Empty;
                    identityDocumentIssued = op.EmpoweredIdentityDocumentIssued;

                    if (!string.IsNullOrWhiteSpace(identityDocumentIssueDate) || !string.IsNullOrWhiteSpace(identityDocumentIssued))
                    {
                        empoweredDocInfo = string.Format(", ВЫДАН {0} {1}", identityDocumentIssueDate, identityDocumentIssued);
                    }

                    string passport = string.Format("{0} {1} {2}", identityDocumentType, identityDocumentNumber, empoweredDocInfo);

                    WordHelper.SetTemplate(doc, app, "DOV_OWNER", empoweredFullName);
                    WordHelper.SetTemplate(doc, app, "DOV_BIRTHDAY", string.Empty);
                    WordHelper.SetTemplate(doc, app, "DOV_PASSPORT", passport);
                    WordHelper.SetTemplate(doc, app, "DOVER", op.EmpoweredAuthorityDocument);
                }
            }
            // ReleaseWord runs last, after every field is set, also when a step above throws.
            }
            finally
            {
            WordHelper.ReleaseWord(app, doc);
            }

        }
    }
}
