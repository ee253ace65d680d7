/*
 * Fills printable document templates for a car checkup: an act for one car and a certificate about
 * an operation ban. Each method gets an application object from WordHelper.OpenWorkbook and loads
 * a template by its PrintTypeConsts key with GetDoc. It then passes each value to
 * WordHelper.SetTemplate under a named key and finishes with WordHelper.ReleaseWord, so that call
 * has to stay after every field is set. Values come only from the arguments, and nothing is kept
 * between calls. Text is formatted, padded and split here, so the template receives finished
 * strings.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    public static class CheckupRegisteredCarOperationPrinter
    {
        /// <summary>
        /// Builds the checkup act from the operation, car, person and payment data. reasonNote is
        /// spread over five reason fields, and the checkup result marks one of four cells in the
        /// first table.
        /// </summary>
        public static void PrintCheckupOneCarOperationNew(string reasonNote, CarView carView, PersonView person, CheckupOperationView operationView, List<PaymentDocument> payments, string templatesType, Inspectorate inspectorate, Inspector inspector)
        {
            object WordApp = WordHelper.OpenWorkbook();

            object oDoc = WordHelper.GetDoc(PrintTypeConsts.PrintActOfCheckupOneCarNew, ref WordApp);
            // A missing template stops printing only when templatesType is "2". In service mode
            // the caller gets an exception, otherwise the method returns before any field is
            // written.
            if (oDoc == null && templatesType == "2")
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                else
                {
                    return;
                }
            }

            string actNumber = null;
            // An explicit series number wins. Otherwise a numeric NumberOfAct is expanded with the
            // inspectorate code and the inspector's act number, and a non-numeric one is printed
            // as is.
            if (string.IsNullOrWhiteSpace(operationView.ActSerieNumber))
            {
                long numberOfActLong = 0;
                // For example, inspectorate code "12", NumberForActOfCheckup 3 and NumberOfAct
                // "45" give "12/3/000045". NumberOfAct "A-7" fails TryParse and is printed
                // unchanged.
                actNumber
                    = long.TryParse(operationView.NumberOfAct, out numberOfActLong)
                    ? string.Format("{0}/{1}/{2:000000}", inspectorate.Code, inspector.NumberForActOfCheckup,
                        numberOfActLong)
                    : operationView.NumberOfAct;
            }
            else
            {
                actNumber = operationView.ActSerieNumber;
            }

            // OperationDate must have a value here, because .Value throws
            // InvalidOperationException when it is null.
            DateTime operationDate = operationView.OperationDate.Value;
            
            // An empty or whitespace act number is sent as a single space, not as an empty string.
            WordHelper.SetTemplate(oDoc, WordApp, "ActNumber", string.IsNullOrWhiteSpace(actNumber) ? " " : actNumber);
            WordHelper.SetTemplate(oDoc, WordApp, "InspectorateName", inspectorate.Name);
            WordHelper.SetTemplate(oDoc, WordApp, "DayTO", operationDate.Day.ToString());
            // MMMM gives the full month name in the current culture.
            WordHelper.SetTemplate(oDoc, WordApp, "MonthTO", string.Format("{0:MMMM}", operationDate));
            WordHelper.SetTemplate(oDoc, WordApp, "YearTO", operationDate.Year.ToString());
            WordHelper.SetTemplate(oDoc, WordApp, "GrzSerie", carView.GrzSerie);
            // The number is zero-padded to four digits and the region to two, so 7 becomes "0007"
            // and region 5 becomes "05".
            WordHelper.SetTemplate(oDoc, WordApp, "GrzNumber", string.Format("{0:0000}", carView.GrzNumber));
            WordHelper.SetTemplate(oDoc, WordApp, "GrzRegion", carView.GrzRegion.ToString().PadLeft(2, '0'));
            WordHelper.SetTemplate(oDoc, WordApp, "CarNameMark", carView.CarName);
            WordHelper.SetTemplate(oDoc, WordApp, "CarNameMark2", carView.Mark);
            WordHelper.SetTemplate(oDoc, WordApp, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            
             
            // The checked work number is used only when CheckAggregateNumber does not report it as
            // absent. The VIN is then appended after a comma.
            string workNumberVIN = string.Empty;
            if (CarValidate.CheckAggregateNumber(carView.WorkNumber) != "Номер отсутствует")
            {
                workNumberVIN += CarValidate.CheckAggregateNumber(carView.WorkNumber);
            }
            // With work number "ABC" and VIN "XYZ" this gives "ABC, XYZ". Without a work number
            // only the VIN is used. A null VIN leaves the string empty.
            workNumberVIN += (!string.IsNullOrEmpty(workNumberVIN) && !String.IsNullOrEmpty(carView.VIN)) ? ", " + carView.VIN : carView.VIN;
            WordHelper.SetTemplate(oDoc, WordApp, "WorkNumberVIN", workNumberVIN);

            // An engine number reported as absent is printed as "НЕТ".
            if (CarValidate.CheckAggregateNumber(carView.EngineNumber) != "Номер отсутствует")
            {
                WordHelper.SetTemplate(oDoc, WordApp, "EngineNumber", CarValidate.CheckAggregateNumber(carView.EngineNumber));
            }
            else
            {
                WordHelper.SetTemplate(oDoc, WordApp, "EngineNumber", "НЕТ");
            }
            // Each extra unit number is added with its own label only when its number is not null,
            // so the field can be empty.
            WordHelper.SetTemplate(oDoc, WordApp, "OtherNumber", (carView.TransmissionNumber != null ? " КПП: " + carView.TransmissionNumberText : "") 
                + (carView.MainAxleNumber != null ? " Осн. мост: " + carView.MainAxleNumberText : "")
                + (carView.OtherAxleNumbers != null ? " Доп. мост: " + carView.OtherAxleNumbersText : ""));
            

            // For PersonGroup_Id 2 the representative's name and identity document are printed
            // instead of the person's own.
            if (person.PersonGroup_Id == 2)
            {
                string identityDocument = person.EmpoweredIdentityDocument;
                // The identity text is the document, then ", выдан" with the issuer, then the
                // issue date as dd.MM.yyyy. Each part is left out when it is empty.
                string identityDocument2 = !string.IsNullOrEmpty(person.EmpoweredIdentityDocumentIssued) ? ", выдан " + person.EmpoweredIdentityDocumentIssued : string.Empty;
                string identityDocument3 = person.EmpoweredIdentityDocumentIssueDate.HasValue ? string.Format(" {0:dd.MM.yyyy}", person.EmpoweredIdentityDocumentIssueDate) : string.Empty;
                string fullIdentituDocument = identityDocument + identityDocument2 + identityDocument3;
                
                WordHelper.SetTemplate(oDoc, WordApp, "PersonName", person.EmpoweredFullName);

                // The document text is split at a limit of 20 into two fields. An empty piece is
                // sent as a single space.
                WordHelper.SetTemplate(oDoc, WordApp, "IdentityDocument", !string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(fullIdentituDocument, 20)) ? ReportHelper.GetFirstTillWhitespace(fullIdentituDocument, 20) : " ");
                WordHelper.SetTemplate(oDoc, WordApp, "IdentityDocument2", !string.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(fullIdentituDocument, 20, 0)) ? ReportHelper.GetRestFromWhitespace(fullIdentituDocument, 20, 0) : " ");
                WordHelper.SetTemplate(oDoc, WordApp, "EmpoweredDocument", !string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(person.IdentityDocument, 20)) ? ReportHelper.GetFirstTillWhitespace(person.IdentityDocument, 20) : " ");
                WordHelper.SetTemplate(oDoc, WordApp, "EmpoweredDocument2", !string.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(person.IdentityDocument, 20, 0)) ? ReportHelper.GetRestFromWhitespace(person.IdentityDocument, 20, 0) : " ");
                WordHelper.SetTemplate(oDoc, WordApp, "EmpoweredDocument", person.EmpoweredAuthorityDocumentType);
                WordHelper.SetTemplate(oDoc, WordApp, "EmpoweredDocument2",
                    string.Format("номер {0}, c {1} по {2}",
                        person.EmpoweredAuthorityDocumentNumber,
                        string.Format("{0:dd.MM.yyyy}", person.EmpoweredAuthorityDocumentBeginDate),
                        string.Format("{0:dd.MM.yyyy}", person.EmpoweredAuthorityDocumentEndDate)
                        )
                        );
            }

            else
            {
                // For any other group the person's own name and full identity document are used,
                // and the representative fields get "-" and a blank.
                WordHelper.SetTemplate(oDoc, WordApp, "PersonName", person.Name);

                WordHelper.SetTemplate(oDoc, WordApp, "IdentityDocument", !string.IsNullOrEmpty(ReportHelper.GetFirstTillWhitespace(person.FullIdentituDocument, 20)) ? ReportHelper.GetFirstTillWhitespace(person.FullIdentituDocument, 20) : " ");
                WordHelper.SetTemplate(oDoc, WordApp, "IdentityDocument2", !string.IsNullOrEmpty(ReportHelper.GetRestFromWhitespace(person.FullIdentituDocument, 20, 0)) ? ReportHelper.GetRestFromWhitespace(person.FullIdentituDocument, 20, 0) : " ");
                WordHelper.SetTemplate(oDoc, WordApp, "EmpoweredDocument", "-");
                WordHelper.SetTemplate(oDoc, WordApp, "EmpoweredDocument2", " ");
            }
            
            // Each payment adds " ShortName № Number Sumр.;", so a payment with short name X,
            // number 12 and sum 500 gives " X № 12 500р.;". With no payments the field reads
            // "ОТСУТСТВУЕТ".
            if (payments.Count > 0)
            {
                string paymentStr = "";
                foreach (PaymentDocument paymentDocument in payments)
                {
                    paymentStr += " " + paymentDocument.PaymentDocumentType.ShortName + " № " + paymentDocument.Number + " " + paymentDocument.MoneySum.ToString() + "р.;";
                }
                WordHelper.SetTemplate(oDoc, WordApp, "Payment", paymentStr);
            }
            else
            {
                WordHelper.SetTemplate(oDoc, WordApp, "Payment", "ОТСУТСТВУЕТ");
            }

            // PersonFullName always takes person.Name, even for group 2. Commas in the address are
            // removed only as the client option RemoveCommas allows.
            WordHelper.SetTemplate(oDoc, WordApp, "PersonFullName", person.Name);
            WordHelper.SetTemplate(oDoc, WordApp, "PersonAddress", ReportHelper.RemoveCommas(person.Address, ClientOptionManager.RemoveCommas));

            // The note is cut into pieces with a limit of 80. Each step prints the leading piece
            // and passes the rest on to the next step.
            WordHelper.SetTemplate(oDoc, WordApp, "Reason1", ReportHelper.GetFirstTillWhitespace(reasonNote, 80));

            string reason2 = ReportHelper.GetRestFromWhitespace(reasonNote, 80, 0);
            WordHelper.SetTemplate(oDoc, WordApp, "Reason2", ReportHelper.GetFirstTillWhitespace(reason2, 80));

            string reason3 = ReportHelper.GetRestFromWhitespace(reason2, 80, 0);
            WordHelper.SetTemplate(oDoc, WordApp, "Reason3", ReportHelper.GetFirstTillWhitespace(reason3, 80));

            string reason4 = ReportHelper.GetRestFromWhitespace(reason3, 80, 0);
            WordHelper.SetTemplate(oDoc, WordApp, "Reason4", ReportHelper.GetFirstTillWhitespace(reason4, 80));

            string reason5 = ReportHelper.GetRestFromWhitespace(reason4, 80, 0);
            // Whatever is left after four pieces goes into Reason5 whole, without a length limit.
            WordHelper.SetTemplate(oDoc, WordApp, "Reason5", reason5);

            // The result id selects a row in the first table: 1 for NoGostax, 2 for NoDocuments, 3
            // for BadInfo, 4 for the technical faults. Any other id marks no cell.
            if (operationView.CheckupResultId == CheckupResultConsts.NoGostax)
            {
                WordHelper.SetCellCross(oDoc, 1, 1, 1);
            }
            else if (operationView.CheckupResultId == CheckupResultConsts.NoDocuments)
            {
                WordHelper.SetCellCross(oDoc, 1, 2, 1);
            }
            else if (operationView.CheckupResultId == CheckupResultConsts.BadInfo)
            {
                WordHelper.SetCellCross(oDoc, 1, 3, 1);
            }
            else if (operationView.CheckupResultId == CheckupResultConsts.FailureOfTheSteering
                || operationView.CheckupResultId == CheckupResultConsts.EngineTrouble
                || operationView.CheckupResultId == CheckupResultConsts.TroubleWithLightingDevice
                || operationView.CheckupResultId == CheckupResultConsts.TroubleWithWeelssOrTrack
                || operationView.CheckupResultId == CheckupResultConsts.NotOffered
                || operationView.CheckupResultId == CheckupResultConsts.OtherTrouble)
            {
                WordHelper.SetCellCross(oDoc, 1, 4, 1);
            }

            // The inspector's initials are the last field written before ReleaseWord.
            WordHelper.SetTemplate(oDoc, WordApp, "INSPECTOR", inspector.InitialsName);
            WordHelper.ReleaseWord(WordApp, oDoc);
        }

        /// <summary>
        /// Builds the operation ban certificate dated today. It prints the plate, car name, work
        /// number, the whole reason note and the inspector.
        /// </summary>
        public static void PrintCertificateAboutOperationBan77(string reasonNote, CarView carView, string templatesType, Inspectorate inspectorate, Inspector inspector)
        {
            object WordApp = WordHelper.OpenWorkbook();

            object oDoc = WordHelper.GetDoc(PrintTypeConsts.PrintCertificateAboutOperationBan77, ref WordApp);
            // The same template check as in the act. A missing template with templatesType "2"
            // throws in service mode and otherwise returns silently.
            if (oDoc == null && templatesType == "2")
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                else
                {
                    return;
                }
            }

            WordHelper.SetTemplate(oDoc, WordApp, "ActDate", string.Format("{0:dd.MM.yyyy}", DateTime.Today));
            WordHelper.SetTemplate(oDoc, WordApp, "GrzSerie", carView.GrzSerie);
            WordHelper.SetTemplate(oDoc, WordApp, "GrzNumber", string.Format("{0:0000}", carView.GrzNumber));
            WordHelper.SetTemplate(oDoc, WordApp, "GrzRegion", carView.GrzRegion.ToString().PadLeft(2, '0'));
            // Name and mark share one field, joined by a space, while the act prints them in two
            // fields.
            WordHelper.SetTemplate(oDoc, WordApp, "CarNameMark", carView.CarName + " " + carView.Mark);            
            WordHelper.SetTemplate(oDoc, WordApp, "WorkNumberVIN", carView.WorkNumberText);
            // Here the reason is not split, so the template field takes the whole note.
            WordHelper.SetTemplate(oDoc, WordApp, "Reason", reasonNote);
            WordHelper.SetTemplate(oDoc, WordApp, "INSPECTOR", inspector.InitialsName);
            WordHelper.SetTemplate(oDoc, WordApp, "INSPECTOR_FULLNAME", inspector.FullName);
            WordHelper.ReleaseWord(WordApp, oDoc);
        }
    }
}
