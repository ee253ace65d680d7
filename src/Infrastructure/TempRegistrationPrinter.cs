/*
 * Fills Word document templates for the technical checkup of a single temporarily registered
 * vehicle: the checkup act in two layouts, blank copies of both, and an owner's declaration. Every
 * method follows the same sequence on the WordHelper document: OpenWorkbook, then GetDoc for a
 * PrintTypeConsts template, then one SetTemplate call per placeholder, then ReleaseWord. The
 * filled versions read their data through DAOs built on the caller's UnitOfWork. The blank
 * versions write a space into the same placeholder names and touch no data. When templatesType is
 * "2" and no template loads, a method either throws in service mode or returns early.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.XtraEditors;

using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    /// <summary>
    /// Holds no state. Each method opens its own document, fills it and releases it, so the methods
    /// can be called independently and in any order.
    /// </summary>
    public static class TempRegistrationPrinter
    {
        /// <summary>
        /// Fills the older act layout. The vehicle record is reloaded by tempCarView.Id, and the
        /// owner fields come from currentPerson. Inspectorate and inspector names are looked up by
        /// id. Payments are listed from the operation's payment documents.
        /// </summary>
        public static void PrintCheckupOneCarOperation(
            PersonView currentPerson, CheckupTempRegistrationCarOperation operation,
            TempRegistrationView tempCarView, UnitOfWork uow, long inspector_Id,
            long inspectorate_Id, int inspectorateCode, string inspectorNumberForActCheckup, string templatesType, bool removeCommas)
        {
            // All vehicle fields below come from this reloaded record, not from tempCarView, which
            // only supplies the id.
            TempRegistrationOperation tempRegistrationOperation = new TempRegistrationOperationDAO(uow).GetById(tempCarView.Id);
            object oMissing = WordHelper.OpenWorkbook();
            // The template is chosen by the PrintTypeConsts value. The old and new layouts differ
            // only in this constant and in the placeholders they fill.
            object doc = WordHelper.GetDoc(PrintTypeConsts.PrintActOfCheckupOneCar, ref oMissing, null, true);
            // The null check applies only when templatesType is "2". In service mode a missing
            // template throws. Otherwise the method returns before ReleaseWord, and nothing is
            // printed.
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            // Builds the act number from the stored value. If it parses as an integer, it becomes
            // code/inspector/six-digit number: inspectorateCode 12, inspector "7" and stored "345"
            // give "12/7/000345". Non-numeric values are printed unchanged. If no act number is
            // stored, null is passed to ActNumber.
            string number = null;
            string num =
                new CheckupTempRegistrationCarOperationDAO(uow).
                    GetCheckupNumberOfAct(tempRegistrationOperation.Id);
            if (num != null)
            {
                int numberOfAct;
                if (int.TryParse(num, out numberOfAct))
                    number = string.Format("{0}/{1}/{2:000000}", inspectorateCode, inspectorNumberForActCheckup, numberOfAct);
                else
                    number = num;

            }
            WordHelper.SetTemplate(doc, oMissing, "ActNumber", number);
            // The date fields use today's date at print time, not the checkup date. The month is
            // written as the full month name in the current culture.
            WordHelper.SetTemplate(doc, oMissing, "DayTO", DateTime.Today.Day.ToString());
            WordHelper.SetTemplate(doc, oMissing, "MonthTO", String.Format("{0:MMMM}", DateTime.Today).ToString());
            WordHelper.SetTemplate(doc, oMissing, "YearTO", DateTime.Today.Year.ToString());
            // Joins inspectorate name and inspector full name with a comma and no space. Each
            // GetByIdWithoutItems call is a separate lookup; both entities are fetched again
            // further down.
            WordHelper.SetTemplate(doc, oMissing, "INSP_NAME",
                string.Format("{0},{1}", new InspectorateDAO(uow).GetByIdWithoutItems(inspectorate_Id).Name, new InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).FullName));
            WordHelper.SetTemplate(doc, oMissing, "OWNER", currentPerson.Name);
            // SingleOrDefault gives null when the operation has no Checkup-type special document,
            // which prints a space in TALON_SERIE_NUM. It throws if there is more than one.
            OperationSpecialDocument operationSpecialDocument =
                operation.OperationSpecialDocument.SingleOrDefault(x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup);
            // removeCommas is passed through so that ReportHelper.RemoveCommas decides whether
            // commas stay in the printed address.
            WordHelper.SetTemplate(doc, oMissing, "ADDRESS",
                 ReportHelper.RemoveCommas(currentPerson.Address, removeCommas));
            WordHelper.SetTemplate(doc, oMissing, "Mark", tempRegistrationOperation.MarkName);
            // Aggregate numbers go through CarValidate.CheckAggregateNumber before printing. In
            // this layout its result is printed as is, including the sentinel text that the new
            // layout tests for.
            WordHelper.SetTemplate(doc, oMissing, "ZavodNum", CarValidate.CheckAggregateNumber(tempRegistrationOperation.WorkNumber));
            // A single space stands in for a missing issue year, so the placeholder is still
            // overwritten.
            WordHelper.SetTemplate(doc, oMissing, "OutputYear", tempRegistrationOperation.IssueYear.HasValue ? tempRegistrationOperation.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(doc, oMissing, "GosNum", tempRegistrationOperation.GRZNumber);
            WordHelper.SetTemplate(doc, oMissing, "EngNum", CarValidate.CheckAggregateNumber(tempRegistrationOperation.EngineNumber));
            WordHelper.SetTemplate(doc, oMissing, "KPPNum", CarValidate.CheckAggregateNumber(tempRegistrationOperation.TransmissionNumber));
            // Main axle number, followed by "/" and the other axle number only when that one is
            // not blank. For example, main "A1" and other "B2" print "A1/B2", each after
            // CheckAggregateNumber.
            WordHelper.SetTemplate(doc, oMissing, "MOST1", CarValidate.CheckAggregateNumber(tempRegistrationOperation.MainAxleNumber) + (!String.IsNullOrWhiteSpace(tempRegistrationOperation.OtherAxleNumber) ? "/" + CarValidate.CheckAggregateNumber(tempRegistrationOperation.OtherAxleNumber) : String.Empty));
            WordHelper.SetTemplate(doc, oMissing, "TALON_SERIE_NUM", operationSpecialDocument != null ? operationSpecialDocument.SpecialDocument.SerieNumber : " ");
            WordHelper.SetTemplate(doc, oMissing, "INSP_NAME1", new InspectorateDAO(uow).GetByIdWithoutItems(inspectorate_Id).Name);
            // The outcome is chosen by exact string comparison of the result name with the passed
            // text. Any other name is printed as the defect text, and the vehicle is marked
            // faulty.
            if (operation.CheckupResult.Name != "ТО пройден")
            {
                WordHelper.SetTemplate(doc, oMissing, "TECH_ERRORS", operation.CheckupResult.Name);
                WordHelper.SetTemplate(doc, oMissing, "RESULT", "НЕИСПРАВНА");
            }
            else
            {
                WordHelper.SetTemplate(doc, oMissing, "TECH_ERRORS", "НЕ ОБНАРУЖЕНЫ");
                WordHelper.SetTemplate(doc, oMissing, "RESULT", "ИСПРАВНА");
            }
            // Each payment is appended as " ShortName № Number Sum" with "р.;", so two payments
            // give " A № 1 500р.; B № 2 300р.;". An empty list prints the fixed absence text
            // instead.
            List<PaymentDocument> lst = new PaymentDocumentDAO(uow).GetOnOperation(operation.Id);
            if (lst.Count > 0)
            {
                string paymen = "";
                foreach (PaymentDocument currentPaymen in lst)
                {
                    paymen = paymen + " " + currentPaymen.PaymentDocumentType.ShortName + " № " + currentPaymen.Number + " " + currentPaymen.MoneySum + "р.;";
                }
                WordHelper.SetTemplate(doc, oMissing, "Payment", paymen);
            }
            else
                WordHelper.SetTemplate(doc, oMissing, "Payment", "ОТСУТСТВУЕТ");
            WordHelper.SetTemplate(doc, oMissing, "INSPECTOR", new InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).FullName);
            // Called last, after every placeholder has been set.
            WordHelper.ReleaseWord(oMissing, doc);
        }

        /// <summary>
        /// Fills the newer act layout. Its parameter order differs from the older method. The
        /// vehicle is loaded through operation.TempRegistrationOperation_Id, and .Value throws if
        /// that id is null. Beyond the old fields, it splits the plate, identity document and
        /// reasons across several placeholders and marks a cell chosen by the result id.
        /// </summary>
        public static void PrintCheckupOneCarOperationNew(CheckupTempRegistrationCarOperation operation, PersonView currentPerson,
            UnitOfWork uow, int inspectorateCode, string inspectorNumberOfActCheckup, long Inspectorate_Id, long inspector_Id, string templatesType, bool removeCommas)
        {
            TempRegistrationOperationDAO temprOperationDAO = new TempRegistrationOperationDAO(uow);
            TempRegistrationOperation tempRegistrationOperation;
            // GetByIdForPrint is used here, while the older layout uses GetById.
            tempRegistrationOperation = temprOperationDAO.GetByIdForPrint(operation.TempRegistrationOperation_Id.Value);

            object oMissing = WordHelper.OpenWorkbook();
            object doc = WordHelper.GetDoc(PrintTypeConsts.PrintActOfCheckupOneCarNew, ref oMissing, null, true);
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            string number = null;
            // Same act number rule as the older layout: a numeric stored value becomes
            // code/inspector/six digits, and a non-numeric one is printed as stored.
            string num =
                new CheckupTempRegistrationCarOperationDAO(uow).
                    GetCheckupNumberOfAct(tempRegistrationOperation.Id);
            if (num != null)
            {
                int numberOfAct;
                if (int.TryParse(num, out numberOfAct))
                    number = string.Format("{0}/{1}/{2:000000}", inspectorateCode, inspectorNumberOfActCheckup, numberOfAct);
                else
                    number = num;

            }
            WordHelper.SetTemplate(doc, oMissing, "ActNumber", number);
            WordHelper.SetTemplate(doc, oMissing, "InspectorateName", new InspectorateDAO(uow).GetByIdWithoutItems(Inspectorate_Id).Name);
            WordHelper.SetTemplate(doc, oMissing, "DayTO", DateTime.Today.Day.ToString());
            WordHelper.SetTemplate(doc, oMissing, "MonthTO", String.Format("{0:MMMM}", DateTime.Today).ToString());
            WordHelper.SetTemplate(doc, oMissing, "YearTO", DateTime.Today.Year.ToString());
            // Plates of ten or more characters are split by position. Characters 0–3 go to
            // GrzNumber, 5–6 to GrzSerie, and 8–9 to GrzRegion, plus character 10 only when the
            // length is exactly 11. For example, "1234 XY 56" gives "12 34", "XY" and "56", and
            // "1234 XY 567" gives region "567". Characters 4 and 7 are skipped.
            if (!string.IsNullOrEmpty(tempRegistrationOperation.GRZNumber) && tempRegistrationOperation.GRZNumber.Length >= 10)
            {
                WordHelper.SetTemplate(doc, oMissing, "GrzSerie", string.Format("{0}{1}", tempRegistrationOperation.GRZNumber[5], tempRegistrationOperation.GRZNumber[6]));
                WordHelper.SetTemplate(doc, oMissing, "GrzNumber", string.Format("{0}{1} {2}{3}", tempRegistrationOperation.GRZNumber[0], tempRegistrationOperation.GRZNumber[1], tempRegistrationOperation.GRZNumber[2], tempRegistrationOperation.GRZNumber[3]));
                WordHelper.SetTemplate(doc, oMissing, "GrzRegion", string.Format("{0}{1}{2}", tempRegistrationOperation.GRZNumber[8], tempRegistrationOperation.GRZNumber[9], tempRegistrationOperation.GRZNumber.Length == 11 ? tempRegistrationOperation.GRZNumber[10].ToString() : ""));
            }
            else
            {
                // A shorter or empty plate cannot be split. The whole value goes into GrzSerie and
                // the other two parts stay empty.
                WordHelper.SetTemplate(doc, oMissing, "GrzNumber", "");
                WordHelper.SetTemplate(doc, oMissing, "GrzSerie", !string.IsNullOrEmpty(tempRegistrationOperation.GRZNumber) ? tempRegistrationOperation.GRZNumber : "");
                WordHelper.SetTemplate(doc, oMissing, "GrzRegion", "");
            }
            WordHelper.SetTemplate(doc, oMissing, "CarNameMark", tempRegistrationOperation.CarNameName);
            WordHelper.SetTemplate(doc, oMissing, "CarNameMark2",tempRegistrationOperation.MarkName);
            WordHelper.SetTemplate(doc, oMissing, "IssueYear", tempRegistrationOperation.IssueYear.HasValue ? tempRegistrationOperation.IssueYear.ToString() : " ");
            // CheckAggregateNumber is evaluated twice per number. When it returns the sentinel
            // text, the VIN field gets a space and the engine field gets "НЕТ".
            if (CarValidate.CheckAggregateNumber(tempRegistrationOperation.WorkNumber) != "Номер отсутствует")
            {
                WordHelper.SetTemplate(doc, oMissing, "WorkNumberVIN", CarValidate.CheckAggregateNumber(tempRegistrationOperation.WorkNumber));
            }
            else
            {
                WordHelper.SetTemplate(doc, oMissing, "WorkNumberVIN", " ");
            }
            if (CarValidate.CheckAggregateNumber(tempRegistrationOperation.EngineNumber) != "Номер отсутствует")
            {
                WordHelper.SetTemplate(doc, oMissing, "EngineNumber", CarValidate.CheckAggregateNumber(tempRegistrationOperation.EngineNumber));
            }
            else
            {
                WordHelper.SetTemplate(doc, oMissing, "EngineNumber", "НЕТ");
            }
            // Adds a labelled part for each number that is not null. An empty string still
            // produces its label. These raw numbers are not passed through CheckAggregateNumber.
            WordHelper.SetTemplate(doc, oMissing, "OtherNumber",
                  (tempRegistrationOperation.TransmissionNumber != null ? " КПП: " + tempRegistrationOperation.TransmissionNumber : "")
                + (tempRegistrationOperation.MainAxleNumber != null ? " Осн. мост: " + tempRegistrationOperation.MainAxleNumber : "")
                + (tempRegistrationOperation.OtherAxleNumber != null ? " Доп. мост: " + tempRegistrationOperation.OtherAxleNumber : ""));
            WordHelper.SetTemplate(doc, oMissing, "PersonName",
                currentPerson.Name);
            // The identity document is divided between two fields: GetFirstTillWhitespace with
            // limit 20 for the first, and GetRestFromWhitespace with the same limit for the
            // second. Either field falls back to a space when empty.
            WordHelper.SetTemplate(doc, oMissing, "IdentityDocument",
                (!string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(currentPerson.FullIdentituDocument, 20)) ?
                ReportHelper.GetFirstTillWhitespace(currentPerson.FullIdentituDocument, 20) : " "));
            WordHelper.SetTemplate(doc, oMissing, "IdentityDocument2", 
                (!string.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(currentPerson.FullIdentituDocument, 20, 0)) ?
                ReportHelper.GetRestFromWhitespace(currentPerson.FullIdentituDocument, 20, 0) : " "));
            // The authority document fields are always fixed text: a dash in the first and a space
            // in the second.
            WordHelper.SetTemplate(doc, oMissing, "EmpoweredDocument", "-");
            WordHelper.SetTemplate(doc, oMissing, "EmpoweredDocument2", " ");
            // PersonName and PersonFullName both receive currentPerson.Name.
            WordHelper.SetTemplate(doc, oMissing, "PersonFullName",
                currentPerson.Name);
            WordHelper.SetTemplate(doc, oMissing, "PersonAddress",
                ReportHelper.RemoveCommas(currentPerson.Address, removeCommas));
            // The result name is split into five pieces with limits 80, 80, 80, 80 and 1000, and
            // entries 0–4 are read. A blank name fills all five fields with empty strings rather
            // than spaces.
            string reasons = operation.CheckupResult.Name;
            if (!string.IsNullOrWhiteSpace(reasons))
            {
                List<string> splitReasons =
                    StringParser.GetSplit(5, reasons, 80, 80, 80, 80, 1000);

                WordHelper.SetTemplate(doc, oMissing, "Reason1", splitReasons[0]);
                WordHelper.SetTemplate(doc, oMissing, "Reason2", splitReasons[1]);
                WordHelper.SetTemplate(doc, oMissing, "Reason3", splitReasons[2]);
                WordHelper.SetTemplate(doc, oMissing, "Reason4", splitReasons[3]);
                WordHelper.SetTemplate(doc, oMissing, "Reason5", splitReasons[4]);
            }
            else
            {
                WordHelper.SetTemplate(doc, oMissing, "Reason1", "");
                WordHelper.SetTemplate(doc, oMissing, "Reason2", "");
                WordHelper.SetTemplate(doc, oMissing, "Reason3", "");
                WordHelper.SetTemplate(doc, oMissing, "Reason4", "");
                WordHelper.SetTemplate(doc, oMissing, "Reason5", "");
            }
            // Marks one cell according to the result id. The second argument is 1, 2 or 3 for the
            // three single results, and 4 for any of the six fault ids. Any other result id marks
            // no cell.
            if (operation.CheckupResult_Id == CheckupResultConsts.NoGostax)
            {
                WordHelper.SetCellCross(doc, 1, 1, 1);
            }
            else if (operation.CheckupResult_Id == CheckupResultConsts.NoDocuments)
            {
                WordHelper.SetCellCross(doc, 1, 2, 1);
            }
            else if (operation.CheckupResult_Id == CheckupResultConsts.BadInfo)
            {
                WordHelper.SetCellCross(doc, 1, 3, 1);
            }
            else if (operation.CheckupResult_Id == CheckupResultConsts.FailureOfTheSteering
                || operation.CheckupResult_Id == CheckupResultConsts.EngineTrouble
                || operation.CheckupResult_Id == CheckupResultConsts.TroubleWithLightingDevice
                || operation.CheckupResult_Id == CheckupResultConsts.TroubleWithWeelssOrTrack
                || operation.CheckupResult_Id == CheckupResultConsts.NotOffered
                || operation.CheckupResult_Id == CheckupResultConsts.OtherTrouble)
            {
                WordHelper.SetCellCross(doc, 1, 4, 1);
            }
            // This layout prints the inspector's InitialsName, while the older one prints
            // FullName.
            WordHelper.SetTemplate(doc, oMissing, "INSPECTOR", new InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).InitialsName);
            // Payments use the same concatenated format and absence text as the older layout.
            List<PaymentDocument> lst = new PaymentDocumentDAO(uow).GetOnOperation(operation.Id);
            if (lst.Count > 0)
            {
                string paymen = "";
                foreach (PaymentDocument currentPaymen in lst)
                {
                    paymen = paymen + " " + currentPaymen.PaymentDocumentType.ShortName + " № " + currentPaymen.Number + " " + currentPaymen.MoneySum + "р.;";
                }
                WordHelper.SetTemplate(doc, oMissing, "Payment", paymen);
            }
            else
                WordHelper.SetTemplate(doc, oMissing, "Payment", "ОТСУТСТВУЕТ");
            WordHelper.ReleaseWord(oMissing, doc);
        }
        /// <summary>
        /// Prints a blank copy of the older act. It writes a single space into the same twenty
        /// placeholders that the filled version sets, and it uses no data access.
        /// </summary>
        public static void PrintEmptyCheckupOneCarOperation(string templatesType)
        {
            object oMissing = WordHelper.OpenWorkbook();

            object doc = WordHelper.GetDoc(PrintTypeConsts.PrintActOfCheckupOneCar, ref oMissing, null, true);
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }

            WordHelper.SetTemplate(doc, oMissing, "DayTO", " ");
            WordHelper.SetTemplate(doc, oMissing, "MonthTO", " ");
            WordHelper.SetTemplate(doc, oMissing, "YearTO", " ");
            WordHelper.SetTemplate(doc, oMissing, "INSP_NAME", " ");
            WordHelper.SetTemplate(doc, oMissing, "OWNER", " ");
            WordHelper.SetTemplate(doc, oMissing, "ADDRESS", " ");
            WordHelper.SetTemplate(doc, oMissing, "Mark", " ");
            WordHelper.SetTemplate(doc, oMissing, "ZavodNum", " ");
            WordHelper.SetTemplate(doc, oMissing, "OutputYear", " ");
            WordHelper.SetTemplate(doc, oMissing, "GosNum", " ");
            WordHelper.SetTemplate(doc, oMissing, "EngNum", " ");
            WordHelper.SetTemplate(doc, oMissing, "KPPNum", " ");
            WordHelper.SetTemplate(doc, oMissing, "MOST1", " ");
            WordHelper.SetTemplate(doc, oMissing, "TALON_SERIE_NUM", " ");
            WordHelper.SetTemplate(doc, oMissing, "INSP_NAME1", " ");
            WordHelper.SetTemplate(doc, oMissing, "TECH_ERRORS", " ");
            WordHelper.SetTemplate(doc, oMissing, "RESULT", " ");
            WordHelper.SetTemplate(doc, oMissing, "INSPECTOR", " ");
            WordHelper.SetTemplate(doc, oMissing, "ActNumber", " ");
            WordHelper.SetTemplate(doc, oMissing, "Payment", " ");
            WordHelper.ReleaseWord(oMissing, doc);
        }
        /// <summary>
        /// Prints a blank copy of the newer act. Every placeholder gets a space, and SetCellCross
        /// is never called, so no result cell is marked.
        /// </summary>
        public static void PrintEmptyCheckupOneCarOperationNew(string templatesType)
        {
            object oMissing = WordHelper.OpenWorkbook();

            object doc = WordHelper.GetDoc(PrintTypeConsts.PrintActOfCheckupOneCarNew, ref oMissing, null, true);
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }


            WordHelper.SetTemplate(doc, oMissing, "InspectorateName", " ");
            WordHelper.SetTemplate(doc, oMissing, "DayTO", " ");
            WordHelper.SetTemplate(doc, oMissing, "MonthTO", " ");
            WordHelper.SetTemplate(doc, oMissing, "YearTO", " ");

            WordHelper.SetTemplate(doc, oMissing, "GrzSerie", " ");
            WordHelper.SetTemplate(doc, oMissing, "GrzNumber", " ");
            WordHelper.SetTemplate(doc, oMissing, "GrzRegion", " ");

            WordHelper.SetTemplate(doc, oMissing, "CarNameMark", " ");
            WordHelper.SetTemplate(doc, oMissing, "CarNameMark2", " ");
            WordHelper.SetTemplate(doc, oMissing, "IssueYear", " ");

            WordHelper.SetTemplate(doc, oMissing, "WorkNumberVIN", " ");
            WordHelper.SetTemplate(doc, oMissing, "EngineNumber", " ");
            WordHelper.SetTemplate(doc, oMissing, "OtherNumber", " ");
            WordHelper.SetTemplate(doc, oMissing, "PersonName", " ");
            WordHelper.SetTemplate(doc, oMissing, "IdentityDocument", " ");
            WordHelper.SetTemplate(doc, oMissing, "IdentityDocument2", " ");
            WordHelper.SetTemplate(doc, oMissing, "EmpoweredDocument", " ");
            WordHelper.SetTemplate(doc, oMissing, "EmpoweredDocument2", " ");
            WordHelper.SetTemplate(doc, oMissing, "PersonFullName", " ");
            WordHelper.SetTemplate(doc, oMissing, "PersonAddress", " ");
            WordHelper.SetTemplate(doc, oMissing, "Reason1", " ");
            WordHelper.SetTemplate(doc, oMissing, "Reason2", " ");
            WordHelper.SetTemplate(doc, oMissing, "Reason3", " ");
            WordHelper.SetTemplate(doc, oMissing, "Reason4", " ");
            WordHelper.SetTemplate(doc, oMissing, "Reason5", " ");
            WordHelper.SetTemplate(doc, oMissing, "INSPECTOR", " ");
            WordHelper.SetTemplate(doc, oMissing, "ActNumber", " ");
            WordHelper.SetTemplate(doc, oMissing, "Payment", " ");
            WordHelper.ReleaseWord(oMissing, doc);
        }

        /// <summary>
        /// Fills the declaration from the view's own text fields, not from a reloaded operation.
        /// The person is loaded by Person_Id.Value, which throws when the view has no person.
        /// nameRegion is written as given.
        /// </summary>
        public static void PrintDeclarationCheckupOneCar(
            TempRegistrationView tempCarView, UnitOfWork uow, string templatesType, string nameRegion)
        {
            object oMissing = WordHelper.OpenWorkbook();
            object doc = WordHelper.GetDoc(PrintTypeConsts.PrintDeclarationCheckupOneCar, ref oMissing, null, true);
            if (templatesType == "2" && doc == null)
            {
                if (WordHelper.IsService)
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                else
                    return;
            }
            PersonView person =
                new PersonViewDAO(uow).GetById(tempCarView.Person_Id.Value);
            WordHelper.SetTemplate(doc, oMissing, "CarName", tempCarView.CarName);
            WordHelper.SetTemplate(doc, oMissing, "NameRegion", nameRegion);
            // The name is spread over three fields. Name1 takes the first piece up to 60. The
            // remainder is split again at 60 into Name2 and Name3, each replaced by a space when
            // blank. Name1 has no such fallback.
            WordHelper.SetTemplate(doc, oMissing, "Name1", ReportHelper.GetFirstTillWhitespace(person.Name, 60));
            string name2str = ReportHelper.GetRestFromWhitespace(person.Name, 60, 0);
            WordHelper.SetTemplate(doc, oMissing, "Name2",
                                  !string.IsNullOrWhiteSpace(ReportHelper.GetFirstTillWhitespace(name2str, 60)) ? ReportHelper.GetFirstTillWhitespace(name2str, 60) : " ");
            WordHelper.SetTemplate(doc, oMissing, "Name3",
                                    !string.IsNullOrWhiteSpace(ReportHelper.GetRestFromWhitespace(name2str, 60, 0)) ? ReportHelper.GetRestFromWhitespace(name2str, 60, 0) : " ");
            WordHelper.SetTemplate(doc, oMissing, "Mark", tempCarView.Mark);
            WordHelper.SetTemplate(doc, oMissing, "IssueYear", tempCarView.IssueYear.HasValue ? tempCarView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(doc, oMissing, "WorkNumber", tempCarView.WorkNumberText);
            // EngineModel, PSM and EPGUNUMBER always print a space, and SVR prints an empty
            // string. None of them read any data.
            WordHelper.SetTemplate(doc, oMissing, "EngineModel", " ");
            WordHelper.SetTemplate(doc, oMissing, "EngineNumber", tempCarView.EngineNumberText);
            WordHelper.SetTemplate(doc, oMissing, "TransmisionNumber", tempCarView.TransmissionNumberText);
            WordHelper.SetTemplate(doc, oMissing, "MainAxleNumber", tempCarView.MainAxleNumberText);
            WordHelper.SetTemplate(doc, oMissing, "OtherAxleNumber", tempCarView.OtherAxleNumbersText);
            // Color and, below, Phone fall back to a space when blank.
            WordHelper.SetTemplate(doc, oMissing, "Color", !string.IsNullOrWhiteSpace(tempCarView.Color) ? tempCarView.Color : " ");
            WordHelper.SetTemplate(doc, oMissing, "PSM", " ");
            WordHelper.SetTemplate(doc, oMissing, "SVR", "");
            WordHelper.SetTemplate(doc, oMissing, "GRZ", tempCarView.GRZNumber);
            WordHelper.SetTemplate(doc, oMissing, "Phone", !string.IsNullOrWhiteSpace(person.PhoneNumber) ? person.PhoneNumber : " ");
            WordHelper.SetTemplate(doc, oMissing, "EPGUNUMBER", " ");
            WordHelper.ReleaseWord(oMissing, doc);
        }
    }
}
