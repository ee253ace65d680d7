/*
 * Fills a Word template for a paper vehicle registration statement and builds a Word page holding
 * a screenshot of a car card. PrintStatementFourth loads a template for a physical or juridical
 * owner and writes each placeholder through WordHelper.SetTemplate, in this order: vehicle,
 * document, OSAGO, plate and date fields first, then owner and representative fields. The value
 * returned by WordHelper.OpenWorkbook and the loaded doc are passed to every SetTemplate call and
 * finally to ReleaseWord. PrintCarCardScreen does not use templates: it creates a Word application
 * directly, adds four paragraphs and releases Word in a finally block.
 */
using System;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.Platform.Common;
using System.IO;
using System.Drawing;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Печать заявления 4 на регистрацию (или изменение рег. данных) БУМАЖНЫХ ТС в MS Word
        /// </summary>
        /// <param name="item">операция</param>
        /// <param name="carView">ТС</param>
        /// <param name="parentOperation">операция к которой привязана ГРЗ в случае переоборудования ДБКМод</param>
        /// <param name="inspectorateShortPrintName">краткое наименование инспекции</param>
        /// <param name="inspectorInitialsName">инициалы инспекции</param>
        /// <param name="isRegistration">Признак регистрации ТС</param>
        /// <param name="insuranceCompanyName">краткое наименование страховой компании</param>
        public static void PrintStatementFourth(CarOperation item, CarView carView, CarOperation parentOperation, string inspectorateShortPrintName, string inspectorInitialsName, bool isRegistration, string insuranceCompanyName, string paymentDocs, string templatesType)
        {
            // The returned object is passed by ref into GetDoc and then to every SetTemplate call
            // and ReleaseWord, so it must stay the same variable for the whole method.
            object oMissing = WordHelper.OpenWorkbook();
            object doc;

            // ObjectContext.GetObjectType unwraps an Entity Framework proxy type to its entity
            // type; comparing GetType() directly with typeof(PhysicalPerson) would fail for
            // proxied entities. Any non-physical person falls to the juridical template.
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(item.Person.GetType()) == typeof(PhysicalPerson))
            {
                doc = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatementFourthPhysical, ref oMissing, null, true);
            }
            else
            {
                doc = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatementFourthJuridical, ref oMissing, null, true);
            }

            // Only for templates type "2" does a missing template stop the method: in service mode
            // it throws, otherwise it returns silently with nothing filled. The exception text
            // refers to printing through Open Office.
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }

            // Each SetTemplate call writes one value into the placeholder with that name. Branches
            // below write string.Empty rather than skipping a call, so placeholders are still
            // written when there is no data.
            WordHelper.SetTemplate(doc, oMissing, "DISTRICT_NAME", inspectorateShortPrintName);
            //Заполнение данных, не связанных с ТС
            WordHelper.SetTemplate(doc, oMissing,
                                    "OWNER", carView.PersonName);
            // The same flag picks the request wording (ASK) and the decision wording (DECISION),
            // with and without a capital letter. CARNAME_WITH_MARK is filled only for
            // registration.
            WordHelper.SetTemplate(doc, oMissing,
                                    "ASK", isRegistration ? "зарегистрировать" : "внести изменения в рег. данные");
            WordHelper.SetTemplate(doc, oMissing,
                                    "DECISION", isRegistration ? "Зарегистрировать" : "Внести изменения в рег. данные");
            WordHelper.SetTemplate(doc, oMissing,
                                    "CARNAME_WITH_MARK", isRegistration ? carView.CarNameAndMark : string.Empty);
            var car = item.Car;
            // Registration reads the discarded PSM from the Car entity, while a data change reads
            // it from carView. Both need a non-empty serie and a number. Example: serie "АБ",
            // number 1234 gives "АБ 001234, <issued>, <date>".
            if (isRegistration && (!string.IsNullOrEmpty(car.DiscardPsmSerie) && car.DiscardPsmNumber.HasValue))
            {
                // The number is padded to six digits with leading zeros, so 1234 becomes "001234".
                // DISCARD_PSM_FULL and DISCARD_PSM receive the same combined string.
                var str = String.Format("{0} {1}, {2}, {3:dd.MM.yyyy г.}", car.DiscardPsmSerie,
                            car.DiscardPsmNumber.Value.ToString().PadLeft(6, '0'), car.DiscardPsmIssued,
                            DateHelper.GetDate(car.DiscardPsmIssueDate));

                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "DISCARD_PSM_FULL", str);
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "DISCARD_PSM_SERIE", car.DiscardPsmSerie);
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "DISCARD_PSM_NUM", car.DiscardPsmNumber.ToString().PadLeft(6, '0'));
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "DISCARD_PSM", str);

            }
            else if (!isRegistration && (!string.IsNullOrEmpty(carView.DiscardPsmSerie) &&
                                         carView.DiscardPsmNumber.HasValue))
            {
                var str = String.Format("{0} {1}, {2}, {3:dd.MM.yyyy г.}", carView.DiscardPsmSerie,
                            carView.DiscardPsmNumber.Value.ToString().PadLeft(6, '0'), carView.DiscardPsmIssued,
                            DateHelper.GetDate(carView.DiscardPsmIssueDate));

                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "DISCARD_PSM_FULL", str);
                WordHelper.SetTemplate(doc,
                                        oMissing, "DISCARD_PSM_SERIE", carView.DiscardPsmSerie);
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "DISCARD_PSM_NUM", carView.DiscardPsmNumber.ToString().PadLeft(6, '0'));
                WordHelper.SetTemplate(doc,
                                        oMissing, "DISCARD_PSM", str);
            }
            else
            {
                // With no usable discarded PSM, all four PSM placeholders are cleared so the
                // template shows no leftover text.
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "DISCARD_PSM_FULL", string.Empty);
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "DISCARD_PSM_SERIE", string.Empty);
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "DISCARD_PSM_NUM", string.Empty);
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "DISCARD_PSM", string.Empty);
            }

            // Ownership documents are printed only for registration. A data change clears both
            // ownership placeholders.
            if (isRegistration)
            {
                if (item.Car.OwnershipDocument.Count > 0)
                {
                    var d = string.Empty;
                    foreach (var ownershipDocument in item.Car.OwnershipDocument)
                    {
                        var cat = ownershipDocument.OwnershipDocumentTypeName;

                        // Each document adds "type №number, issued, date" to d. The " №" part is
                        // left out when Number is blank, giving "type, issued, date". Entries are
                        // joined in collection order.
                        d += string.Format("{0}{1}, {2}, {3:dd.MM.yyyy г.}",
                                    cat,
                                    string.IsNullOrWhiteSpace(ownershipDocument.Number)
                                        ? string.Empty
                                        : " №" + ownershipDocument.Number,
                                    ownershipDocument.Issued,
                                    DateHelper.GetDate(ownershipDocument.IssueDate));
                    }

                    // OWNERSHIP_DOC and OWNERSHIP_DOC1 get identical text, presumably for two
                    // places in the template.
                    WordHelper.SetTemplate(doc,
                                            oMissing,
                                            "OWNERSHIP_DOC", d);

                    WordHelper.SetTemplate(doc,
                                            oMissing,
                                            "OWNERSHIP_DOC1", d);
                }
                else
                {
                    WordHelper.SetTemplate(doc,
                                            oMissing,
                                            "OWNERSHIP_DOC", string.Empty);

                    WordHelper.SetTemplate(doc,
                                            oMissing,
                                            "OWNERSHIP_DOC1", string.Empty);
                }
            }
            else
            {
                WordHelper.SetTemplate(doc,
                                        oMissing, "OWNERSHIP_DOC", string.Empty);

                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "OWNERSHIP_DOC1", string.Empty);
            }

            // If the car has no MainOsago, the null-conditional operator passes null to GetDate.
            // The checks below turn blank dates into empty strings.
            string m = DateHelper.GetDate(item.Car.MainOsago?.StartDate);
            string n = DateHelper.GetDate(item.Car.MainOsago?.EndDate);
            string o = string.Empty;
            string p = string.Empty;
            string s = !string.IsNullOrWhiteSpace(m)
                                        ? m
                                        : string.Empty;
            string t = !string.IsNullOrWhiteSpace(n)
                                    ? n
                                    : string.Empty;
            // A policy without a Serie uses NotStandardNumber, otherwise "Serie Number". If
            // MainOsago is null, o becomes null, and the blank check below clears both OSAGO
            // placeholders. A non-null Serie with a null Number still gives "Serie ", which is not
            // blank.
            o = item.Car.MainOsago?.Serie == null
                                            ? item.Car.MainOsago?.NotStandardNumber
                                            : item.Car.MainOsago?.Serie + " " + item.Car.MainOsago?.Number;

            // The string has the form "number, insurer, с <start> г. по <end> г.". It is built
            // before the blank check, so it is only used when o has text.
            p = string.Format("{0}, {1}, с {2:dd.MM.yyyy} г. по {3:dd.MM.yyyy} г.", o, insuranceCompanyName, s, t);

            if (!string.IsNullOrWhiteSpace(o))
            {
                // OSAGO gets the " ОСАГО: " label in front of the text; OSAGO1 gets the same text
                // without the label.
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "OSAGO", @" ОСАГО: " + p);
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "OSAGO1", p);
            }
            else
            {
                WordHelper.SetTemplate(doc,
                                        oMissing, "OSAGO", string.Empty);
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "OSAGO1", string.Empty);
            }

            // Unlike the PSM block, the discarded SVR always comes from carView, whatever
            // isRegistration is. It needs a non-empty serie and a number.
            if (!string.IsNullOrEmpty(carView.DiscardSvrSerie) && carView.DiscardSvrNumber.HasValue)
            {
                // The number is padded to six digits, for example 57 becomes "000057".
                // DISCARD_SVR_FULL adds the "СВР: " prefix to this text; DISCARD_SVR uses it
                // unprefixed.
                var str = string.Format("{0} {1}, {2}, {3} г.", carView.DiscardSvrSerie,
                            carView.DiscardSvrNumber.Value.ToString().PadLeft(6, '0'), carView.DiscardSvrIssued,
                            DateHelper.GetDate(carView.DiscardSvrIssueDate));
                var str1 = "СВР: " + str;

                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "DISCARD_SVR_FULL", str1);
                WordHelper.SetTemplate(doc,
                                        oMissing, "DISCARD_SVR", str);
            }
            else
            {
                WordHelper.SetTemplate(doc,
                                        oMissing, "DISCARD_SVR_FULL", string.Empty);
                WordHelper.SetTemplate(doc,
                                        oMissing, "DISCARD_SVR", string.Empty);
            }

            // The payment documents string is written unchanged to both payment placeholders.
            WordHelper.SetTemplate(doc,
                                    oMissing, "PAYMENT_DOCUMENTS", paymentDocs);
            WordHelper.SetTemplate(doc,
                                    oMissing, "PAYMENT_DOCUMENTS1", paymentDocs);
            WordHelper.SetTemplate(doc,
                                    oMissing, "MARKFACTORY", carView.OriginFactoryName);
            // A missing issue year prints as an empty string instead of failing on .Value.
            WordHelper.SetTemplate(doc,
                                    oMissing,
                                    "ISSUEYEAR",
                                    carView.IssueYear.HasValue ? carView.IssueYear.Value.ToString() : string.Empty);
            // Without a parent operation the plate comes from carView as a ready string. With one,
            // it is built from the parent's parts.
            if (parentOperation == null)
            {
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "GRZ", !string.IsNullOrWhiteSpace(carView.GrzSerieNumber)
                                                    ? carView.GrzSerieNumber
                                                    : string.Empty);
            }
            else
            {
                // The plate is "number serie code" with the number padded to four digits. Example:
                // number 7, serie "АВ", code 77 gives "0007 АВ 77". A null number leaves a leading
                // space, " АВ 77", and a blank serie clears the field.
                WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "GRZ", !string.IsNullOrWhiteSpace(parentOperation.GrzSerie)
                                                    ? string.Format("{0} {1} {2}",
                                                                    parentOperation.GrzNumber.HasValue
                                                                        ? parentOperation.GrzNumber.ToString().PadLeft(4, '0')
                                                                        : string.Empty,
                                                                    parentOperation.GrzSerie, parentOperation.GrzCode)
                                                    : string.Empty);
            }
            WordHelper.SetTemplate(doc,
                                    oMissing, "COLOR", carView.Color);
            // The aggregate numbers go through CarValidate.CheckAggregateNumber before printing.
            // Only the main axle number is then upper-cased, and the ?. lets a null result through
            // unchanged.
            WordHelper.SetTemplate(doc,
                                    oMissing, "TRANSMISSION", Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(carView.TransmissionNumber));
            WordHelper.SetTemplate(doc,
                                    oMissing, "WORKNUMBER", Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(carView.WorkNumber));
            WordHelper.SetTemplate(doc,
                                    oMissing, "ENGINE_NUMBER", Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(carView.EngineNumber));
            WordHelper.SetTemplate(doc,
                                    oMissing, "MAIN_BRIDGE_NUM", Platform.Core.Data.Domain.Registration.CarValidate.CheckAggregateNumber(carView.MainAxleNumber)?.ToUpper());

            // OperationDate must have a value: .Value throws InvalidOperationException when it is
            // null. The day is printed as two digits, for example "05".
            WordHelper.SetTemplate(doc,
                                              oMissing, "OPERATION_DAY", string.Format("{0:dd}", item.OperationDate.Value));
            // The month is turned into text by DateHelper.GetStringMonth from its number, 1 to 12.
            WordHelper.SetTemplate(doc,
                                              oMissing,
                                              "OPERATION_MONTH",
                                              DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(doc,
                                              oMissing, "OPERATION_YEAR", string.Format("{0:yyyy}", item.OperationDate.Value));

            // The same day, month and year are written again into the placeholder sets with
            // suffixes 1 and 2, so the date appears in three separate places in the template.
            WordHelper.SetTemplate(doc,
                                              oMissing, "OPERATION_DAY1", string.Format("{0:dd}", item.OperationDate.Value));
            WordHelper.SetTemplate(doc,
                                              oMissing,
                                              "OPERATION_MONTH1",
                                              DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(doc,
                                              oMissing,
                                              "OPERATION_YEAR1", string.Format("{0:yyyy}", item.OperationDate.Value));

            WordHelper.SetTemplate(doc,
                                              oMissing, "OPERATION_DAY2", string.Format("{0:dd}", item.OperationDate.Value));
            WordHelper.SetTemplate(doc,
                                              oMissing,
                                              "OPERATION_MONTH2",
                                              DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(doc,
                                              oMissing,
                                              "OPERATION_YEAR2", string.Format("{0:yyyy}", item.OperationDate.Value));

            // The plate parts fall back to a single space rather than an empty string when
            // missing.
            WordHelper.SetTemplate(doc,
                                    oMissing,
                                    "GOSNUM_TYPE",
                                    !string.IsNullOrEmpty(carView.SubtypeType) ? carView.SubtypeType : " ");
            // The nullable ToString returns "" when GrzRegion has no value, which is how the empty
            // check detects a missing region; a present region prints as its number.
            WordHelper.SetTemplate(doc,
                                    oMissing, "GOSNUM_REG",
                                    !string.IsNullOrEmpty(carView.GrzRegion.ToString()) ? carView.GrzRegion.ToString() : " ");
            // Example: GrzNumber 45 prints "0045", while a null GrzNumber gives "" from ToString
            // and so prints " ".
            WordHelper.SetTemplate(doc,
                                    oMissing, "GOSNUM_NUM",
                                    !string.IsNullOrEmpty(carView.GrzNumber.ToString()) ? carView.GrzNumber.ToString().PadLeft(4, '0') : " ");
            WordHelper.SetTemplate(doc,
                                    oMissing, "GOSNUM_SER",
                                    !string.IsNullOrEmpty(carView.GrzSerie) ? carView.GrzSerie : " ");

            WordHelper.SetTemplate(doc,
                                        oMissing, "INSPECTOR", inspectorInitialsName);
            WordHelper.SetTemplate(doc,
                                        oMissing, "SVR_ISSUE_SERIE", carView.SvrSerie);
            // SVR and PSM numbers are padded to six digits, for example 42 becomes "000042". A
            // null number prints empty.
            WordHelper.SetTemplate(doc,
                                        oMissing, "SVR_ISSUE_NUM",
                                        carView.SvrNumber.HasValue
                                            ? carView.SvrNumber.Value.ToString().PadLeft(6, '0')
                                            : string.Empty);
            WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "PSM_ISSUE_SERIE", carView.PsmSerie);
            WordHelper.SetTemplate(doc,
                                        oMissing,
                                        "PSM_ISSUE_NUM",
                                        carView.PsmNumber.HasValue
                                            ? carView.PsmNumber.Value.ToString().PadLeft(6, '0')
                                            : string.Empty);

            //Заполнение данных, связанных с человеком
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(item.Person.GetType()) == typeof(PhysicalPerson))
            {
                // The proxy-aware type check above guarantees that this cast matches, so
                // physicalPerson is the owner entity.
                var physicalPerson = item.Person as PhysicalPerson;
                WordHelper.SetTemplate(doc,
                                        oMissing, "BIRTHDATE",
                                        string.Format("{0:dd.MM.yyyy г.}",
                                                        DateHelper.GetDate(physicalPerson.BirthDate)));
                WordHelper.SetTemplate(doc,
                                        oMissing, "BIRTHPLACE", physicalPerson.Birthplace);
                WordHelper.SetTemplate(doc,
                                        oMissing, "IDENTITY_DOC_TYPE",
                                        physicalPerson.IdentityDocumentType != null
                                            ? physicalPerson.IdentityDocumentType.Name
                                            : string.Empty);
                // The identity document prints as "number, issued by, date", with the separating
                // commas present even when parts are empty.
                WordHelper.SetTemplate(doc,
                                        oMissing, "IDENTITY_DOC",
                                        string.Format("{0}, {1}, {2:dd.MM.yyyy г.}",
                                                        physicalPerson.IdentityDocumentNumber,
                                                        physicalPerson.IdentityDocumentIssued,
                                                        DateHelper.GetDate(physicalPerson.IdentityDocumentIssueDate)));
                WordHelper.SetTemplate(doc,
                                        oMissing, "ADDRESS", physicalPerson.FullAddress);
                WordHelper.SetTemplate(doc,
                                        oMissing, "INN", physicalPerson.Inn);
                WordHelper.SetTemplate(doc,
                                        oMissing, "PHONE",
                                        physicalPerson.PhoneNumber);
                // The representative's name is "surname first middle". If all three are null the
                // result is two spaces, not an empty string.
                var empFio = string.Format("{0} {1} {2}", item.EmpoweredSurname, item.EmpoweredFirstname, item.EmpoweredMiddlename);
                var empDocType = item.EmpoweredIdentityDocumentType != null ? item.EmpoweredIdentityDocumentType.Name : string.Empty;
                // "ВЫДАН" is inserted only when an issue date or an issuer exists. Example: number
                // "1234 567890" with no date and no issuer prints "1234 567890  " with no label
                // and blank slots.
                var empIdent = string.Format("{0} {1} {2:dd.MM.yyyy} {3}",
                                             item.EmpoweredIdentityDocumentNumber,
                                             item.EmpoweredIdentityDocumentIssueDate.HasValue || !string.IsNullOrWhiteSpace(item.EmpoweredIdentityDocumentIssued) ? "ВЫДАН" : string.Empty,
                                             item.EmpoweredIdentityDocumentIssueDate,
                                             item.EmpoweredIdentityDocumentIssued);
                var empAuth = item.EmpoweredAuthorityDocument;
                WordHelper.SetTemplate(doc,
                                        oMissing, "EMPOWERED_FIO", empFio);
                // The representative's birth date placeholder is always cleared; no birth date is
                // read for the representative.
                WordHelper.SetTemplate(doc,
                                        oMissing, "EMPOWERED_BIRTHDATE", string.Empty);
                WordHelper.SetTemplate(doc,
                                        oMissing, "EMPOWERED_ID_TYPE", empDocType);
                WordHelper.SetTemplate(doc,
                                        oMissing, "EMPOWERED_PASPORT", empIdent);
                WordHelper.SetTemplate(doc,
                                        oMissing, "EMP_AUTHORITY", empAuth);
            }
            else
            {
                // The juridical template uses different placeholder names for the same
                // representative data, for example EMPOWERED_NAME instead of EMPOWERED_FIO, and
                // adds OGRN and KPP.
                var juridicalPerson = item.Person as JuridicalPerson;
                WordHelper.SetTemplate(doc,
                                        oMissing, "ADDRESS", juridicalPerson.FullAddress);
                WordHelper.SetTemplate(doc,
                                        oMissing, "OGRN", juridicalPerson.Ogrn);
                WordHelper.SetTemplate(doc,
                                        oMissing, "INN", juridicalPerson.Inn);
                WordHelper.SetTemplate(doc,
                                        oMissing, "KPP", juridicalPerson.Kpp);
                var empName = string.Format("{0} {1} {2}", item.EmpoweredSurname, item.EmpoweredFirstname, item.EmpoweredMiddlename);
                // The issue text puts "ВЫДАН", the date and the issuer together, using the same
                // rule as the physical branch. The document number goes to its own placeholder.
                var empIdentIssueDate = string.Format("{0} {1:dd.MM.yyyy} {2}", item.EmpoweredIdentityDocumentIssueDate.HasValue || !string.IsNullOrWhiteSpace(item.EmpoweredIdentityDocumentIssued) ? "ВЫДАН" : string.Empty,
                                                      item.EmpoweredIdentityDocumentIssueDate, item.EmpoweredIdentityDocumentIssued);

                WordHelper.SetTemplate(doc,
                                        oMissing, "EMPOWERED_NAME", empName);
                WordHelper.SetTemplate(doc,
                                        oMissing, "EMP_IDENTITY_TYPE", item.EmpoweredIdentityDocumentType != null ? item.EmpoweredIdentityDocumentType.Name : string.Empty);
                // The representative's document serie is always cleared; the full number is
                // printed in EMP_IDENTITY_NUMBER instead.
                WordHelper.SetTemplate(doc,
                                        oMissing, "EMP_IDENTITY_SERIE", string.Empty);
                WordHelper.SetTemplate(doc,
                                        oMissing, "EMP_IDENTITY_NUMBER", item.EmpoweredIdentityDocumentNumber);
                WordHelper.SetTemplate(doc,
                                        oMissing, "EMP_IDENT_ISSUE_DATE", empIdentIssueDate);
                WordHelper.SetTemplate(doc,
                                        oMissing, "EMPOWERED_DOCUMENT", item.EmpoweredAuthorityDocument);
            }

            // ReleaseWord receives the same object from OpenWorkbook together with the filled
            // document, ending the work with Word for this statement.
            WordHelper.ReleaseWord(oMissing, doc);
        }

        /// <summary>
        /// Печать снимка с экрана карточки машины в MS Word
        /// </summary>
        /// <param name="image">base64 картинка</param>
        /// <param name="templatesType">тип шаблонов печати</param>
        /// <param name="inspectorFullName">фиолество сотрудника</param>
        public static void PrintCarCardScreen(string image, string templatesType, string inspectorFullName)
        {
            // Screenshots need Microsoft Office interop, so templates type "2" is not supported:
            // service mode throws, and interactive mode returns without printing.
            if (templatesType == "2")
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Снимок с экрана поддерживается только в Microsoft Office.");
                }
                return;
            }

            // Both references start as null so the finally block can pass them to ReleaseWord even
            // when a failure happens before Word or the document is created.
            Microsoft.Office.Interop.Word.Application vWordApplication = null;
            Microsoft.Office.Interop.Word.Document vDocument = null;
            var oMissing = Type.Missing;

            try
            {
                // The image arrives as a PNG data URL or as plain base64. The
                // "data:image/png;base64," prefix is removed before decoding. Invalid base64
                // raises FormatException, which the catch below rewraps.
                var bmp = new Bitmap(Image.FromStream(new MemoryStream(Convert.FromBase64String(image.Replace("data:image/png;base64,", "")))));

                var assemblyName = Environment.CurrentDirectory;
                const string dir = "/imageCardScreen";
                // There is no separator after dir, so the file lands directly in the current
                // directory with a name like "imageCardScreen<guid>.png". The GUID keeps
                // concurrent calls from overwriting each other's files.
                var path = assemblyName + dir + Guid.NewGuid() + ".png";

                // The bitmap is saved to disk because InlineShapes.AddPicture takes a file path,
                // not an in-memory image.
                bmp.Save(path);

                // Creates Word through its typed constructor (there is no COM class registry under
                // Mono). The catch below wraps a failure here into the generic card printing error.
                vWordApplication = new Microsoft.Office.Interop.Word.Application();

                // The document is created with every optional argument set to Type.Missing, so
                // Word uses its defaults.
                vDocument = vWordApplication.Documents.Add(ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                vDocument.Paragraphs.Add(ref oMissing);
                // Paragraphs are addressed by 1-based index in the order they were added: title
                // with today's date, picture, signature line, then captions under the signature
                // line.
                vWordApplication.ActiveDocument.Paragraphs[1].Range.Text = string.Format("Карточка машины за {0:dd.MM.yyyy}", DateTime.Today);
                vWordApplication.ActiveDocument.Paragraphs[1].Range.Font.Size = 12;
                vWordApplication.ActiveDocument.Paragraphs[1].Range.Font.Name = "Times New Roman";
                vWordApplication.ActiveDocument.Paragraphs[1].Format.SpaceAfter = 1;

                vDocument.Paragraphs.Add(ref oMissing);
                vWordApplication.ActiveDocument.Paragraphs[2].Range.InlineShapes.AddPicture(path, ref oMissing, ref oMissing, ref oMissing);

                // The temporary PNG is deleted once the picture is embedded in the document.
                File.Delete(path);

                vDocument.Paragraphs.Add(ref oMissing);
                // The underscores leave blanks for position and signature; the inspector's full
                // name follows them.
                vWordApplication.ActiveDocument.Paragraphs[3].Range.Text = string.Format("__________________   ___________________  {0}", inspectorFullName);
                vWordApplication.ActiveDocument.Paragraphs[3].Range.Font.Size = 12;
                vWordApplication.ActiveDocument.Paragraphs[3].Range.Font.Name = "Times New Roman";
                vWordApplication.ActiveDocument.Paragraphs[3].Format.SpaceAfter = 1;
                
                vDocument.Paragraphs.Add(ref oMissing);
                // The caption spacing is set by hand so the labels position, signature and name
                // fall under the blanks of the previous line.
                vWordApplication.ActiveDocument.Paragraphs[4].Range.Text = string.Format("         (должность)                      (роспись)               (расшифровка)                     ");
                vWordApplication.ActiveDocument.Paragraphs[4].Range.Font.Size = 12;
                vWordApplication.ActiveDocument.Paragraphs[4].Range.Font.Name = "Times New Roman";
                vWordApplication.ActiveDocument.Paragraphs[4].Format.SpaceAfter = 1;
                
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception with the card printing message in
                // front of the original message.
                throw new Exception("Ошибка при печати карточки машины. " + ex.Message);
            }

            finally
            {
                // This runs on success and on failure, so Word is released in both cases; on an
                // early failure it receives null references.
                WordHelper.ReleaseWord(vWordApplication, vDocument);
            }
        }
    }
}
