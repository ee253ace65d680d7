/*
 * Fills Word or Open Office act templates for the checkup of one car. There is one filled form and
 * two blank ones, for the older and the newer template. Every method follows the same order:
 * OpenWorkbook, then GetDoc for a template constant, then a guard on a missing template, then
 * SetTemplate calls that fill named placeholders, then ReleaseWord. The filled form reads the
 * owner, any juridical person, payments, the checkup note and the inspector through DAOs that
 * share the given UnitOfWork. The blank forms write a single space into every placeholder of their
 * template.
 */
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common.Helpers;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    public partial class CarDataControlPrinter
    {
        /// <summary>
        /// Builds the checkup act for the new template from the car, the operation and the person.
        /// The act number, person documents, payment list and the five-line check note are derived
        /// values. The checkup result is marked by a cross in a table cell.
        /// </summary>
        public static void PrintCheckupOneCarOperationNew(CarView carView, CheckupOperationView operationView, PersonView currentPerson, UnitOfWork uow, string templatesType, long inspectorate_Id, long inspector_Id, int inspectorateCode, string numberOfActForCheckup, bool removeCommas)
        {
            // A physical person needs no lookup. Otherwise carView.Person_Id must have a value,
            // because Nullable.Value throws when it is empty.
            var empoweredPerson = currentPerson.IsPhysical ? null
                : new JuridicalPersonDAO(uow).GetById(carView.Person_Id.Value);

            object missing = WordHelper.OpenWorkbook();
            object docfile = WordHelper.GetDoc(PrintTypeConsts.PrintActOfCheckupOneCarNew,
                ref missing);

            #region Common Data

            // Only the template type "2" with a missing document is caught here. In service mode
            // it throws, so the caller sees the failure. Otherwise the method returns quietly and
            // ReleaseWord is never reached.
            if (templatesType == "2" && docfile == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            var date = operationView.OperationDate.Value;
            string actNumber = null;
            // A stored series number wins. Otherwise a numeric NumberOfAct is expanded:
            // inspectorateCode 45, numberOfActForCheckup "7" and NumberOfAct "123" give
            // "45/7/000123". A non-numeric value, null included, is kept as it is.
            if (string.IsNullOrWhiteSpace(operationView.ActSerieNumber))
            {
                long pNumber = 0;
                actNumber = !long.TryParse(operationView.NumberOfAct, out pNumber)
                    ? operationView.NumberOfAct
                    : string.Format("{0}/{1}/{2:000000}", inspectorateCode, numberOfActForCheckup, pNumber);
            }
            else
            {
                actNumber = operationView.ActSerieNumber;
            }

            // An empty act number is written as a single space, the same filler the blank forms
            // use.
            WordHelper.SetTemplate(docfile, missing, "ActNumber", string.IsNullOrWhiteSpace(actNumber) ? " " : actNumber);
            WordHelper.SetTemplate(docfile, missing, "InspectorateName", new InspectorateDAO(uow).GetByIdWithoutItems(inspectorate_Id).Name);
            WordHelper.SetTemplate(docfile, missing, "DayTO", date.Day.ToString());
            // MMMM prints the full month name in the current culture.
            WordHelper.SetTemplate(docfile, missing, "MonthTO", string.Format("{0:MMMM}", date));
            WordHelper.SetTemplate(docfile, missing, "YearTO", date.Year.ToString());
            WordHelper.SetTemplate(docfile, missing, "GrzSerie", carView.GrzSerie);
            // A number of 7 prints as "0007". The region on the next line pads 5 to "05".
            WordHelper.SetTemplate(docfile, missing, "GrzNumber", string.Format("{0:0000}", carView.GrzNumber));
            WordHelper.SetTemplate(docfile, missing, "GrzRegion", carView.GrzRegion.ToString().PadLeft(2, '0'));
            WordHelper.SetTemplate(docfile, missing, "CarNameMark", carView.CarName);
            WordHelper.SetTemplate(docfile, missing, "CarNameMark2", carView.Mark);
            WordHelper.SetTemplate(docfile, missing, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            var frontNumber = string.Empty;
            // CheckAggregateNumber returns "Номер отсутствует" when there is no usable number.
            // Only another result is kept as the front part of the field.
            if (CarValidate.CheckAggregateNumber(carView.WorkNumber) != "Номер отсутствует")
            {
                frontNumber += CarValidate.CheckAggregateNumber(carView.WorkNumber);
            }
            // The comma goes in only when both parts exist. Work number "A1" with VIN "X" gives
            // "A1, X". With no work number the VIN stands alone.
            frontNumber += !string.IsNullOrEmpty(frontNumber) && !string.IsNullOrEmpty(carView.VIN) ? ", " + carView.VIN : carView.VIN;
            WordHelper.SetTemplate(docfile, missing, "WorkNumberVIN", frontNumber);
            // A missing engine number prints as "НЕТ" rather than as the sentinel text.
            if (CarValidate.CheckAggregateNumber(carView.EngineNumber) != "Номер отсутствует")
            {
                WordHelper.SetTemplate(docfile, missing, "EngineNumber", CarValidate.CheckAggregateNumber(carView.EngineNumber));
            }
            else
            {
                WordHelper.SetTemplate(docfile, missing, "EngineNumber", "НЕТ");
            }
            // Each part appears only when its raw number is not null, but the printed text comes
            // from the matching *Text property. With only a transmission number set, the field
            // reads " КПП: " plus that text.
            WordHelper.SetTemplate(docfile, missing, "OtherNumber", (carView.TransmissionNumber != null ? " КПП: " + carView.TransmissionNumberText : "") +
                (carView.MainAxleNumber != null ? " Осн. мост: " + carView.MainAxleNumberText : "") + (carView.OtherAxleNumbers != null ? " Доп. мост: " + carView.OtherAxleNumbersText : ""));

            // For a juridical person, the empowered representative's name and document fill the
            // person fields.
            if (empoweredPerson != null)
            {
                WordHelper.SetTemplate(docfile, missing, "PersonName", empoweredPerson.FullEmpoweredName);
                // The document text is split in two. The GetFirstTillWhitespace piece, limited to
                // 20, goes on the first line and the GetRestFromWhitespace piece goes on the
                // second. An empty piece becomes a single space.
                WordHelper.SetTemplate(docfile, missing, "IdentityDocument", !string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(empoweredPerson.FullEmpoweredIdentituDocument, 20)) ? ReportHelper.GetFirstTillWhitespace(empoweredPerson.FullEmpoweredIdentituDocument, 20) : " ");
                WordHelper.SetTemplate(docfile, missing, "IdentityDocument2", !string.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(empoweredPerson.FullEmpoweredIdentituDocument, 20, 0)) ? ReportHelper.GetRestFromWhitespace(empoweredPerson.FullEmpoweredIdentituDocument, 20, 0) : " ");
                WordHelper.SetTemplate(docfile, missing, "EmpoweredDocument", !string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(currentPerson.IdentityDocument, 20)) ? ReportHelper.GetFirstTillWhitespace(currentPerson.IdentityDocument, 20) : " ");
                WordHelper.SetTemplate(docfile, missing, "EmpoweredDocument2", !string.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(currentPerson.IdentityDocument, 20, 0)) ? ReportHelper.GetRestFromWhitespace(currentPerson.IdentityDocument, 20, 0) : " ");
                WordHelper.SetTemplate(docfile, missing, "EmpoweredDocument", empoweredPerson.EmpoweredAuthorityDocumentType);
                WordHelper.SetTemplate(docfile, missing, "EmpoweredDocument2", string.Format("номер {0}, c {1} по {2}", empoweredPerson.EmpoweredAuthorityDocumentNumber, string.Format("{0:dd.MM.yyyy}", empoweredPerson.EmpoweredAuthorityDocumentBeginDate), string.Format("{0:dd.MM.yyyy}", empoweredPerson.EmpoweredAuthorityDocumentEndDate)));
            }
            else
            {
                // For a physical person the current person's own document is printed, and the
                // empowerment fields get "-" and a space.
                WordHelper.SetTemplate(docfile, missing, "PersonName", currentPerson.Name);
                WordHelper.SetTemplate(docfile, missing, "IdentityDocument", !string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(currentPerson.FullIdentituDocument, 20)) ? ReportHelper.GetFirstTillWhitespace(currentPerson.FullIdentituDocument, 20) : " ");
                WordHelper.SetTemplate(docfile, missing, "IdentityDocument2", !string.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(currentPerson.FullIdentituDocument, 20, 0)) ? ReportHelper.GetRestFromWhitespace(currentPerson.FullIdentituDocument, 20, 0) : " ");
                WordHelper.SetTemplate(docfile, missing, "EmpoweredDocument", "-");
                WordHelper.SetTemplate(docfile, missing, "EmpoweredDocument2", " ");
            }

            // The payment collection must not be null, since Count is read directly.
            var payment = new PaymentDocumentDAO(uow).GetOnOperation(operationView.Id);
            if (payment.Count > 0)
            {
                string temp = "";
                // Each document adds " ShortName № Number MoneySumр.;". Two payments produce two
                // such segments one after another.
                foreach (var x in payment)
                {
                    temp += " " + x.PaymentDocumentType.ShortName + " № " + x.Number + " " + x.MoneySum + "р.;";
                }
                WordHelper.SetTemplate(docfile, missing, "Payment", temp);
            }
            else
            {
                // With no payment documents the field reads "ОТСУТСТВУЕТ" instead of being left
                // blank.
                WordHelper.SetTemplate(docfile, missing, "Payment", "ОТСУТСТВУЕТ");
            }
            WordHelper.SetTemplate(docfile, missing, "PersonFullName", currentPerson.Name);
            WordHelper.SetTemplate(docfile, missing, "PersonAddress", ReportHelper.RemoveCommas(currentPerson.Address, removeCommas));

            #endregion Common Data

            #region CheckResult

            // The check note is spread over Reason1..Reason4. Each line takes the
            // GetFirstTillWhitespace piece of the remainder with a limit of 80, and the rest is
            // passed on to the next line.
            var checkNote = new CheckupRegisteredCarOperationDAO(uow)
                .GetCheckupResultNote(operationView.Id);
            WordHelper.SetTemplate(docfile, missing, "Reason1", ReportHelper.GetFirstTillWhitespace(checkNote, 80));
            string restCheckNote = ReportHelper.GetRestFromWhitespace(checkNote, 80);
            WordHelper.SetTemplate(docfile, missing, "Reason2", ReportHelper.GetFirstTillWhitespace(restCheckNote, 80));
            string restCheckNote2 = ReportHelper.GetRestFromWhitespace(restCheckNote, 80);
            WordHelper.SetTemplate(docfile, missing, "Reason3", ReportHelper.GetFirstTillWhitespace(restCheckNote2, 80));
            string restCheckNote3 = ReportHelper.GetRestFromWhitespace(restCheckNote2, 80);
            WordHelper.SetTemplate(docfile, missing, "Reason4", ReportHelper.GetFirstTillWhitespace(restCheckNote3, 80));
            string restCheckNote4 = ReportHelper.GetRestFromWhitespace(restCheckNote3, 80);
            // Reason5 gets everything still left, with no limit applied.
            WordHelper.SetTemplate(docfile, missing, "Reason5", restCheckNote4);

            #endregion CheckResult

            // The second argument picks which box of table 1 is crossed, from 1 to 4. The four
            // fault results share box 4. A result not listed here leaves every box empty.
            if (operationView.CheckupResultId == CheckupResultConsts.NoGostax)
            {
                WordHelper.SetCellCross(docfile, 1, 1, 1);
            }
            else if (operationView.CheckupResultId == CheckupResultConsts.NoDocuments)
            {
                WordHelper.SetCellCross(docfile, 1, 2, 1);
            }
            else if (operationView.CheckupResultId == CheckupResultConsts.BadInfo)
            {
                WordHelper.SetCellCross(docfile, 1, 3, 1);
            }
            else if (operationView.CheckupResultId == CheckupResultConsts.FailureOfTheSteering
                    || operationView.CheckupResultId == CheckupResultConsts.EngineTrouble
                    || operationView.CheckupResultId == CheckupResultConsts.TroubleWithLightingDevice
                    || operationView.CheckupResultId == CheckupResultConsts.TroubleWithWeelssOrTrack
                    || operationView.CheckupResultId == CheckupResultConsts.NotOffered
                    || operationView.CheckupResultId == CheckupResultConsts.OtherTrouble)
            {
                WordHelper.SetCellCross(docfile, 1, 4, 1);
            }

            // The inspector is loaded by id and printed by initials and name. A missing inspector
            // would make InitialsName fail on a null result.
            WordHelper.SetTemplate(docfile, missing, "INSPECTOR", new InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).InitialsName);

            // ReleaseWord comes last, after every placeholder and cell has been set on the open
            // document.
            WordHelper.ReleaseWord(missing, docfile);
        }

        /// <summary>
        /// Prints a blank act on the older PrintActOfCheckupOneCar template. Its placeholder names
        /// differ from those of the new template.
        /// </summary>
        public static void PrintEmptyCheckupOneCarOperation(string templatesType)
        {
            object missing = WordHelper.OpenWorkbook();
            object docfile = WordHelper.GetDoc(PrintTypeConsts.PrintActOfCheckupOneCar,
                ref missing);

            #region Common Data

            // Same missing-template guard as in the filled form: throw in service mode, return
            // otherwise.
            if (templatesType == "2" && docfile == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }

            // The act number gets an underscore line, so it can be written in by hand. Every other
            // field gets a single space.
            WordHelper.SetTemplate(docfile, missing, "ActNumber", "_______________");

            WordHelper.SetTemplate(docfile, missing, "DayTO", " ");
            WordHelper.SetTemplate(docfile, missing, "MonthTO", " ");
            WordHelper.SetTemplate(docfile, missing, "YearTO", " ");
            WordHelper.SetTemplate(docfile, missing, "INSP_NAME", " ");
            WordHelper.SetTemplate(docfile, missing, "OWNER", " ");
            WordHelper.SetTemplate(docfile, missing, "ADDRESS", " ");
            WordHelper.SetTemplate(docfile, missing, "Mark", " ");
            WordHelper.SetTemplate(docfile, missing, "ZavodNum", " ");
            WordHelper.SetTemplate(docfile, missing, "OutputYear", " ");
            WordHelper.SetTemplate(docfile, missing, "GosNum", " ");
            WordHelper.SetTemplate(docfile, missing, "EngNum", " ");
            WordHelper.SetTemplate(docfile, missing, "KPPNum", " ");
            WordHelper.SetTemplate(docfile, missing, "MOST1", " ");

            WordHelper.SetTemplate(docfile, missing, "TALON_SERIE_NUM", " ");
            WordHelper.SetTemplate(docfile, missing, "INSP_NAME1", " ");
            WordHelper.SetTemplate(docfile, missing, "TECH_ERRORS", " ");
            WordHelper.SetTemplate(docfile, missing, "RESULT", " ");
            WordHelper.SetTemplate(docfile, missing, "INSPECTOR", " ");
            WordHelper.SetTemplate(docfile, missing, "Payment", " ");

            #endregion Common Data

            WordHelper.ReleaseWord(missing, docfile);
        }

        /// <summary>
        /// Prints a blank act on the new template. Its placeholder names match those filled by
        /// PrintCheckupOneCarOperationNew, so a field added there needs a blank here as well.
        /// </summary>
        public static void PrintEmptyCheckupOneCarOperationNew(string templatesType)
        {
            object missing = WordHelper.OpenWorkbook();
            object docfile = WordHelper.GetDoc(PrintTypeConsts.PrintActOfCheckupOneCarNew,
                ref missing);

            #region Common Data

            // Same missing-template guard: throw in service mode, return otherwise without
            // releasing.
            if (templatesType == "2" && docfile == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }

            WordHelper.SetTemplate(docfile, missing, "InspectorateName", " ");
            WordHelper.SetTemplate(docfile, missing, "ActNumber", " ");
            WordHelper.SetTemplate(docfile, missing, "DayTO", " ");
            WordHelper.SetTemplate(docfile, missing, "MonthTO", " ");
            WordHelper.SetTemplate(docfile, missing, "YearTO", " ");
            WordHelper.SetTemplate(docfile, missing, "GrzSerie", " ");
            WordHelper.SetTemplate(docfile, missing, "GrzNumber", " ");
            WordHelper.SetTemplate(docfile, missing, "GrzRegion", " ");
            WordHelper.SetTemplate(docfile, missing, "CarNameMark", " ");
            WordHelper.SetTemplate(docfile, missing, "CarNameMark2", " ");
            WordHelper.SetTemplate(docfile, missing, "IssueYear", " ");
            WordHelper.SetTemplate(docfile, missing, "WorkNumberVIN", " ");
            WordHelper.SetTemplate(docfile, missing, "EngineNumber", " ");
            WordHelper.SetTemplate(docfile, missing, "OtherNumber", " ");
            WordHelper.SetTemplate(docfile, missing, "PersonName", " ");
            WordHelper.SetTemplate(docfile, missing, "IdentityDocument", " ");
            WordHelper.SetTemplate(docfile, missing, "IdentityDocument2", " ");
            WordHelper.SetTemplate(docfile, missing, "EmpoweredDocument", " ");
            WordHelper.SetTemplate(docfile, missing, "EmpoweredDocument2", " ");
            WordHelper.SetTemplate(docfile, missing, "PersonFullName", " ");
            WordHelper.SetTemplate(docfile, missing, "PersonAddress", " ");

            // All five check-note lines are blanked, matching the Reason1..Reason5 split in the
            // filled form.
            WordHelper.SetTemplate(docfile, missing, "Reason1", " ");
            WordHelper.SetTemplate(docfile, missing, "Reason2", " ");
            WordHelper.SetTemplate(docfile, missing, "Reason3", " ");
            WordHelper.SetTemplate(docfile, missing, "Reason4", " ");
            WordHelper.SetTemplate(docfile, missing, "Reason5", " ");
            WordHelper.SetTemplate(docfile, missing, "INSPECTOR", " ");
            WordHelper.SetTemplate(docfile, missing, "Payment", " ");

            #endregion Common Data

            // Releases the document once all placeholders hold a space.
            WordHelper.ReleaseWord(missing, docfile);
        }
        
    }
}
