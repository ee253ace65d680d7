/*
 * Fills Word templates for vehicle inspection paperwork: the new inspection coupon, the statement
 * for a duplicate diagnostic card, the statement requesting an inspection, and the conclusion on
 * the technical state of one or more vehicles. Each public method follows the same path. It opens
 * the Word application through WordHelper.OpenWorkbook, loads the template chosen by a
 * PrintTypeConsts key with GetDoc, and writes values into named markers with SetTemplate. The
 * conclusion also fills table cells with SetCell. In the finally block, WordHelper.ReleaseWord
 * runs only when both the application and the document objects are non-null. Errors are rethrown
 * with a wrapped message when WordHelper.IsService is set, and are otherwise shown to the user
 * through MdiManager and swallowed. FillDeclarant collects applicant data for the conclusion,
 * while the two statement methods repeat the same logic inline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Печать нового талона ТО
        /// </summary>
        /// <param name="item"></param>
        /// <param name="carView"></param>
        /// <param name="moveYears"></param>
        /// <param name="templatesType"></param>
        public static void PrintCheckupNew(CheckupRegisteredCarOperation item, CarView carView, int moveYears, string templatesType, bool isPrintInspectorCheckupDo, string inspectorateLongPrintName, string inspectorInitialsName)
        {
            // Both objects start as null so that the finally block can tell whether Word and the
            // template were actually obtained before something failed.
            object o1Wordapp = null;
            object o1CheckupWordDoc = null;
            try
            {
                o1Wordapp = WordHelper.OpenWorkbook();
                o1CheckupWordDoc = WordHelper.GetDoc(PrintTypeConsts.PrintTONew, ref o1Wordapp, null, true);

                // With templatesType "2" a missing template ends the method, and finally skips the
                // release because the document is null. In service mode the exception raised here
                // is caught by the catch below, which wraps it again, so the caller sees the
                // coupon error text followed by this template message.
                if (templatesType == "2" && o1CheckupWordDoc == null)
                {
                    if (WordHelper.IsService)
                    {
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                    }
                    return;
                }
                // The next-inspection year, which is given moveYears, and the month marker are
                // filled first, before the vehicle fields.
                SetMarkerNextCheckupYear(o1CheckupWordDoc, o1Wordapp, item, moveYears);
                SetMarkerCheckupMonth(o1CheckupWordDoc, o1Wordapp, item);
                // Text fields use the SetTemplate overload with extra arguments (25 or 30, -1f,
                // true), while the single-space and fixed-word fallbacks use the plain overload.
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "CarName", carView.CarName, 25, -1f, true);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "Mark", carView.Mark, 25, -1f, true);
                // A missing issue year is written as a single space, the same placeholder this
                // method uses for every absent value.
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
                // The VIN is preferred. The work number is used only when the VIN fails
                // StringParser.IsAggregateNumber, and when neither passes the marker gets a single
                // space.
                if (StringParser.IsAggregateNumber(carView.VINText))
                {
                    WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "WorkNumberVIN", carView.VINText, 30, -1f, true);
                }
                else if (StringParser.IsAggregateNumber(carView.WorkNumberText))
                {
                    WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "WorkNumberVIN", carView.WorkNumberText, 30, -1f, true);
                }
                else
                {
                    WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "WorkNumberVIN", " ");
                }
                // This is an exact string comparison: only the literal "Номер отсутствует" prints
                // "НЕТ", and any other value, including null, goes through the first branch.
                if (carView.EngineNumberText != "Номер отсутствует")
                {
                    WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "EngineNumber", carView.EngineNumberText, 30, -1f, true);
                }
                else
                {
                    WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "EngineNumber", "НЕТ");
                }
                // The long inspectorate name is split by ReportHelper with the limit 15 into a
                // first part and the rest, which fill the Inspectorate1 and Inspectorate2 markers.
                string inspectorateWord1 = ReportHelper.GetFirstTillWhitespace(inspectorateLongPrintName, 15);
                // A blank or null part is replaced by a single space before it is written.
                if (String.IsNullOrWhiteSpace(inspectorateWord1))
                {
                    inspectorateWord1 = " ";
                }
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "Inspectorate1", inspectorateWord1);
                string inspectorateWord2 = ReportHelper.GetRestFromWhitespace(inspectorateLongPrintName, 15, 0);
                if (String.IsNullOrWhiteSpace(inspectorateWord2))
                {
                    inspectorateWord2 = " ";
                }
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "Inspectorate2", inspectorateWord2);
                // When isPrintInspectorCheckupDo is set, the inspector recorded on the operation
                // is printed; otherwise the initials passed in by the caller are used.
                string inspector = isPrintInspectorCheckupDo ? item.Inspector.InitialsName : inspectorInitialsName;
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "Inspector", inspector, 18, -1f, true);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "Day", String.Format("{0:dd}", item.OperationDate));
                // The month is printed as a word from its number, and .Value requires
                // OperationDate to be set. The day and year lines above and below format the
                // nullable value directly, giving two digits each, for example 2024 gives "24".
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "Month", UI.Common.Helpers.StringMonth.GetStringMonth(item.OperationDate.Value.Month));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "Year", String.Format("{0:yy}", item.OperationDate));
                // The plate number is zero-padded to four digits, so 123 prints as "0123".
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "num", String.Format("{0:0000}", carView.GrzNumber));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "serie", carView.GrzSerie != null ? carView.GrzSerie.ToString() : " ");
                // The region is left-padded to two characters, so 7 prints as "07" and 177 stays
                // "177". A missing region becomes a single space.
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "reg", carView.GrzRegion.HasValue ?
                    carView.GrzRegion.ToString().PadLeft(2, '0') : " ");
            }
            catch (Exception exception)
            {
                // In service mode there is no user interface, so the error is rethrown with a
                // prefixed message. Interactively the message is shown and the method returns
                // normally.
                if (WordHelper.IsService)
                {
                    throw new Exception("Ошибка при заполнении талона ТО. \n" + exception.Message);
                }
                MdiManager.ShowMessage("Ошибка при заполнении талона ТО.", exception);
            }
            finally
            {
                // Release happens only when both objects exist, so it is skipped after an early
                // return or a failure in GetDoc.
                if (o1Wordapp != null && o1CheckupWordDoc != null)
                {
                    WordHelper.ReleaseWord(o1Wordapp, o1CheckupWordDoc);
                }
            }
        }

        /// <summary>
        /// Печать заявления на выдачу дубликата диагностической карты
        /// </summary>
        /// <param name="carView"></param>
        /// <param name="personView"></param>
        /// <param name="InspectorateIssuedSVR"></param>
        /// <param name="statementInspectorInitialName"></param>
        /// <param name="inspectoratePrintName"></param>
        /// <param name="templatesType"></param>
        public static void PrintStatementDuplicateCheckupCertificate(CarView carView, PersonView personView, string InspectorateIssuedSVR, string statementInspectorInitialName, string inspectoratePrintName, string templatesType)
        {
            object o1Wordapp = null;
            object o1CheckupWordDoc = null;
            try
            {
                o1Wordapp = WordHelper.OpenWorkbook();
                o1CheckupWordDoc = WordHelper.GetDoc(PrintTypeConsts.PrintStatementDuplicateCheckupCertificate, ref o1Wordapp, null, true);

                // Unlike the coupon, a missing template here ends the method silently even in
                // service mode.
                if (templatesType == "2" && o1CheckupWordDoc == null)
                {
                    return;
                }

                string FIO = string.Empty, BirthDate = string.Empty, BirthPlace = string.Empty, LivePlace = string.Empty, InitialName = string.Empty;
                //получим данные о владельце из машины
                if (personView.IsPhysical)
                {
                    // For a private person the printed full name comes from the car's owner name,
                    // while the initials below come from personView.Name, so the two can differ if
                    // the records differ.
                    FIO = carView.PersonName;
                    // BirthDate.Value requires a birth date. Without one the exception is handled
                    // by the catch block below.
                    BirthDate = personView.BirthDate.Value.ToShortDateString();
                    BirthPlace = personView.BirthPlace;
                    LivePlace = personView.Address;
                    string[] arr = personView.Name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // The name is split on spaces, empty parts skipped, and needs at least two words. "Ivanov
                    // Ivan Petrovich" gives "Ivanov I.P.", and "Ivanov Ivan" gives "Ivanov I.".
                    InitialName = arr[0] + " " + arr[1][0] + "." + (arr.Length > 2 ? arr[2][0] + "." : string.Empty);
                }
                else
                {
                    // For a legal entity the applicant is the empowered representative. The birth
                    // date, birth place and residence stay empty strings.
                    FIO = !string.IsNullOrWhiteSpace(personView.EmpoweredFullName) ? personView.EmpoweredFullName : string.Empty;
                    if (!string.IsNullOrWhiteSpace(FIO))
                    {
                        string[] words = FIO.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // The format always writes two dots. For example "Petrov Ivan" gives
                        // "Petrov I. ." and a single word "Petrov" gives "Petrov  . .". A blank
                        // name leaves InitialName empty.
                        InitialName = String.Format("{0} {1}.{2}.", words[0], words.Length > 1 ? words[1][0] : ' ', words.Length > 2 ? words[2][0] : ' ');
                    }
                }

                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "FIO", FIO);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "BirthDate", BirthDate);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "BirthPlace", BirthPlace);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "ResidencePlace", LivePlace);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "Inspectorate", inspectoratePrintName);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "GRZ", carView.GrzSerieNumber);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "CarName", carView.CarName);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "ReleaseYear", carView.IssueYear.ToString());
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "SVRSerie", carView.SvrSerie);
                // The registration certificate number is zero-padded to six digits, so 1234 prints
                // as "001234".
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "SVRNumber", carView.SvrNumber.ToString().PadLeft(6, '0'));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "DateIssueSvr", carView.SvrIssueDate.Value.ToShortDateString());
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "IssuingAuthority", InspectorateIssuedSVR);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "OwnerName", carView.PersonName);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "PhoneNumber", personView.PhoneNumber);
                // The statement, receipt and decision dates are all taken from the car's
                // CheckupDate, which must have a value.
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "DayStatement", carView.CheckupDate.Value.Day.ToString());
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "MonthStatement", DateHelper.GetStringMonth(carView.CheckupDate));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "YearStatement", String.Format("{0:yy}", carView.CheckupDate));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "InitialName", InitialName);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "DayReceipt", carView.CheckupDate.Value.Day.ToString());
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "MonthReceipt", DateHelper.GetStringMonth(carView.CheckupDate));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "YearReceipt", String.Format("{0:yy}", carView.CheckupDate));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "DayDecision", carView.CheckupDate.Value.Day.ToString());
                // The decision month is printed as two digits, for example "03", while the
                // statement and receipt months are printed as words.
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "MonthDecision", String.Format("{0:MM}", carView.CheckupDate));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "YearDecision", String.Format("{0:yy}", carView.CheckupDate));
                // CheckupSerieNumber is split on single spaces. Part 0 is the series and part 1 is
                // the number padded to six digits, so "AB 1234" gives "AB" and "001234". At least
                // one space is needed.
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "DuplCheckupSerie", carView.CheckupSerieNumber.Split(' ')[0]);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "DuplCheckupNumber", carView.CheckupSerieNumber.Split(' ')[1].PadLeft(6, '0'));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "FIOInspector", statementInspectorInitialName);
                // The "Get" fields record handover to the applicant and are dated today. FIOGet
                // reuses the applicant's initials.
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "DayGet", DateTime.Today.Day.ToString());
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "MonthGet", DateHelper.GetStringMonth(DateTime.Today));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "YearGet", String.Format("{0:yy}", DateTime.Today));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "FIOGet", InitialName);

            }
            catch (Exception exception)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Ошибка при заполнении талона ТО. \n" + exception.Message);
                }
                MdiManager.ShowMessage("Ошибка при заполнении талона ТО.", exception);
            }
            finally
            {
                if (o1Wordapp != null && o1CheckupWordDoc != null)
                {
                    WordHelper.ReleaseWord(o1Wordapp, o1CheckupWordDoc);
                }
            }
        }

        /// <summary>
        /// Печать заявления на проведение ТО
        /// </summary>
        /// <param name="carView"></param>
        /// <param name="listCarView"></param>
        /// <param name="personView"></param>
        /// <param name="statementInspectorInitialName"></param>
        /// <param name="inspectorateName"></param>
        /// <param name="templatesType"></param>
        public static void PrintStatementExecuteCheckup(CarView carView, List<CarView> listCarView, PersonView personView, string statementInspectorInitialName, string inspectorateName, string templatesType)
        {
            object o1Wordapp = null;
            object o1CheckupWordDoc = null;
            try
            {
                #region Получаем данные о владельце из машины
                // Owner data is gathered before Word is opened, so a failure here leaves both
                // objects null and finally releases nothing.
                string FIO = string.Empty
                    , BirthDate = string.Empty
                    , BirthPlace = string.Empty
                    , LivePlace = string.Empty
                    , InitialName = string.Empty;
                if (personView.IsPhysical)
                {
                    // carView may be null when a list of cars is given, and the owner name is then
                    // taken from the first car in the list.
                    FIO = carView != null ? carView.PersonName : listCarView[0].PersonName;
                    BirthDate = personView.BirthDate.Value.ToShortDateString();
                    BirthPlace = personView.BirthPlace;
                    LivePlace = personView.Address;
                    string[] arr = personView.Name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    InitialName = arr[0] + " " + arr[1][0] + "." + (arr.Length > 2 ? arr[2][0] + "." : string.Empty);
                }
                else
                {
                    FIO = !string.IsNullOrWhiteSpace(personView.EmpoweredFullName) ? personView.EmpoweredFullName : string.Empty;
                    if (!string.IsNullOrWhiteSpace(FIO))
                    {
                        string[] words = FIO.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        InitialName = String.Format("{0} {1}.{2}.", words[0], words.Length > 1 ? words[1][0] : ' ', words.Length > 2 ? words[2][0] : ' ');
                    }
                }
                #endregion
                o1Wordapp = WordHelper.OpenWorkbook();
                o1CheckupWordDoc = WordHelper.GetDoc(PrintTypeConsts.PrintStatementExecuteCheckup, ref o1Wordapp, null, true);

                if (templatesType == "2" && o1CheckupWordDoc == null)
                {
                    return;
                }

                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "FIO", FIO);
                string GRZnum = string.Empty;
                // With a list, each car contributes IssuedGrz if it is non-empty, otherwise
                // GrzSerieNumber, otherwise an empty string. Every entry is followed by ", ", so
                // two cars give "A123BC, K456MM, ".
                if (listCarView != null)
                {
                    foreach (var car in listCarView)
                    {
                        string GRZnum1 = "";
                        if (!string.IsNullOrEmpty(car.GrzSerieNumber))
                        {
                            GRZnum1 = car.GrzSerieNumber;
                        }
                        if (!String.IsNullOrEmpty(car.IssuedGrz))
                        {
                            GRZnum1 = car.IssuedGrz;
                        }
                        GRZnum += GRZnum1 + ", ";
                    }
                }
                else
                {
                    GRZnum = carView.GrzSerieNumber;
                }
                // The substitution comes after the plate loop, so later code can rely on carView
                // being non-null.
                if (carView == null)
                {
                    carView = listCarView[0];
                }
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "Inspectorate", inspectorateName);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "BirthDate", BirthDate);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "BirthPlace", BirthPlace);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "ResidencePlace", LivePlace);
                // The count is the list size when a list is given, otherwise "1" for the single
                // car.
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "CountCar", listCarView != null ? listCarView.Count.ToString() : "1");
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "GRZ", GRZnum);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "PhoneNumber", personView.PhoneNumber);
                // The statement and receipt dates here are today's date, not the car's inspection
                // date.
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "DayStatement", DateTime.Today.Day.ToString());
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "MonthStatement", DateHelper.GetStringMonth(DateTime.Today));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "YearStatement", String.Format("{0:yy}", DateTime.Today));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "InitialName", InitialName);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "DayReceipt", DateTime.Today.Day.ToString());
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "MonthReceipt", DateHelper.GetStringMonth(DateTime.Today));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "YearReceipt", String.Format("{0:yy}", DateTime.Today));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "FIOInspector", statementInspectorInitialName);
            }
            catch (Exception exception)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Ошибка при заполнении талона ТО. \n" + exception.Message);
                }
                MdiManager.ShowMessage("Ошибка при заполнении талона ТО.", exception);
            }
            finally
            {
                if (o1Wordapp != null && o1CheckupWordDoc != null)
                {
                    WordHelper.ReleaseWord(o1Wordapp, o1CheckupWordDoc);
                }
            }
        }

        /// <summary>
        /// Метод заполняет информацию о заявителе
        /// </summary>
        /// <param name="personView"></param>
        /// <param name="listCarView"></param>
        /// <returns></returns>
        private static Declarant FillDeclarant(PersonView personView, CarView carView, List<CarView> listCarView = null)
        {
            // This holds the same applicant rules as the two statement methods. The full name and
            // initials are built the same way, and the birth and residence fields are set only for
            // a private person.
            var declarant = new Declarant();
            if (personView.IsPhysical)
            {
                // The null-conditional operators guard only a null list or a null first element,
                // which then give an empty name. An empty list is still indexed at position 0.
                declarant.FullName = carView == null ? (listCarView?[0]?.PersonName ?? string.Empty) : carView.PersonName;
                declarant.BirthDate = personView.BirthDate.Value.ToShortDateString();
                declarant.BirthPlace = personView.BirthPlace;
                declarant.ResidencePlace = personView.Address;
                var arr = personView.Name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Same initials rule as for the duplicate statement: at least two words, with a
                // third initial added only when present.
                declarant.InitialName = arr[0] + " " + arr[1][0] + "." + (arr.Length > 2 ? arr[2][0] + "." : string.Empty);
            }
            else
            {
                // For a legal entity only FullName and InitialName are set. The other fields stay
                // as the new Declarant leaves them.
                declarant.FullName = !string.IsNullOrWhiteSpace(personView.EmpoweredFullName) ? personView.EmpoweredFullName : string.Empty;
                if (!string.IsNullOrWhiteSpace(declarant.FullName))
                {
                    var words = declarant.FullName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // A single-word name prints blank initials with their dots, for example
                    // "Petrov  . .".
                    declarant.InitialName = String.Format("{0} {1}.{2}.", words[0], words.Length > 1 ? words[1][0] : ' ', words.Length > 2 ? words[2][0] : ' ');
                }
            }

            return declarant;
        }

        /// <summary>
        /// Печать заключения о техническом состоянии ТС(Прицепов) или ТС(Прицепа)
        /// </summary>
        public static void PrintConclusionCheckup(CarView carView, List<CarView> listCarView, PersonView personView, List<OperationSpecialDocument> listSpecialDocument, string statementInspectorInitialName, string inspectoarteLongName, string templatesType)
        {
            object o1Wordapp = null;
            object o1CheckupWordDoc = null;
            try
            {
                #region Получаем данные о владельце из машины

                // Here Word is opened before the applicant data is built, so a failure in
                // FillDeclarant leads to the release in finally.
                o1Wordapp = WordHelper.OpenWorkbook();
                o1CheckupWordDoc = WordHelper.GetDoc(PrintTypeConsts.PrintConclusionCheckup, ref o1Wordapp, null, true);

                if (templatesType == "2" && o1CheckupWordDoc == null)
                {
                    return;
                }
                // FillDeclarant receives the original carView before the null substitution below,
                // and falls back to the list itself.
                Declarant declarant = FillDeclarant(personView, carView, listCarView);
                #endregion

                if (carView == null)
                {
                    carView = listCarView[0];
                }

                // The inspectorate name is printed in upper case, and a null name stays null.
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "Inspectorate", inspectoarteLongName?.ToUpper());
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "OwnerName", carView.PersonName);
                // The representative line is filled only for a legal entity. A private person gets
                // an empty string.
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "Representative", !personView.IsPhysical ? declarant.FullName : String.Empty);
                // The inspection date is the first car with a CheckupDate in the list, or the
                // single car, then carView's own date, then the current time. For example, a first
                // car without a date and a second dated 12.03 give 12.03.
                DateTime checkupDate = (listCarView ?? new List<CarView> { carView })?.FirstOrDefault(x => x.CheckupDate.HasValue)?.CheckupDate ?? carView?.CheckupDate ?? DateTime.Now;
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "DayCheckup", checkupDate.Day.ToString());
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "MonthCheckup", DateHelper.GetStringMonth(checkupDate));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "YearCheckup", String.Format("{0:yy}", checkupDate));
                // The decision is dated today regardless of the inspection date.
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "DayDecision", DateTime.Today.Day.ToString());
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "MonthDecision", DateHelper.GetStringMonth(DateTime.Today));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "YearDecision", String.Format("{0:yy}", DateTime.Today));
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "FIOInspector", statementInspectorInitialName);
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "CountCar", listCarView != null ? listCarView.Count.ToString() : "1");
                WordHelper.SetTemplate(o1CheckupWordDoc, o1Wordapp, "Declarant", declarant.InitialName);

                // A single car is wrapped in a one-element list so the table loop below handles
                // both cases the same way.
                if (listCarView == null)
                {
                    listCarView = new List<CarView>();
                    listCarView.Add(carView);
                }

                // i counts cars and selects table 1 row 2 + i, so the first car goes to row 2.
                // Column 4 is left as the template has it.
                int i = 0;
                foreach (var car in listCarView)
                {
                    // The template holds one car row, and a new row is added before every car
                    // after the first.
                    if (i != 0)
                    {
                        WordHelper.AddRowTable(o1CheckupWordDoc, 1);
                    }
                    WordHelper.SetCell(o1CheckupWordDoc, 1, 2 + i, 1, (i + 1).ToString());
                    WordHelper.SetCell(o1CheckupWordDoc, 1, 2 + i, 2, car.CarNameAndMark != null ? car.CarNameAndMark.ToString() : String.Empty);
                    WordHelper.SetCell(o1CheckupWordDoc, 1, 2 + i, 3, car.GrzSerieNumber);
                    WordHelper.SetCell(o1CheckupWordDoc, 1, 2 + i, 5, car.CheckupResult);
                    string stringSpecialDocument = string.Empty;
                    // Documents without an operation are skipped. Those from an inspection
                    // operation with a CarOperation are matched by Car_Id, and all other documents
                    // are listed for every car.
                    foreach (var specialDocument in listSpecialDocument.Where(x => x.Operation != null && ((x.Operation is CheckupRegisteredCarOperation && (x.Operation as CheckupRegisteredCarOperation).CarOperation != null)
                        ? ((x.Operation as CheckupRegisteredCarOperation).CarOperation.Car_Id == car.Car_Id) : true)))
                    {
                        // Each document becomes one line, made of the subtype name (or the
                        // internal subtype name when the subtype is missing), a space and the
                        // serie number. If both names are null, the line starts with the space.
                        stringSpecialDocument += (specialDocument.SpecialDocument.SpecialDocumentBlock.Subtype?.Name ??
                            specialDocument.SpecialDocument.SpecialDocumentBlock.InternalSubtype?.Name) + " " + specialDocument.SpecialDocument.SerieNumber + Environment.NewLine;
                    }
                    // All matched documents go into column 6 as one multi-line cell, and an empty
                    // string when nothing matched.
                    WordHelper.SetCell(o1CheckupWordDoc, 1, 2 + i, 6, stringSpecialDocument);
                    i++;
                }
            }
            catch (Exception exception)
            {
                // Same error handling as the other methods: rethrow wrapped in service mode,
                // otherwise show the message and continue.
                if (WordHelper.IsService)
                {
                    throw new Exception("Ошибка при заполнении талона ТО. \n" + exception.Message);
                }
                MdiManager.ShowMessage("Ошибка при заполнении талона ТО.", exception);
            }
            finally
            {
                // Release runs only when both the application and the template were obtained, as
                // in the other methods.
                if (o1Wordapp != null && o1CheckupWordDoc != null)
                {
                    WordHelper.ReleaseWord(o1Wordapp, o1CheckupWordDoc);
                }
            }
        }
    }
}
