/*
 * Fills Word or Open Office templates for two registration certificates and for a vehicle
 * reconciliation act. Each method gets a word module from WordHelper.OpenWorkbook, loads a
 * template by print type with GetDoc, replaces named placeholders through SetTemplate and fills
 * table cells by table, row and column through SetCell. It then passes the module and document to
 * ReleaseWord. The certificate methods choose the template by the owner's kind, fill the owner
 * fields, and then either remove the vehicle table or write one row per vehicle. Certificate
 * errors are rethrown wrapped in ApplicationException, while the act methods let exceptions pass
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;
using Inspector = IS.DaldeNia.Platform.Core.Data.Inspector;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        #region 77 Справка о совершенных действиях Word
        ///<summary>
        /// Печать справки о совершенных регистрационных действий
        ///</summary>
        public static void Print77CertificateRegAction(string templatesType, PersonView personView
            , List<CarView> carList, Inspector inspector, string bossPost, string bossName)
        {
            // Everything sits inside the try, so any failure, including a template that cannot be
            // loaded, surfaces as the ApplicationException below with the original exception as
            // its inner exception.
            try
            {
                object wordModule = WordHelper.OpenWorkbook();
                // A physical person whose PhysicalPersonType_Id equals PrivatePerson gets the
                // physical template, any other physical person gets the IP template, and a
                // non-physical owner gets the juridical one. The same three-way split decides
                // which placeholders are filled below, so each template must contain those names.
                object doc =
                    personView.IsPhysical
                        ?
                            (personView.PhysicalPersonType_Id == PhysicalPersonTypeConsts.PrivatePerson
                                ? WordHelper.GetDoc(PrintTypeConsts.Print77CertificateRegActionPhysical, ref wordModule)
                                : WordHelper.GetDoc(PrintTypeConsts.Print77CertificateRegActionIP, ref wordModule))
                        : WordHelper.GetDoc(PrintTypeConsts.Print77CertificateRegActionJuridical, ref wordModule);

                // A null doc counts as a missing template only when templatesType is "2". In
                // service mode this throws, and the catch below wraps it. Otherwise the method
                // returns without filling anything and without calling ReleaseWord.
                if (templatesType == "2" && doc == null)
                {
                    if (WordHelper.IsService)
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                        
                    return;
                }
                
                // DATE is today's date in day.month.year form, with the day and month padded to
                // two digits.
                WordHelper.SetTemplate(doc, wordModule, "DATE", string.Format("{0:dd.MM.yyyy}", DateTime.Today));

                if (personView.IsPhysical)
                {
                    if (personView.PhysicalPersonType_Id == PhysicalPersonTypeConsts.PrivatePerson)
                    {
                        WordHelper.SetTemplate(doc, wordModule, "NAME",         personView.Name);
                        WordHelper.SetTemplate(doc, wordModule, "BIRTHDAY",     string.Format("{0:dd.MM.yyyy}", personView.BirthDate));
                        // The document and its issued code are joined by a space and then trimmed,
                        // so a missing part leaves no stray space at either end.
                        WordHelper.SetTemplate(doc, wordModule, "IDENT_DOC",    (personView.IdentityDocument + " " + personView.IdentityDocumentIssuedCode).Trim());
                        // Every owner branch passes the address through ReportHelper.RemoveCommas
                        // before putting it into the template.
                        WordHelper.SetTemplate(doc, wordModule, "ADDRESS",      ReportHelper.RemoveCommas(personView.Address));
                    }
                    else
                    {
                        // Physical persons who are not private persons get INN, and the OGRNIP
                        // placeholder takes its value from the same Ogrn property that juridical
                        // owners use.
                        WordHelper.SetTemplate(doc, wordModule, "NAME", personView.Name);
                        WordHelper.SetTemplate(doc, wordModule, "INN", personView.Inn);
                        WordHelper.SetTemplate(doc, wordModule, "OGRNIP", personView.Ogrn);
                        WordHelper.SetTemplate(doc, wordModule, "ADDRESS", ReportHelper.RemoveCommas(personView.Address));
                    }
                }
                else
                {
                    WordHelper.SetTemplate(doc, wordModule, "NAME",       personView.Name);
                    WordHelper.SetTemplate(doc, wordModule, "INN",        personView.Inn);
                    WordHelper.SetTemplate(doc, wordModule, "OGRN",       personView.Ogrn);
                    WordHelper.SetTemplate(doc, wordModule, "ADDRESS",    ReportHelper.RemoveCommas(personView.Address));
                }

                // The boss post and name come straight from the caller, and only Post and
                // InitialsName are read from inspector. A null inspector throws here and is
                // wrapped by the catch.
                WordHelper.SetTemplate(doc, wordModule, "MAIN_INSP_POST", bossPost);
                WordHelper.SetTemplate(doc, wordModule, "MAIN_INSP_FIO", bossName);
                WordHelper.SetTemplate(doc, wordModule, "INSPECTOR_POST", inspector.Post);
                WordHelper.SetTemplate(doc, wordModule, "INSPECTOR", inspector.InitialsName);

                //Если транспортов не найдено, то удаляем таблицу
                if (carList.Count == 0)
                {
                    // With no vehicles, CHECK_RESULT states that nothing was registered and table
                    // 2 is removed, so no empty grid is printed.
                    WordHelper.SetTemplate(doc, wordModule, "CHECK_RESULT", "в инспекции самоходная техника и прицепы к ней не регистрировались.");
                    WordHelper.RemoveTable(doc, 2);
                }
                else
                {
                    // The count goes into the sentence, so three vehicles give "в инспекции
                    // регистрировалось 3 ед. техники.".
                    WordHelper.SetTemplate(doc, wordModule, "CHECK_RESULT", string.Format("в инспекции регистрировалось {0} ед. техники.", carList.Count));


                    // Data rows start at row 3 of table 2. The loop writes the first vehicle into
                    // a row the template must already have and adds a row only from the second
                    // vehicle on. For example, three vehicles make two AddRowTable calls and fill
                    // rows 3, 4 and 5.
                    int startRow = 3;
                    for (int i = 0; i < carList.Count; ++i)
                    {
                        CarView carView = carList[i];

                        if(i > 0)
                            WordHelper.AddRowTable(doc, 2);

                        // Column 1 holds a 1-based running number. Every SetCell call in this
                        // method passes -1 as its last argument.
                        WordHelper.SetCell(doc, 2, startRow + i, 1, (i + 1).ToString(), -1);
                        WordHelper.SetCell(doc, 2, startRow + i, 2, carView.CarName, -1);
                        WordHelper.SetCell(doc, 2, startRow + i, 3, carView.Mark, -1);
                        // A null IssueYear leaves the cell empty instead of printing anything.
                        WordHelper.SetCell(doc, 2, startRow + i, 4, carView.IssueYear == null ? string.Empty : carView.IssueYear.ToString(), -1);
                        WordHelper.SetCell(doc, 2, startRow + i, 5, carView.WorkNumberText, -1);
                        WordHelper.SetCell(doc, 2, startRow + i, 6, carView.EngineNumberText, -1);
                        WordHelper.SetCell(doc, 2, startRow + i, 7, string.Format("{0:dd.MM.yyyy}", carView.RegistrationDate), -1);

                        // The region is padded to two digits, so 7 prints as "07".
                        WordHelper.SetCell(doc, 2, startRow + i, 8, carView.GrzRegion == null ? string.Empty : string.Format("{0:00}", carView.GrzRegion), -1);
                        WordHelper.SetCell(doc, 2, startRow + i, 9, carView.GrzSerie, -1);
                        WordHelper.SetCell(doc, 2, startRow + i, 10, carView.GrzRegion == null ? string.Empty : string.Format("{0:0000}", carView.GrzNumber), -1);
                        WordHelper.SetCell(doc, 2, startRow + i, 11, carView.SvrSerie, -1);
                        // The certificate number is padded to six digits, so 4521 prints as
                        // "004521". A null number leaves the cell empty, and row 14 formats the
                        // same way.
                        WordHelper.SetCell(doc, 2, startRow + i, 12, carView.SvrNumber == null ? string.Empty : string.Format("{0:000000}", carView.SvrNumber), -1);
                        WordHelper.SetCell(doc, 2, startRow + i, 13, carView.CurrentPsmSerie, -1);
                        WordHelper.SetCell(doc, 2, startRow + i, 14, carView.CurrentPsmNumber == null ? string.Empty : string.Format("{0:000000}", carView.CurrentPsmNumber), -1);
                        // The last column shows the deregistration date only when IsArchive is
                        // true. In any other case it reads "Не снята".
                        WordHelper.SetCell(doc, 2, startRow + i, 15, carView.IsArchive == true ? string.Format("{0:dd.MM.yyyy}", carView.DeregistrationDate) : "Не снята", -1);

                    }
                }

                // ReleaseWord is reached only when every step above succeeds, because an exception
                // skips straight to the catch.
                WordHelper.ReleaseWord(wordModule, doc);
            }
            catch (Exception ex)
            {
                // The fixed message names the certificate, and the inner exception carries the
                // actual cause.
                throw new ApplicationException("Ошибка при печати Справки о совершенных рег. действиях.", ex);
                 
            }
        }
        #endregion


        #region 50 Справка о совершенных действиях Word
        ///<summary>
        /// Печать справки о совершенных регистрационных действий
        ///</summary>
        public static void Print50CertificateRegAction(string templatesType, PersonView personView
            , List<CarView> carList, Inspector inspector)
        {
            try
            {
                object wordModule = WordHelper.OpenWorkbook();
                // This certificate has only two templates, chosen by IsPhysical alone. Every
                // physical person, whether a private person or not, gets the physical template.
                object doc =
                    personView.IsPhysical
                        ?
                             WordHelper.GetDoc(PrintTypeConsts.Print50CertificateRegActionPhysical, ref wordModule)
                        : WordHelper.GetDoc(PrintTypeConsts.Print50CertificateRegActionJuridical, ref wordModule);

                // A missing template is handled the same way as in Print77CertificateRegAction: it
                // throws in service mode, and otherwise the method returns silently without
                // releasing.
                if (templatesType == "2" && doc == null)
                {
                    if (WordHelper.IsService)
                        throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");

                    return;
                }

                // Today's date is read once, so day, month and year all come from the same value.
                // The day has two digits, the month is written as text by
                // DateHelper.GetStringMonth, and the year is reduced to two digits.
                DateTime sysDate = DateTime.Today;
                WordHelper.SetTemplate(doc, wordModule, "DAY", string.Format("{0:dd}", sysDate));
                WordHelper.SetTemplate(doc, wordModule, "MONTH", DateHelper.GetStringMonth(sysDate.Month));
                WordHelper.SetTemplate(doc, wordModule, "YEAR", string.Format("{0:yy}", sysDate));

                if (personView.IsPhysical)
                {
                    // NAME2 and ADDRESS2 repeat the same name and comma-stripped address for a
                    // second place in the template.
                    WordHelper.SetTemplate(doc, wordModule, "NAME", personView.Name);
                    WordHelper.SetTemplate(doc, wordModule, "BIRTHDAY", string.Format("{0:dd.MM.yyyy}", personView.BirthDate));
                    WordHelper.SetTemplate(doc, wordModule, "IDENT_DOC", (personView.IdentityDocument + " " + personView.IdentityDocumentIssuedCode).Trim());
                    WordHelper.SetTemplate(doc, wordModule, "ADDRESS", ReportHelper.RemoveCommas(personView.Address));
                    WordHelper.SetTemplate(doc, wordModule, "ADDRESS2", ReportHelper.RemoveCommas(personView.Address));
                    WordHelper.SetTemplate(doc, wordModule, "NAME2", personView.Name);
                }
                else
                {
                    // Juridical owners get INN and OGRN in place of the birthday and identity
                    // document, plus the same repeated name and address.
                    WordHelper.SetTemplate(doc, wordModule, "NAME", personView.Name);
                    WordHelper.SetTemplate(doc, wordModule, "INN", personView.Inn);
                    WordHelper.SetTemplate(doc, wordModule, "OGRN", personView.Ogrn);
                    WordHelper.SetTemplate(doc, wordModule, "ADDRESS", ReportHelper.RemoveCommas(personView.Address));
                    WordHelper.SetTemplate(doc, wordModule, "ADDRESS2", ReportHelper.RemoveCommas(personView.Address));
                    WordHelper.SetTemplate(doc, wordModule, "NAME2", personView.Name);
                }

                // Only the inspector's initials are filled here. This template has no signer post
                // or boss fields.
                WordHelper.SetTemplate(doc, wordModule, "INSPECTOR", inspector.InitialsName);

                //Если транспортов не найдено, то удаляем таблицу
                if (carList.Count == 0)
                {
                    // With no vehicles, table 3 is removed. Unlike the other certificate, no
                    // result sentence is written.
                    WordHelper.RemoveTable(doc, 3);
                }
                else
                {
                    // Rows again start at 3, but a row is added only when i is greater than 1, so
                    // the first two vehicles go into rows 3 and 4 that must already exist in table
                    // 3. Three vehicles make one AddRowTable call and fill rows 3, 4 and 5.
                    int startRow = 3;
                    for (int i = 0; i < carList.Count; ++i)
                    {
                        CarView carView = carList[i];

                        if (i > 1)
                            WordHelper.AddRowTable(doc, 3);

                        WordHelper.SetCell(doc, 3, startRow + i, 1, (i + 1).ToString(), -1);
                        // Name and mark share column 2, joined by a single space.
                        WordHelper.SetCell(doc, 3, startRow + i, 2, string.Concat(carView.CarName, " ", carView.Mark), -1);
                        WordHelper.SetCell(doc, 3, startRow + i, 3, carView.IssueYear == null ? string.Empty : carView.IssueYear.ToString(), -1);
                        WordHelper.SetCell(doc, 3, startRow + i, 4, carView.WorkNumberText, -1);
                        WordHelper.SetCell(doc, 3, startRow + i, 5, carView.EngineNumberText, -1);
                        WordHelper.SetCell(doc, 3, startRow + i, 6, carView.MainAxleNumberText, -1);
                        WordHelper.SetCell(doc, 3, startRow + i, 7, carView.TransmissionNumberText, -1);
                        WordHelper.SetCell(doc, 3, startRow + i, 8, carView.Color, -1);
                        WordHelper.SetCell(doc, 3, startRow + i, 9, string.Format("{0:dd.MM.yyyy}", carView.RegistrationDate), -1);
                        // Deregistration is shown the same way as in the other certificate: a date
                        // when IsArchive is true, otherwise "Не снята".
                        WordHelper.SetCell(doc, 3, startRow + i, 10, carView.IsArchive == true ? string.Format("{0:dd.MM.yyyy}", carView.DeregistrationDate) : "Не снята", -1);
                    }
                }

                // ReleaseWord is skipped when an exception occurs, just as in the other
                // certificate.
                WordHelper.ReleaseWord(wordModule, doc);
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Ошибка при печати Справки о совершенных рег. действиях.", ex);

            }
        }
        #endregion

        //Печать акта сверки
        public static void PrintActRevise(CarView carView, PersonView personView, string owner, PsmSvr lastSvr, string inspectorateShortPrintName, string inspectorFullName, string templatesType)
        {
            // There is no try/catch here, so a failure from WordHelper reaches the caller as
            // thrown, not wrapped in ApplicationException.
            object wordModule = WordHelper.OpenWorkbook();
            object doc = WordHelper.GetDoc(PrintTypeConsts.PrintActRevise, ref wordModule);

            // A null template with templatesType "2" throws in service mode. Otherwise the method
            // returns without printing.
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");

                return;
            }

            // Today is formatted as "d MMMM yy" and split on spaces. Element 0 is the day without
            // padding and element 2 is the two-digit year, while the month text comes from
            // GetStringMonth. Both the TO and TO1 placeholder sets receive the same three values.
            string[] dayMonthYear = string.Format("{0:d MMMM yy}", DateTime.Today).Split(new char[] { ' ' });
            string monthString = DateHelper.GetStringMonth(DateTime.Today.Month);

            WordHelper.SetTemplate(doc, wordModule, "DayTO", dayMonthYear[0]);
            WordHelper.SetTemplate(doc, wordModule, "MonthTO", monthString);
            WordHelper.SetTemplate(doc, wordModule, "YearTO", dayMonthYear[2]);
            WordHelper.SetTemplate(doc, wordModule, "DayTO1", dayMonthYear[0]);
            WordHelper.SetTemplate(doc, wordModule, "MonthTO1", monthString);
            WordHelper.SetTemplate(doc, wordModule, "YearTO1", dayMonthYear[2]);

            WordHelper.SetTemplate(doc, wordModule, "inspDistrict", inspectorateShortPrintName);
            WordHelper.SetTemplate(doc, wordModule, "InspectorFullName", inspectorFullName);
            WordHelper.SetTemplate(doc, wordModule, "Owner", owner);
            WordHelper.SetTemplate(doc, wordModule, "CarName", carView.CarName);
            WordHelper.SetTemplate(doc, wordModule, "Mark", carView.Mark);

            string psmSeria = string.Empty;
            string psmNumber;
            // The series is built from every run of Cyrillic or Latin letters in CurrentPsm, each
            // followed by a space, so "АБ 123456" yields "АБ " with a trailing space. A null or
            // empty CurrentPsm leaves the series empty.
            if (!string.IsNullOrEmpty(carView.CurrentPsm))
            {
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("[а-яА-ЯёЁa-zA-Z]+");
                System.Text.RegularExpressions.MatchCollection mc = reg.Matches(carView.CurrentPsm);

                if (mc.Count > 0)
                {
                    foreach (object match in mc)
                        psmSeria = string.Concat(psmSeria, match, " ");
                }
            }
            // The number comes from ReportHelper.GetRoundNumbers on CurrentPsm, even when
            // CurrentPsm is empty. A non-null result is left-padded with zeros to six characters,
            // so "4521" becomes "004521", and a longer value is not cut.
            psmNumber = ReportHelper.GetRoundNumbers(carView.CurrentPsm);

            WordHelper.SetTemplate(doc, wordModule, "PsmSeria", psmSeria ?? string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "PsmNumber", psmNumber != null ? psmNumber.PadLeft(6, '0') : string.Empty);


            // When lastSvr is null, the SvrSerie and SvrNumber placeholders are not set at all and
            // keep whatever the template holds.
            if (lastSvr != null)
            {
                WordHelper.SetTemplate(doc, wordModule, "SvrSerie", lastSvr.SvrSerie);
                // A certificate number that has a value is padded to six digits, and one without a
                // value prints as empty.
                WordHelper.SetTemplate(doc, wordModule, "SvrNumber", lastSvr.SvrNumber.HasValue ? lastSvr.SvrNumber.ToString().PadLeft(6, '0') : string.Empty);
            }

            // A missing issue year is written as a single space, not as an empty string.
            WordHelper.SetTemplate(doc, wordModule, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(doc, wordModule, "WorkNumber", carView.WorkNumberText);
            WordHelper.SetTemplate(doc, wordModule, "EngineNumber", carView.EngineNumberText);
            WordHelper.SetTemplate(doc, wordModule, "TransmissionNumber", carView.TransmissionNumber);
            WordHelper.SetTemplate(doc, wordModule, "MainAxleNumber", carView.MainAxleNumberText);
            WordHelper.SetTemplate(doc, wordModule, "OtherAxleNumbers", carView.OtherAxleNumbersText);
            WordHelper.SetTemplate(doc, wordModule, "Color", carView.Color);
            WordHelper.ReleaseWord(wordModule, doc);
            
        }

        //Печать шаблона акта сверки
        public static void PrintActReviseTemplate(string templatesType)
        {
            // This method loads the same act template as PrintActRevise but prints it as a blank
            // form: date, name and mark fields get underscore lines for handwriting, and every
            // other placeholder gets an empty string.
            object wordModule = WordHelper.OpenWorkbook();
            object doc = WordHelper.GetDoc(PrintTypeConsts.PrintActRevise, ref wordModule);

            // The missing-template rule is the same as in PrintActRevise, and there is no
            // exception wrapping here either.
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");

                return;
            }
            
            WordHelper.SetTemplate(doc, wordModule, "DayTO", "___");
            WordHelper.SetTemplate(doc, wordModule, "MonthTO", "_________");
            WordHelper.SetTemplate(doc, wordModule, "YearTO", "___");
            WordHelper.SetTemplate(doc, wordModule, "DayTO1", "___");
            WordHelper.SetTemplate(doc, wordModule, "MonthTO1", "_________");
            WordHelper.SetTemplate(doc, wordModule, "YearTO1", "___");

            // The district placeholder gets a phrase with a blank line where the district name is
            // written by hand.
            WordHelper.SetTemplate(doc, wordModule, "inspDistrict", "по ____________________ району");
            WordHelper.SetTemplate(doc, wordModule, "InspectorFullName", string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "Owner", string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "CarName", "____________________");
            WordHelper.SetTemplate(doc, wordModule, "Mark", "____________________");
            // Every field that PrintActRevise fills from data is set to empty here, including
            // SvrSerie and SvrNumber, so no placeholder is left unset.
            WordHelper.SetTemplate(doc, wordModule, "PsmNumber", string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "PsmSeria", string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "SvrSerie", string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "SvrNumber", string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "IssueYear", string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "WorkNumber", string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "EngineNumber", string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "TransmissionNumber", string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "MainAxleNumber", string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "OtherAxleNumbers", string.Empty);
            WordHelper.SetTemplate(doc, wordModule, "Color", string.Empty);

            // ReleaseWord receives the same module and document pair that was used for every
            // SetTemplate call above.
            WordHelper.ReleaseWord(wordModule, doc);
           
        }
    }
}
