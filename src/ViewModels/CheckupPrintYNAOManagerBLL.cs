/*
 * Fills printable vehicle-inspection forms from view objects through WordHelper. Each routine
 * opens a session with WordHelper.OpenWorkbook and loads a template by a PrintTypeConsts key. It
 * stops early if templatesType is "2" and no document came back; otherwise it fills owner
 * placeholders, then vehicle data, then four identical day/month/year groups and two inspector
 * slots, and calls WordHelper.ReleaseWord. Vehicle data go either into named placeholders
 * (single-vehicle template) or into rows of table 3 (multi-vehicle template). The retval value
 * from OpenWorkbook is passed by ref into GetDoc and then threaded through every SetTemplate call
 * and the final release, so this call order has to hold. Blank or missing optional text is
 * replaced by a single space rather than passed through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.Helpers;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    /// <summary>
    /// Stateless holder of static print routines; it has no fields, so calls share nothing beyond
    /// what WordHelper keeps between OpenWorkbook and ReleaseWord.
    /// </summary>
    public class CheckupPrintYNAOManagerBLL
    {
        /// <summary>
        /// Печать акта техосмотра для синей пушки
        /// </summary>
        public static void PrintCheckupForOneCarOperationYANAO(CarView carView
            , PersonView person
            , CheckupOperationView operationView
            , Inspector inspector
            , string templatesType)
        {
            // Single-vehicle form built from a registered CarView. The CheckupOperationView
            // contributes only its ActSerieNumber to the issued-document slot. The session value
            // has to exist before GetDoc, which takes it by ref and may replace it before it is
            // used further down.
            var retval = WordHelper.OpenWorkbook();

            var doc = WordHelper.GetDoc(PrintTypeConsts.PrintCheckupForOneCarYANAO, ref retval);
            // The early exit applies only when templatesType is "2"; for other values a null doc
            // still goes on into the SetTemplate calls. When WordHelper.IsService is set, the
            // missing template is raised as an exception; otherwise the method returns without
            // printing and without calling ReleaseWord.
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }

            // OWNER is the one owner field passed without a blank check, so whatever person.Name
            // holds goes straight to SetTemplate.
            WordHelper.SetTemplate(doc, retval, "OWNER", person.Name);
            // Each optional owner field is replaced by a single space when it is null, empty or
            // whitespace, so these slots never receive a blank string.
            WordHelper.SetTemplate(doc, retval, "INDEX", !String.IsNullOrWhiteSpace(person.ZipCode) ? person.ZipCode : " ");
            WordHelper.SetTemplate(doc, retval, "ADDRESS", !String.IsNullOrWhiteSpace(person.Address) ? person.Address : " ");
            WordHelper.SetTemplate(doc, retval, "TEL_NUM", !String.IsNullOrWhiteSpace(person.PhoneNumber) ? person.PhoneNumber : " ");
            WordHelper.SetTemplate(doc, retval, "INN", !String.IsNullOrWhiteSpace(person.Inn) ? person.Inn : " ");
            WordHelper.SetTemplate(doc, retval, "MAIL", !String.IsNullOrWhiteSpace(person.Email) ? person.Email : " ");
            WordHelper.SetTemplate(doc, retval, "FIO", !String.IsNullOrWhiteSpace(person.EmpoweredFullName) ? person.EmpoweredFullName : " ");
            // Joins the document, its issuer and its issue date with single spaces. The date is
            // formatted as two-digit day, two-digit month and four-digit year separated by dots,
            // but only when its ToString text is non-blank; otherwise a space is appended. The
            // three parts are concatenated unconditionally, so missing document or issuer values
            // still leave their separating spaces in the result.
            WordHelper.SetTemplate(doc, retval, "DOCUMENT", person.EmpoweredIdentityDocument + " "
                                                            + person.EmpoweredIdentityDocumentIssued + " "
                                                            + (!String.IsNullOrWhiteSpace(person.EmpoweredIdentityDocumentIssueDate.ToString())
                                                               ? String.Format("{0:dd.MM.yyyy}", person.EmpoweredIdentityDocumentIssueDate)
                                                               : " "));
            // PHONE is always set to a space; the phone number itself goes into TEL_NUM above.
            WordHelper.SetTemplate(doc, retval, "PHONE", " ");
            WordHelper.SetTemplate(doc, retval, "NAME_MARK", !String.IsNullOrWhiteSpace(carView.CarNameAndMark) ? carView.CarNameAndMark : " ");
            WordHelper.SetTemplate(doc, retval, "OUTPUT_YEAR", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(doc, retval, "ZAVOD_NUM", !String.IsNullOrWhiteSpace(carView.WorkNumber) ? carView.WorkNumber : " ");
            WordHelper.SetTemplate(doc, retval, "ENGINE_NUM", !String.IsNullOrWhiteSpace(carView.EngineNumber) ? carView.EngineNumber : " ");
            WordHelper.SetTemplate(doc, retval, "KPP_NUM", !String.IsNullOrWhiteSpace(carView.TransmissionNumberText) ? carView.TransmissionNumberText : " ");
            WordHelper.SetTemplate(doc, retval, "MAIN_AXLE", !String.IsNullOrWhiteSpace(carView.MainAxleNumber) ? carView.MainAxleNumber : " ");
            WordHelper.SetTemplate(doc, retval, "OTHER_AXLE", !String.IsNullOrWhiteSpace(carView.OtherAxleNumbers) ? carView.OtherAxleNumbers : " ");
            WordHelper.SetTemplate(doc, retval, "COLOR", !String.IsNullOrWhiteSpace(carView.Color) ? carView.Color : " ");

            // The issued number wins over the discarded one. With IssuedPsm blank and DiscardPsm
            // "X", PSM gets "X"; with both blank it gets a space. SVR below uses the same order.
            var psm = !String.IsNullOrWhiteSpace(carView.IssuedPsm)
                ? carView.IssuedPsm
                : !String.IsNullOrWhiteSpace(carView.DiscardPsm) ? carView.DiscardPsm : " ";
            WordHelper.SetTemplate(doc, retval, "PSM", psm);

            var svr = !String.IsNullOrWhiteSpace(carView.IssuedSvr)
                ? carView.IssuedSvr
                : !String.IsNullOrWhiteSpace(carView.DiscardSvr) ? carView.DiscardSvr : " ";
            WordHelper.SetTemplate(doc, retval, "SVR", svr);
            WordHelper.SetTemplate(doc, retval, "GOSNUM", !String.IsNullOrWhiteSpace(carView.GrzSerieNumber) ? carView.GrzSerieNumber : " ");
            WordHelper.SetTemplate(doc, retval, "RESULT", !String.IsNullOrWhiteSpace(carView.CheckupResult) ? carView.CheckupResult : " ");

            // Chooses what the form says was issued. A certificate serie number takes priority and
            // prints the certificate wording. Failing that, an act number from the operation or
            // from the car prints the act wording. With neither, both slots get a space.
            if (!String.IsNullOrWhiteSpace(carView.CheckupSerieNumber))
            {
                WordHelper.SetTemplate(doc, retval, "ISSUED", "свидетельство о прохождении технического осмотра");
                WordHelper.SetTemplate(doc, retval, "ISSUED_SERIE", carView.CheckupSerieNumber);
            }
            else if (!String.IsNullOrWhiteSpace(operationView.ActSerieNumber)
                || !String.IsNullOrWhiteSpace(carView.CheckupNumberOfAct))
            {
                WordHelper.SetTemplate(doc, retval, "ISSUED", "акт технического осмотра");
                // Within the act branch, the operation's ActSerieNumber is preferred over the
                // car's CheckupNumberOfAct.
                var act = !String.IsNullOrWhiteSpace(operationView.ActSerieNumber)
                    ? operationView.ActSerieNumber
                    : !String.IsNullOrWhiteSpace(carView.CheckupNumberOfAct) ? carView.CheckupNumberOfAct : " ";
                WordHelper.SetTemplate(doc, retval, "ISSUED_SERIE", act);
            }
            else
            {
                WordHelper.SetTemplate(doc, retval, "ISSUED", " ");
                WordHelper.SetTemplate(doc, retval, "ISSUED_SERIE", " ");
            }

            // The template carries four date groups, each filled from the same CheckupDate: the
            // day as two digits, the month through StringMonth.GetStringMonth and the year as four
            // digits. Without a date every part is a space; if GetStringMonth returns null, the
            // month part is an empty string instead.
            WordHelper.SetTemplate(doc, retval, "Day1", carView.CheckupDate.HasValue ? String.Format("{0:dd}", carView.CheckupDate) : " ");
            WordHelper.SetTemplate(doc, retval, "Month1", !carView.CheckupDate.HasValue ? " " : StringMonth.GetStringMonth(carView.CheckupDate) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year1", carView.CheckupDate.HasValue ? String.Format("{0:yyyy}", carView.CheckupDate) : " ");

            WordHelper.SetTemplate(doc, retval, "Day2", carView.CheckupDate.HasValue ? String.Format("{0:dd}", carView.CheckupDate) : " ");
            WordHelper.SetTemplate(doc, retval, "Month2", !carView.CheckupDate.HasValue ? " " : StringMonth.GetStringMonth(carView.CheckupDate) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year2", carView.CheckupDate.HasValue ? String.Format("{0:yyyy}", carView.CheckupDate) : " ");

            WordHelper.SetTemplate(doc, retval, "Day3", carView.CheckupDate.HasValue ? String.Format("{0:dd}", carView.CheckupDate) : " ");
            WordHelper.SetTemplate(doc, retval, "Month3", !carView.CheckupDate.HasValue ? " " : StringMonth.GetStringMonth(carView.CheckupDate) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year3", carView.CheckupDate.HasValue ? String.Format("{0:yyyy}", carView.CheckupDate) : " ");

            WordHelper.SetTemplate(doc, retval, "Day4", carView.CheckupDate.HasValue ? String.Format("{0:dd}", carView.CheckupDate) : " ");
            WordHelper.SetTemplate(doc, retval, "Month4", !carView.CheckupDate.HasValue ? " " : StringMonth.GetStringMonth(carView.CheckupDate) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year4", carView.CheckupDate.HasValue ? String.Format("{0:yyyy}", carView.CheckupDate) : " ");

            // Both inspector slots receive the same InitialsName, and inspector is dereferenced
            // without a null check, so callers must pass one.
            WordHelper.SetTemplate(doc, retval, "INSPECTOR1", inspector.InitialsName);
            WordHelper.SetTemplate(doc, retval, "INSPECTOR2", inspector.InitialsName);

            // ReleaseWord is reached only after every slot is filled; the early return above skips
            // it.
            WordHelper.ReleaseWord(retval, doc);
        }

        /// <summary>
        /// Печать актов техосмотра для синей пушки
        /// </summary>
        public static void PrintCheckupMoreCarYANAO(List<CarView> listCarView, PersonView person, List<CheckupOperationView> listOperationView, Inspector inspector, string templatesType)
        {
            // Multi-vehicle form built from a list of CarView rows. Owner data go to named
            // placeholders as in the single-vehicle routine, each car becomes one row of table 3,
            // and the date printed is the earliest CheckupDate in the list. listOperationView is
            // used only to look up the operation that matches each car's CheckupId.
            var retval = WordHelper.OpenWorkbook();

            var doc = WordHelper.GetDoc(PrintTypeConsts.PrintCheckupForMoreCarYANAO, ref retval);
            // The template guard is the same as in the single-vehicle routine: only templatesType
            // "2" with a null doc stops here, and it throws when WordHelper.IsService is set.
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }

            WordHelper.SetTemplate(doc, retval, "OWNER", person.Name);
            WordHelper.SetTemplate(doc, retval, "INDEX", !String.IsNullOrWhiteSpace(person.ZipCode) ? person.ZipCode : " ");
            WordHelper.SetTemplate(doc, retval, "ADDRESS", !String.IsNullOrWhiteSpace(person.Address) ? person.Address : " ");
            WordHelper.SetTemplate(doc, retval, "TEL_NUM", !String.IsNullOrWhiteSpace(person.PhoneNumber) ? person.PhoneNumber : " ");
            WordHelper.SetTemplate(doc, retval, "INN", !String.IsNullOrWhiteSpace(person.Inn) ? person.Inn : " ");
            WordHelper.SetTemplate(doc, retval, "MAIL", !String.IsNullOrWhiteSpace(person.Email) ? person.Email : " ");
            WordHelper.SetTemplate(doc, retval, "FIO", !String.IsNullOrWhiteSpace(person.EmpoweredFullName) ? person.EmpoweredFullName : " ");
            WordHelper.SetTemplate(doc, retval, "DOCUMENT", person.EmpoweredIdentityDocument + " "
                                                            + person.EmpoweredIdentityDocumentIssued + " "
                                                            + (!String.IsNullOrWhiteSpace(person.EmpoweredIdentityDocumentIssueDate.ToString())
                                                               ? String.Format("{0:dd.MM.yyyy}", person.EmpoweredIdentityDocumentIssueDate)
                                                               : " "));
            WordHelper.SetTemplate(doc, retval, "PHONE", " ");

            // Car rows start at row 3 of table 3. Rows 3 and 4 are written without adding
            // anything, so the template is relied on to have them. From the third car on (3 + 2 =
            // 5 > 4), AddRowTable is called before writing. Five cars, for example, fill rows 3 to
            // 7 after three added rows. An empty list fills no rows.
            var indBeg = 3;
            for (int i = 0; i < listCarView.Count; i++)
            {
                if (indBeg + i > 4)
                    WordHelper.AddRowTable(doc, 3);
                var carView = listCarView[i];

                // Column 1 holds a 1-based running number, so the car at i = 0 prints "1". Columns
                // 2 to 12 follow: name, year, registration, work, engine, transmission and
                // main-axle numbers, then PSM, SVR, result, and the act or certificate number.
                WordHelper.SetCell(doc, 3, indBeg + i, 1, (i + 1).ToString(), -1);
                WordHelper.SetCell(doc, 3, indBeg + i, 2, !String.IsNullOrWhiteSpace(carView.CarNameAndMark) ? carView.CarNameAndMark : " ", -1);
                WordHelper.SetCell(doc, 3, indBeg + i, 3, carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ", -1);

                // The registration number prefers GrzSerieNumber, then GrzSerieNumberText, then a
                // space. Unlike the single-vehicle form, the identifying numbers that follow come
                // from the *Text properties.
                var goz = !String.IsNullOrWhiteSpace(carView.GrzSerieNumber) ? carView.GrzSerieNumber : !String.IsNullOrWhiteSpace(carView.GrzSerieNumberText) ? carView.GrzSerieNumberText : " ";
                WordHelper.SetCell(doc, 3, indBeg + i, 4, goz, -1);
                WordHelper.SetCell(doc, 3, indBeg + i, 5, !String.IsNullOrWhiteSpace(carView.WorkNumberText) ? carView.WorkNumberText : " ", -1);
                WordHelper.SetCell(doc, 3, indBeg + i, 6, !String.IsNullOrWhiteSpace(carView.EngineNumberText) ? carView.EngineNumberText : " ", -1);
                WordHelper.SetCell(doc, 3, indBeg + i, 7, !String.IsNullOrWhiteSpace(carView.TransmissionNumberText) ? carView.TransmissionNumberText : " ", -1);
                WordHelper.SetCell(doc, 3, indBeg + i, 8, !String.IsNullOrWhiteSpace(carView.MainAxleNumberText) ? carView.MainAxleNumberText : " ", -1);

                // PSM and SVR use the same issued-before-discarded order as in the single-vehicle
                // form.
                var psm = !String.IsNullOrWhiteSpace(carView.IssuedPsm) ? carView.IssuedPsm : !String.IsNullOrWhiteSpace(carView.DiscardPsm) ? carView.DiscardPsm : " ";
                WordHelper.SetCell(doc, 3, indBeg + i, 9, psm, -1);

                var svr = !String.IsNullOrWhiteSpace(carView.IssuedSvr) ? carView.IssuedSvr : !String.IsNullOrWhiteSpace(carView.DiscardSvr) ? carView.DiscardSvr : " ";
                WordHelper.SetCell(doc, 3, indBeg + i, 10, svr, -1);

                WordHelper.SetCell(doc, 3, indBeg + i, 11, !String.IsNullOrWhiteSpace(carView.CheckupResult) ? carView.CheckupResult : " ", -1);

                // Builds the act/certificate cell. With a CheckupId, the matching operation's
                // SerieNumber, then its ActSerieNumber, then the car's CheckupNumberOfAct are
                // tried in turn; without one, only CheckupNumberOfAct is tried. Each path ends in
                // a single space when nothing is found.
                string act = null;
                if (carView.CheckupId.HasValue)
                {
                    // The Id comparison uses lifted nullable equality, and FirstOrDefault takes
                    // the first match if several operations share the Id. co is used directly
                    // afterwards, so the list is expected to contain an operation for every
                    // CheckupId that is set.
                    var co = listOperationView.FirstOrDefault(x => x.Id == carView.CheckupId);
                    act = !String.IsNullOrWhiteSpace(co.SerieNumber)
                        ? co.SerieNumber
                        : (!String.IsNullOrWhiteSpace(co.ActSerieNumber)
                            ? co.ActSerieNumber
                            : !String.IsNullOrWhiteSpace(carView.CheckupNumberOfAct)
                                ? carView.CheckupNumberOfAct
                                : " ");
                }
                else
                    act = !String.IsNullOrWhiteSpace(carView.CheckupNumberOfAct)
                        ? carView.CheckupNumberOfAct
                        : " ";

                // A single space counts as whitespace, so the space defaults set above fall
                // through to CheckupSerieNumber here. Example: no CheckupId, a blank
                // CheckupNumberOfAct and CheckupSerieNumber "S" give " " first and then "S". If
                // CheckupSerieNumber is also blank, the cell gets a space.
                act = !String.IsNullOrWhiteSpace(act)
                    ? act
                    : !String.IsNullOrWhiteSpace(carView.CheckupSerieNumber)
                        ? carView.CheckupSerieNumber
                        : " ";

                WordHelper.SetCell(doc, 3, indBeg + i, 12, act, -1);
            }

            // Takes the earliest CheckupDate among the cars that have one; cars without a date are
            // ignored. If no car has a date, or the list is empty, FirstOrDefault yields null and
            // every date part below becomes a space.
            var date = listCarView.Where(x => x.CheckupDate.HasValue)
                                .Select(x => x.CheckupDate)
                                .OrderBy(x => x.Value)
                                .FirstOrDefault();

            // All four date groups receive the same earliest date, with the same formatting and
            // null handling as in the single-vehicle routine.
            WordHelper.SetTemplate(doc, retval, "Day1", date.HasValue ? String.Format("{0:dd}", date) : " ");
            WordHelper.SetTemplate(doc, retval, "Month1", !date.HasValue ? " " : StringMonth.GetStringMonth(date) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year1", date.HasValue ? String.Format("{0:yyyy}", date) : " ");

            WordHelper.SetTemplate(doc, retval, "Day2", date.HasValue ? String.Format("{0:dd}", date) : " ");
            WordHelper.SetTemplate(doc, retval, "Month2", !date.HasValue ? " " : StringMonth.GetStringMonth(date) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year2", date.HasValue ? String.Format("{0:yyyy}", date) : " ");

            WordHelper.SetTemplate(doc, retval, "Day3", date.HasValue ? String.Format("{0:dd}", date) : " ");
            WordHelper.SetTemplate(doc, retval, "Month3", !date.HasValue ? " " : StringMonth.GetStringMonth(date) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year3", date.HasValue ? String.Format("{0:yyyy}", date) : " ");

            WordHelper.SetTemplate(doc, retval, "Day4", date.HasValue ? String.Format("{0:dd}", date) : " ");
            WordHelper.SetTemplate(doc, retval, "Month4", !date.HasValue ? " " : StringMonth.GetStringMonth(date) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year4", date.HasValue ? String.Format("{0:yyyy}", date) : " ");

            WordHelper.SetTemplate(doc, retval, "INSPECTOR1", inspector.InitialsName);
            WordHelper.SetTemplate(doc, retval, "INSPECTOR2", inspector.InitialsName);

            WordHelper.ReleaseWord(retval, doc);
        }

        /// <summary>
        /// Multi-vehicle form for TempRegistrationView rows. It loads the same template key as
        /// PrintCheckupMoreCarYANAO and writes the same table 3 layout. The name, registration,
        /// PSM, SVR and act values are built from the temporary-registration fields, and no
        /// operation list is taken.
        /// </summary>
        public static void PrintCheckupTempRegistrationMoreCarYANAO(List<TempRegistrationView> listTempRegistrationView, PersonView person, Inspector inspector, string templatesType)
        {
            var retval = WordHelper.OpenWorkbook();

            var doc = WordHelper.GetDoc(PrintTypeConsts.PrintCheckupForMoreCarYANAO, ref retval);
            // The template guard is the same as in the other routines.
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }

            WordHelper.SetTemplate(doc, retval, "OWNER", person.Name);
            WordHelper.SetTemplate(doc, retval, "INDEX", !String.IsNullOrWhiteSpace(person.ZipCode) ? person.ZipCode : " ");
            WordHelper.SetTemplate(doc, retval, "ADDRESS", !String.IsNullOrWhiteSpace(person.Address) ? person.Address : " ");
            WordHelper.SetTemplate(doc, retval, "TEL_NUM", !String.IsNullOrWhiteSpace(person.PhoneNumber) ? person.PhoneNumber : " ");
            WordHelper.SetTemplate(doc, retval, "INN", !String.IsNullOrWhiteSpace(person.Inn) ? person.Inn : " ");
            WordHelper.SetTemplate(doc, retval, "MAIL", !String.IsNullOrWhiteSpace(person.Email) ? person.Email : " ");
            WordHelper.SetTemplate(doc, retval, "FIO", !String.IsNullOrWhiteSpace(person.EmpoweredFullName) ? person.EmpoweredFullName : " ");
            WordHelper.SetTemplate(doc, retval, "DOCUMENT", person.EmpoweredIdentityDocument + " "
                                                            + person.EmpoweredIdentityDocumentIssued + " "
                                                            + (!String.IsNullOrWhiteSpace(person.EmpoweredIdentityDocumentIssueDate.ToString())
                                                               ? String.Format("{0:dd.MM.yyyy}", person.EmpoweredIdentityDocumentIssueDate)
                                                               : " "));
            WordHelper.SetTemplate(doc, retval, "PHONE", " ");

            // Row placement is the same as in PrintCheckupMoreCarYANAO: rows 3 and 4 come from the
            // template, and each further vehicle adds a row before writing.
            var indBeg = 3;
            for (int i = 0; i < listTempRegistrationView.Count; i++)
            {
                if (indBeg + i > 4)
                    WordHelper.AddRowTable(doc, 3);
                var tempCar = listTempRegistrationView[i];

                WordHelper.SetCell(doc, 3, indBeg + i, 1, (i + 1).ToString(), -1);
                // Name and mark are joined with a space and trimmed, so a missing part leaves no
                // stray space. With both missing, the result is empty and the cell falls back to a
                // space.
                var name_mark = (tempCar.CarName + " " + tempCar.Mark).Trim();
                WordHelper.SetCell(doc, 3, indBeg + i, 2, !String.IsNullOrWhiteSpace(name_mark) ? name_mark : " ", -1);
                WordHelper.SetCell(doc, 3, indBeg + i, 3, tempCar.IssueYear.HasValue ? tempCar.IssueYear.ToString() : " ", -1);
                // GRZNumber is checked with IsNullOrEmpty rather than IsNullOrWhiteSpace, so a
                // value made only of spaces is written as it stands.
                WordHelper.SetCell(doc, 3, indBeg + i, 4, !String.IsNullOrEmpty(tempCar.GRZNumber) ? tempCar.GRZNumber : " ", -1);
                WordHelper.SetCell(doc, 3, indBeg + i, 5, !String.IsNullOrWhiteSpace(tempCar.WorkNumberText) ? tempCar.WorkNumberText : " ", -1);
                WordHelper.SetCell(doc, 3, indBeg + i, 6, !String.IsNullOrWhiteSpace(tempCar.EngineNumberText) ? tempCar.EngineNumberText : " ", -1);
                WordHelper.SetCell(doc, 3, indBeg + i, 7, !String.IsNullOrWhiteSpace(tempCar.TransmissionNumberText) ? tempCar.TransmissionNumberText : " ", -1);
                WordHelper.SetCell(doc, 3, indBeg + i, 8, !String.IsNullOrWhiteSpace(tempCar.MainAxleNumberText) ? tempCar.MainAxleNumberText : " ", -1);

                // The serie and a six-digit zero-padded number are joined with a space and
                // trimmed. Serie "AB" with number 123 gives "AB 000123". Serie "AB" without a
                // number gives "AB", and a number without a serie gives "000123". If both are
                // missing, the empty result becomes a space. SVR below follows the same rule.
                var psm = (tempCar.DiscardPsmSerie + " " + (tempCar.DiscardPsmNumber.HasValue ? tempCar.DiscardPsmNumber.Value.ToString().PadLeft(6, '0') : null)).Trim();
                WordHelper.SetCell(doc, 3, indBeg + i, 9, !String.IsNullOrWhiteSpace(psm) ? psm : " ", -1);

                var svr = (tempCar.DiscardSvrSerie + " " + (tempCar.DiscardSvrNumber.HasValue ? tempCar.DiscardSvrNumber.Value.ToString().PadLeft(6, '0') : null)).Trim();
                WordHelper.SetCell(doc, 3, indBeg + i, 10, !String.IsNullOrWhiteSpace(svr) ? svr : " ", -1);

                WordHelper.SetCell(doc, 3, indBeg + i, 11, !String.IsNullOrWhiteSpace(tempCar.CheckupResult) ? tempCar.CheckupResult : " ", -1);

                // The certificate serie with number is preferred over the act serie number. There
                // is no CheckupSerieNumber fallback here, unlike the CarView table.
                var act = !String.IsNullOrWhiteSpace(tempCar.CheckupSerieWithNumber)
                                ? tempCar.CheckupSerieWithNumber
                                : !String.IsNullOrWhiteSpace(tempCar.ActSerieNumber)
                                    ? tempCar.ActSerieNumber
                                    : " ";

                WordHelper.SetCell(doc, 3, indBeg + i, 12, act, -1);
            }

            // Takes the earliest CheckupDate among the rows, or null when none has one, as in
            // PrintCheckupMoreCarYANAO.
            var date = listTempRegistrationView.Where(x => x.CheckupDate.HasValue)
                                .Select(x => x.CheckupDate)
                                .OrderBy(x => x.Value)
                                .FirstOrDefault();

            WordHelper.SetTemplate(doc, retval, "Day1", date.HasValue ? String.Format("{0:dd}", date) : " ");
            WordHelper.SetTemplate(doc, retval, "Month1", !date.HasValue ? " " : StringMonth.GetStringMonth(date) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year1", date.HasValue ? String.Format("{0:yyyy}", date) : " ");

            WordHelper.SetTemplate(doc, retval, "Day2", date.HasValue ? String.Format("{0:dd}", date) : " ");
            WordHelper.SetTemplate(doc, retval, "Month2", !date.HasValue ? " " : StringMonth.GetStringMonth(date) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year2", date.HasValue ? String.Format("{0:yyyy}", date) : " ");

            WordHelper.SetTemplate(doc, retval, "Day3", date.HasValue ? String.Format("{0:dd}", date) : " ");
            WordHelper.SetTemplate(doc, retval, "Month3", !date.HasValue ? " " : StringMonth.GetStringMonth(date) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year3", date.HasValue ? String.Format("{0:yyyy}", date) : " ");

            WordHelper.SetTemplate(doc, retval, "Day4", date.HasValue ? String.Format("{0:dd}", date) : " ");
            WordHelper.SetTemplate(doc, retval, "Month4", !date.HasValue ? " " : StringMonth.GetStringMonth(date) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year4", date.HasValue ? String.Format("{0:yyyy}", date) : " ");

            WordHelper.SetTemplate(doc, retval, "INSPECTOR1", inspector.InitialsName);
            WordHelper.SetTemplate(doc, retval, "INSPECTOR2", inspector.InitialsName);

            WordHelper.ReleaseWord(retval, doc);
        }

        /// <summary>
        /// Overload of the single-vehicle routine for a TempRegistrationView, using the same
        /// template key and placeholder names as the CarView version. No operation is passed, so
        /// the issued-document slot depends only on fields of this view.
        /// </summary>
        public static void PrintCheckupForOneCarOperationYANAO(TempRegistrationView tempCarView
         , PersonView person
         , Inspector inspector
         , string templatesType)
        {
            var retval = WordHelper.OpenWorkbook();

            var doc = WordHelper.GetDoc(PrintTypeConsts.PrintCheckupForOneCarYANAO, ref retval);
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                return;
            }

            WordHelper.SetTemplate(doc, retval, "OWNER", person.Name);
            WordHelper.SetTemplate(doc, retval, "INDEX", !String.IsNullOrWhiteSpace(person.ZipCode) ? person.ZipCode : " ");
            WordHelper.SetTemplate(doc, retval, "ADDRESS", !String.IsNullOrWhiteSpace(person.Address) ? person.Address : " ");
            WordHelper.SetTemplate(doc, retval, "TEL_NUM", !String.IsNullOrWhiteSpace(person.PhoneNumber) ? person.PhoneNumber : " ");
            WordHelper.SetTemplate(doc, retval, "INN", !String.IsNullOrWhiteSpace(person.Inn) ? person.Inn : " ");
            WordHelper.SetTemplate(doc, retval, "MAIL", !String.IsNullOrWhiteSpace(person.Email) ? person.Email : " ");
            WordHelper.SetTemplate(doc, retval, "FIO", !String.IsNullOrWhiteSpace(person.EmpoweredFullName) ? person.EmpoweredFullName : " ");
            WordHelper.SetTemplate(doc, retval, "DOCUMENT", person.EmpoweredIdentityDocument + " "
                                                            + person.EmpoweredIdentityDocumentIssued + " "
                                                            + (!String.IsNullOrWhiteSpace(person.EmpoweredIdentityDocumentIssueDate.ToString())
                                                               ? String.Format("{0:dd.MM.yyyy}", person.EmpoweredIdentityDocumentIssueDate)
                                                               : " "));
            WordHelper.SetTemplate(doc, retval, "PHONE", " ");

            // Name and mark are built as in the temporary-registration table: joined, trimmed, and
            // replaced by a space when empty.
            var name_mark = (tempCarView.CarName + " " + tempCarView.Mark).Trim();
            WordHelper.SetTemplate(doc, retval, "NAME_MARK", !String.IsNullOrWhiteSpace(name_mark) ? name_mark : " ");
            WordHelper.SetTemplate(doc, retval, "OUTPUT_YEAR", tempCarView.IssueYear.HasValue ? tempCarView.IssueYear.ToString() : " ");
            // This named-placeholder form reads WorkNumber, EngineNumber and MainAxleNumber,
            // whereas the temporary-registration table reads their Text counterparts; transmission
            // uses TransmissionNumberText in both.
            WordHelper.SetTemplate(doc, retval, "ZAVOD_NUM", !String.IsNullOrWhiteSpace(tempCarView.WorkNumber) ? tempCarView.WorkNumber : " ");
            WordHelper.SetTemplate(doc, retval, "ENGINE_NUM", !String.IsNullOrWhiteSpace(tempCarView.EngineNumber) ? tempCarView.EngineNumber : " ");
            WordHelper.SetTemplate(doc, retval, "KPP_NUM", !String.IsNullOrWhiteSpace(tempCarView.TransmissionNumberText) ? tempCarView.TransmissionNumberText : " ");
            WordHelper.SetTemplate(doc, retval, "MAIN_AXLE", !String.IsNullOrWhiteSpace(tempCarView.MainAxleNumber) ? tempCarView.MainAxleNumber : " ");
            WordHelper.SetTemplate(doc, retval, "OTHER_AXLE", !String.IsNullOrWhiteSpace(tempCarView.OtherAxleNumber) ? tempCarView.OtherAxleNumber : " ");
            WordHelper.SetTemplate(doc, retval, "COLOR", !String.IsNullOrWhiteSpace(tempCarView.Color) ? tempCarView.Color : " ");

            // PSM and SVR are built from a serie plus a zero-padded six-digit number, joined and
            // trimmed, instead of from the issued/discarded pair used by the CarView version.
            var psm = (tempCarView.DiscardPsmSerie + " " + (tempCarView.DiscardPsmNumber.HasValue ? tempCarView.DiscardPsmNumber.Value.ToString().PadLeft(6, '0') : null)).Trim();
            WordHelper.SetTemplate(doc, retval, "PSM", !String.IsNullOrWhiteSpace(psm) ? psm : " ");

            var svr = (tempCarView.DiscardSvrSerie + " " + (tempCarView.DiscardSvrNumber.HasValue ? tempCarView.DiscardSvrNumber.Value.ToString().PadLeft(6, '0') : null)).Trim();
            WordHelper.SetTemplate(doc, retval, "SVR", !String.IsNullOrWhiteSpace(svr) ? svr : " ");

            // A GRZNumber made only of spaces becomes a single space here, whereas the
            // temporary-registration table writes such a value unchanged.
            WordHelper.SetTemplate(doc, retval, "GOSNUM", !String.IsNullOrWhiteSpace(tempCarView.GRZNumber) ? tempCarView.GRZNumber : " ");
            WordHelper.SetTemplate(doc, retval, "RESULT", !String.IsNullOrWhiteSpace(tempCarView.CheckupResult) ? tempCarView.CheckupResult : " ");

            // The certificate wording is used when CheckupSerieWithNumber is present and the act
            // wording when only ActSerieNumber is; otherwise both slots get a space.
            if (!String.IsNullOrWhiteSpace(tempCarView.CheckupSerieWithNumber))
            {
                WordHelper.SetTemplate(doc, retval, "ISSUED", "свидетельство о прохождении технического осмотра");
                WordHelper.SetTemplate(doc, retval, "ISSUED_SERIE", tempCarView.CheckupSerieWithNumber);
            }
            else if (!String.IsNullOrWhiteSpace(tempCarView.ActSerieNumber))
            {
                WordHelper.SetTemplate(doc, retval, "ISSUED", "акт технического осмотра");
                WordHelper.SetTemplate(doc, retval, "ISSUED_SERIE", tempCarView.ActSerieNumber);
            }
            else
            {
                WordHelper.SetTemplate(doc, retval, "ISSUED", " ");
                WordHelper.SetTemplate(doc, retval, "ISSUED_SERIE", " ");
            }

            // The four date groups are the same as in the CarView version, filled from this view's
            // CheckupDate with the same null handling.
            WordHelper.SetTemplate(doc, retval, "Day1", tempCarView.CheckupDate.HasValue ? String.Format("{0:dd}", tempCarView.CheckupDate) : " ");
            WordHelper.SetTemplate(doc, retval, "Month1", !tempCarView.CheckupDate.HasValue ? " " : StringMonth.GetStringMonth(tempCarView.CheckupDate) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year1", tempCarView.CheckupDate.HasValue ? String.Format("{0:yyyy}", tempCarView.CheckupDate) : " ");

            WordHelper.SetTemplate(doc, retval, "Day2", tempCarView.CheckupDate.HasValue ? String.Format("{0:dd}", tempCarView.CheckupDate) : " ");
            WordHelper.SetTemplate(doc, retval, "Month2", !tempCarView.CheckupDate.HasValue ? " " : StringMonth.GetStringMonth(tempCarView.CheckupDate) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year2", tempCarView.CheckupDate.HasValue ? String.Format("{0:yyyy}", tempCarView.CheckupDate) : " ");

            WordHelper.SetTemplate(doc, retval, "Day3", tempCarView.CheckupDate.HasValue ? String.Format("{0:dd}", tempCarView.CheckupDate) : " ");
            WordHelper.SetTemplate(doc, retval, "Month3", !tempCarView.CheckupDate.HasValue ? " " : StringMonth.GetStringMonth(tempCarView.CheckupDate) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year3", tempCarView.CheckupDate.HasValue ? String.Format("{0:yyyy}", tempCarView.CheckupDate) : " ");

            WordHelper.SetTemplate(doc, retval, "Day4", tempCarView.CheckupDate.HasValue ? String.Format("{0:dd}", tempCarView.CheckupDate) : " ");
            WordHelper.SetTemplate(doc, retval, "Month4", !tempCarView.CheckupDate.HasValue ? " " : StringMonth.GetStringMonth(tempCarView.CheckupDate) ?? "");
            WordHelper.SetTemplate(doc, retval, "Year4", tempCarView.CheckupDate.HasValue ? String.Format("{0:yyyy}", tempCarView.CheckupDate) : " ");

            WordHelper.SetTemplate(doc, retval, "INSPECTOR1", inspector.InitialsName);
            WordHelper.SetTemplate(doc, retval, "INSPECTOR2", inspector.InitialsName);

            WordHelper.ReleaseWord(retval, doc);
        }

    }
}
