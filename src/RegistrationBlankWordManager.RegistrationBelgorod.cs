/*
 * Fills a Word or Open Office registration statement template for one vehicle operation, choosing
 * the physical-person or juridical-person form by the exact entity type of the operation's owner.
 * The single method opens a document, loads the template, writes a value into every named template
 * field with WordHelper.SetTemplate, and hands both objects back to WordHelper.ReleaseWord at the
 * end. Values come from the operation, the car entity, the flattened CarView, the inspector and
 * the inspectorate. The operation type decides whether the form reads as a deregistration, and
 * that one flag steers the ownership-document list, the sources of the discarded and issued
 * document numbers, and which operation subtype the empowered-person data is read from.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Domain.Registration;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Печать заявления о регистрации для Белгорода
        /// </summary>
        public static void PrintStatementForRegistrationBelgorod(
            Operation item,
            Car car,
            CarView carView,
            string gosPaymentDocs,
            string otherPaymentDocs,
            Inspector inspector,
            Inspectorate inspectorate,
            string regionCode,
            Dictionary<long, string> insuranceCompanyNameById,
            string templatesType)
        {
            // The opened document object is passed by ref to GetDoc below, so the template loader
            // may replace it before any field is written.
            object oDoc = WordHelper.OpenWorkbook();

            // GetObjectType unwraps an Entity Framework proxy type to the mapped entity type, so a
            // lazily loaded PhysicalPerson still compares equal here. The comparison is exact type
            // equality, so any other person type gets the juridical template.
            object oTemplate = typeof(PhysicalPerson) == System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(item.Person.GetType()) ? WordHelper.GetDoc(PrintTypeConsts.PrintRegStatementPhysicalBelgorod, ref oDoc) : WordHelper.GetDoc(PrintTypeConsts.PrintRegStatementJuridicalBelgorod, ref oDoc);
            // The early exit depends on both conditions. With templatesType "2" and no template,
            // service mode throws and desktop mode returns quietly. With any other templatesType
            // value, filling goes on even when GetDoc returned null.
            if (templatesType == "2" && oTemplate == null)
            {
                // Running as a service means no user is present to see a silent return, so the
                // missing template is reported as an exception with a Russian message.
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }

            #region Common44
            // The inspectorate's short print name goes into three separate fields because the
            // template shows it in three places.
            WordHelper.SetTemplate(oTemplate, oDoc, "DISTRICT_NAME", inspectorate.ShortPrintName);
            WordHelper.SetTemplate(oTemplate, oDoc, "DISTRICT_NAME2", inspectorate.ShortPrintName);
            WordHelper.SetTemplate(oTemplate, oDoc, "DISTRICT_NAME3", inspectorate.ShortPrintName);
            WordHelper.SetTemplate(oTemplate, oDoc, "OWNER", carView.PersonName);
            WordHelper.SetTemplate(oTemplate, oDoc, "OWNER2", carView.PersonName);
            WordHelper.SetTemplate(oTemplate, oDoc, "CARNAME_WITH_MARK", carView.CarNameAndMark);
            // An empty or whitespace-only payment string is swapped for a fixed run of spaces,
            // which leaves a blank stretch on the printed form where the field sits.
            WordHelper.SetTemplate(oTemplate, oDoc, "PAYMENT_DOCUMENTS", string.IsNullOrWhiteSpace(gosPaymentDocs) ? "                                                     " : gosPaymentDocs);
            WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_PAYMENT", otherPaymentDocs);

            /* Операция */
            var operationAction = string.Empty;
            // This flag drives every later choice between registration and deregistration wording:
            // the ownership document list, the sources of discarded STS and PSM data, blanking of
            // plate fields, and the cast to CarDeregistrationOperation.
            var isDeregistration = false;
            // Operation types not listed here leave the action text empty and the flag false, so
            // they print as a registration-style form with no action verb.
            switch (item.OperationType_Id)
            {
                case (long)Platform.Core.Data.Domain.Operation.OperationType.Registration:
                    operationAction = "зарегистрировать ";
                    break;
                case (long)Platform.Core.Data.Domain.Operation.OperationType.ChangeRegistrationData:
                    operationAction = "внести изменения в регистрационные данные ";
                    break;
                case (long)Platform.Core.Data.Domain.Operation.OperationType.Deregistration:
                // The literal type id 98 is handled exactly like a Deregistration operation: same
                // action text and the flag set.
                case 98L:
                    operationAction = "снять с учёта ";
                    isDeregistration = true;
                    break;
            }

            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_ACTION", operationAction);

            // OwnershipDocument must be a non-null collection, since Count is read directly. Every
            // field filled inside this branch is blanked in the else branch, so the template never
            // keeps an unfilled marker.
            if (car.OwnershipDocument.Count > 0)
            {
                // The document flagged IsMain is preferred. When none is flagged, the first
                // document in collection order is used. Count is above zero, so odoc is never null
                // here.
                var odoc = car.OwnershipDocument.FirstOrDefault(x => x.IsMain) ?? car.OwnershipDocument.FirstOrDefault();
                /* Документ собственности */
                WordHelper.SetTemplate(oTemplate, oDoc, "OD_N", odoc.Number ?? "       ");
                // The trailing space in the format separates the date from whatever follows it in
                // the template.
                WordHelper.SetTemplate(oTemplate, oDoc, "OD_D", String.Format("{0:dd.MM.yyyy г.} ", odoc.IssueDate));
                WordHelper.SetTemplate(oTemplate, oDoc, "OD_WHO", odoc.Issued ?? String.Empty);

                var usedDocsStr = String.Empty;
                var unusedDocsStr = String.Empty;

                // The chosen main document is skipped here, so usedDocsStr lists only the
                // additional documents.
                foreach (OwnershipDocument doc in car.OwnershipDocument.Where(x => x != odoc))
                {
                    // A comma separator is added before every entry except the first, giving "A,
                    // B, C".
                    usedDocsStr += !String.IsNullOrEmpty(usedDocsStr) ? ", " : String.Empty;
                    // Placeholders are out of argument order: {3} is the issue date and {2} is the
                    // issuer. With a number "15" the {1} slot becomes " №15", so the entry reads
                    // "TypeName  №15 дата заключения 05.03.2020 г. заключен с Issuer", with two
                    // spaces before the number sign. An empty number leaves only the space from
                    // the format.
                    usedDocsStr +=
                        String.Format("{0} {1} дата заключения {3:dd.MM.yyyy г.} заключен с {2}", doc.OwnershipDocumentTypeName,
                                      String.IsNullOrWhiteSpace(doc.Number) ? String.Empty : " №" + doc.Number,
                                      doc.Issued, DateHelper.GetDate(doc.IssueDate));
                }

                // Unlike usedDocsStr, this loop includes the main document as well, so the list
                // covers every ownership document of the car.
                foreach (OwnershipDocument doc in car.OwnershipDocument)
                {
                    unusedDocsStr += !String.IsNullOrEmpty(unusedDocsStr) ? ", " : String.Empty;
                    unusedDocsStr +=
                        String.Format("{0} {1} дата заключения {3:dd.MM.yyyy г.} заключен с {2}", doc.OwnershipDocumentTypeName,
                                      String.IsNullOrWhiteSpace(doc.Number) ? String.Empty : " №" + doc.Number,
                                      doc.Issued, DateHelper.GetDate(doc.IssueDate));
                }

                // Registration-type operations print only the extra documents. Deregistration
                // prints the full list, main document included.
                if (!isDeregistration)
                {
                    // The list is split over four template lines. The first call works on the
                    // whole text with width 60. Each later line is built from the remainder
                    // returned by the previous GetRestFromWhitespace call, with widths 65 and 65,
                    // and the fourth line takes whatever remains after all three cuts.
                    WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC1", ReportHelper.GetFirstTillWhitespace(usedDocsStr, 60));
                    WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC2", ReportHelper.GetFirstTillWhitespace(ReportHelper.GetRestFromWhitespace(usedDocsStr, 60, 0), 65));
                    WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC3", ReportHelper.GetFirstTillWhitespace(ReportHelper.GetRestFromWhitespace(ReportHelper.GetRestFromWhitespace(usedDocsStr, 60, 0), 65, 0), 65));
                    WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC4", ReportHelper.GetRestFromWhitespace(ReportHelper.GetRestFromWhitespace(ReportHelper.GetRestFromWhitespace(usedDocsStr, 60, 0), 65, 0), 65, 0));
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC1", ReportHelper.GetFirstTillWhitespace(unusedDocsStr, 60));
                    WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC2", ReportHelper.GetFirstTillWhitespace(ReportHelper.GetRestFromWhitespace(unusedDocsStr, 60, 0), 65));
                    WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC3", ReportHelper.GetFirstTillWhitespace(ReportHelper.GetRestFromWhitespace(ReportHelper.GetRestFromWhitespace(unusedDocsStr, 60, 0), 65, 0), 65));
                    WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC4", ReportHelper.GetRestFromWhitespace(ReportHelper.GetRestFromWhitespace(ReportHelper.GetRestFromWhitespace(unusedDocsStr, 60, 0), 65, 0), 65, 0));
                }

                // These underscore-named fields always take the list without the main document,
                // whatever the operation type, using the same 60, 65, 65 and remainder split as
                // above.
                WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC_1", ReportHelper.GetFirstTillWhitespace(usedDocsStr, 60));
                WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC_2", ReportHelper.GetFirstTillWhitespace(ReportHelper.GetRestFromWhitespace(usedDocsStr, 60, 0), 65));
                WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC_3", ReportHelper.GetFirstTillWhitespace(ReportHelper.GetRestFromWhitespace(ReportHelper.GetRestFromWhitespace(usedDocsStr, 60, 0), 65, 0), 65));
                WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC_4", ReportHelper.GetRestFromWhitespace(ReportHelper.GetRestFromWhitespace(ReportHelper.GetRestFromWhitespace(usedDocsStr, 60, 0), 65, 0), 65, 0));
            }
            else
            {
                // Ten spaces stand in for every ownership field when the car has no documents, so
                // each placeholder still receives a value.
                WordHelper.SetTemplate(oTemplate, oDoc, "OD_N", "          ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OD_D", "          ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OD_WHO", "          ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC1", "          ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC2", "          ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC3", "          ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC4", "          ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC_1", "          ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC_2", "          ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC_3", "          ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OTHER_DOC_4", "          ");
            }

            /* Осаго */
            if (car.Osago != null)
            {
                // Among several policies, the one with the latest EndDate is printed.
                var osago = car.Osago.OrderByDescending(x => x.EndDate).FirstOrDefault();
                if (osago != null)
                {
                    // Series and number are written twice, as OSAGO_ and OSAGO2_, because the
                    // template carries them in two places. The second pair does not repeat the
                    // start date.
                    WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO_S", !string.IsNullOrEmpty(osago.Serie) ? osago.Serie : "      ");
                    // The choice is nested: with a series present the standard Number is used.
                    // Without a series, NotStandardNumber is used if it is non-empty, otherwise
                    // six spaces. A policy with an empty series and a standard number therefore
                    // prints only its NotStandardNumber or blanks.
                    WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO_N", !string.IsNullOrEmpty(osago.Serie) ? osago.Number : (!string.IsNullOrEmpty(osago.NotStandardNumber)) ? osago.NotStandardNumber : "      ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO_D", String.Format("{0:dd.MM.yyyy г.} ", osago.StartDate));
                    WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO2_S", !string.IsNullOrEmpty(osago.Serie) ? osago.Serie : "      ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO2_N", !string.IsNullOrEmpty(osago.Serie) ? osago.Number : (!string.IsNullOrEmpty(osago.NotStandardNumber)) ? osago.NotStandardNumber : "      ");
                }
                else
                {
                    // An empty policy collection and a null collection both produce the same five
                    // blank fields.
                    WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO_S", "      ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO_N", "      ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO_D", "      ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO2_S", "      ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO2_N", "      ");
                }
            }
            else
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO_S", "      ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO_N", "      ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO_D", "      ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO2_S", "      ");
                WordHelper.SetTemplate(oTemplate, oDoc, "OSAGO2_N", "      ");
            }

            /* Автомобиль */

            WordHelper.SetTemplate(oTemplate, oDoc, "CARNAME", car.Name);
            // car.Mark must be loaded and non-null, since its Name is read without a check.
            WordHelper.SetTemplate(oTemplate, oDoc, "MARKNAME", car.Mark.Name);

            // The leading space keeps the factory name apart from the preceding template text.
            // ENGINE_NUM below does the same.
            WordHelper.SetTemplate(oTemplate, oDoc, "MARKFACTORY", " " + carView.OriginFactoryName);
            WordHelper.SetTemplate(oTemplate, oDoc, "ISSUEYEAR", carView.IssueYear.HasValue ? carView.IssueYear.Value.ToString() : String.Empty);
            WordHelper.SetTemplate(oTemplate, oDoc, "COLOR", carView.Color);
            // Transmission and frame numbers are passed through CarValidate.CheckAggregateNumber
            // before printing rather than written raw.
            WordHelper.SetTemplate(oTemplate, oDoc, "TRANSMISSION", CarValidate.CheckAggregateNumber(carView.TransmissionNumber));
            WordHelper.SetTemplate(oTemplate, oDoc, "WORKNUMBER", CarValidate.CheckAggregateNumber(carView.WorkNumber));

            WordHelper.SetTemplate(oTemplate, oDoc, "ENGINE_MODEL", carView.EngineModel);
            WordHelper.SetTemplate(oTemplate, oDoc, "ENGINE_NUM", " " + carView.EngineNumber);
            // Both rounded power values are joined with a slash. For example, 110 and 150 print as
            // "110/150".
            WordHelper.SetTemplate(oTemplate, oDoc, "ENGINE_POWER", carView.EnginePowerKWRounded.ToString() + "/" + carView.EnginePowerLSRounded.ToString());
            WordHelper.SetTemplate(oTemplate, oDoc, "ENGINE_VOLUME", carView.EngineVolume.ToString());

            // The null-conditional call leaves a null axle text as null instead of throwing, and
            // upper-cases any text that is present.
            WordHelper.SetTemplate(oTemplate, oDoc, "MAIN_BRIDGE_NUM", carView.MainAxleNumberText?.ToUpper());
            WordHelper.SetTemplate(oTemplate, oDoc, "SUB_BRIDGE_NUM", carView.OtherAxleNumbersText?.ToUpper());


            /* Дата */
            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY", String.Format("{0:dd}", item.OperationDate.Value));
            // OperationDate must have a value, because .Value on an empty nullable throws. The
            // day, the month as a word from GetStringMonth, and the four-digit year are repeated
            // for five sets of template fields that all show the same operation date.
            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR", String.Format("{0:yyyy}", item.OperationDate.Value));

            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY2", String.Format("{0:dd}", item.OperationDate.Value));
            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH2", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR2", String.Format("{0:yyyy}", item.OperationDate.Value));

            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY3", String.Format("{0:dd}", item.OperationDate.Value));
            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH3", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR3", String.Format("{0:yyyy}", item.OperationDate.Value));

            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY4", String.Format("{0:dd}", item.OperationDate.Value));
            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH4", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR4", String.Format("{0:yyyy}", item.OperationDate.Value));

            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY5", String.Format("{0:dd}", item.OperationDate.Value));
            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH5", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
            WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR5", String.Format("{0:yyyy}", item.OperationDate.Value));


            // A null discarded plate blanks all four plate fields. A non-null one is split into
            // parts only when it matches GrzRegex.
            if (car.DiscardGRZ != null)
            {
                var regTrailer = RegexHelper.GrzRegex.Match(car.DiscardGRZ);
                if (regTrailer != null && regTrailer.Success)
                {
                    // A match fills the type field with a constant "3" padded by spaces, and fills
                    // code, series and number from the regex groups named Code, Serie and Number.
                    WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ_T", "  3   ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ_C", regTrailer.Groups["Code"].Value ?? "");
                    WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ_S", regTrailer.Groups["Serie"].Value ?? "");
                    WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ_N", regTrailer.Groups["Number"].Value ?? "");
                }
                else
                {
                    // A plate that does not match the pattern is printed unsplit in the number
                    // field, with the other three fields blank.
                    WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ_T", "     ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ_C", "     ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ_S", "     ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ_N", car.DiscardGRZ ?? "");
                }
            }
            else
            {
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ_T", "     ");
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ_C", "     ");
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ_S", "     ");
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_GRZ_N", "     ");
            }

            /* СТС и ПСМ */
            if (!isDeregistration)
            {
                // For registration-type operations, the discarded PSM and STS data come only from
                // the car's Discard fields. Missing values become runs of spaces, and a present
                // date prints as, for example, "05.03.2020 г.".
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_PSM_S", (!String.IsNullOrEmpty(car.DiscardPsmSerie)) ? car.DiscardPsmSerie : "     ");
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_PSM_N", car.DiscardPsmNumber.HasValue ? car.DiscardPsmNumber.Value.ToString() : "           ");
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_PSM_I", car.DiscardPsmIssueDate.HasValue ? string.Format("{0:dd.MM.yyyy} г.", car.DiscardPsmIssueDate) : "     ");

                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_SVR_S", (!String.IsNullOrEmpty(car.DiscardSvrSerie)) ? car.DiscardSvrSerie : "     ");
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_SVR_N", car.DiscardSvrNumber.HasValue ? car.DiscardSvrNumber.Value.ToString() : "           ");
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_SVR_I", car.DiscardSvrIssueDate.HasValue ? string.Format("{0:dd.MM.yyyy} г.", car.DiscardSvrIssueDate) : "     ");

                WordHelper.SetTemplate(oTemplate, oDoc, "REGION_CODE", regionCode);
                // The plate number is zero-padded to four digits, so 7 prints as "0007". The plate
                // type " 3 " is printed only when a plate number exists.
                WordHelper.SetTemplate(oTemplate, oDoc, "GRZ_NUM", carView.GrzNumber.HasValue ? carView.GrzNumber.Value.ToString().PadLeft(4, '0') : " ");
                WordHelper.SetTemplate(oTemplate, oDoc, "GRZ_SERIE", carView.GrzSerie);
                WordHelper.SetTemplate(oTemplate, oDoc, "TYPE", carView.GrzNumber.HasValue ? " 3 " : "   ");

                WordHelper.SetTemplate(oTemplate, oDoc, "SVR_ISSUE_SERIE", carView.SvrSerie);
                // Newly issued STS and PSM numbers are zero-padded to six digits, so 1234 prints
                // as "001234". A missing number prints as a single space.
                WordHelper.SetTemplate(oTemplate, oDoc, "SVR_ISSUE_NUM", carView.SvrNumber.HasValue ? carView.SvrNumber.Value.ToString().PadLeft(6, '0') : " ");
                WordHelper.SetTemplate(oTemplate, oDoc, "PSM_ISSUE_SERIE", carView.PsmSerie);
                WordHelper.SetTemplate(oTemplate, oDoc, "PSM_ISSUE_NUM", carView.PsmNumber.HasValue ? carView.PsmNumber.Value.ToString().PadLeft(6, '0') : " ");
            }
            else
            {
                // For deregistration the documents being surrendered are the current ones. CarView
                // values are preferred and zero-padded, falling back to the car's Discard values,
                // which are not padded, and finally to spaces.
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_PSM_S", !string.IsNullOrEmpty(carView.PsmSerie) ? carView.PsmSerie : (!String.IsNullOrEmpty(car.DiscardPsmSerie)) ? car.DiscardPsmSerie : "     ");
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_PSM_N", carView.PsmNumber.HasValue ? carView.PsmNumber.Value.ToString().PadLeft(6, '0') : car.DiscardPsmNumber.HasValue ? car.DiscardPsmNumber.Value.ToString() : "           ");
                // The CarView issue date is used only when the CarView number is also present.
                // Otherwise the date comes from the Discard fields, so the number and date printed
                // together come from the same source.
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_PSM_I", (carView.PsmNumber.HasValue && carView.PsmIssueDate.HasValue) ? string.Format("{0:dd.MM.yyyy} г.", carView.PsmIssueDate) : (car.DiscardPsmIssueDate.HasValue ? string.Format("{0:dd.MM.yyyy} г.", car.DiscardPsmIssueDate) : "     "));

                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_SVR_S", !string.IsNullOrEmpty(carView.SvrSerie) ? carView.SvrSerie : (!String.IsNullOrEmpty(car.DiscardSvrSerie)) ? car.DiscardSvrSerie : "     ");
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_SVR_N", carView.SvrNumber.HasValue ? carView.SvrNumber.Value.ToString().PadLeft(6, '0') : car.DiscardSvrNumber.HasValue ? car.DiscardSvrNumber.Value.ToString() : "           ");
                WordHelper.SetTemplate(oTemplate, oDoc, "DISCARD_SVR_I", (carView.SvrNumber.HasValue && carView.SvrIssueDate.HasValue) ? string.Format("{0:dd.MM.yyyy} г.", carView.SvrIssueDate) : (car.DiscardSvrIssueDate.HasValue ? string.Format("{0:dd.MM.yyyy} г.", car.DiscardSvrIssueDate) : "     "));
                // No new plate is issued on deregistration, so the region, plate and type fields
                // get single spaces.
                WordHelper.SetTemplate(oTemplate, oDoc, "REGION_CODE", " ");
                WordHelper.SetTemplate(oTemplate, oDoc, "GRZ_NUM", " ");
                WordHelper.SetTemplate(oTemplate, oDoc, "GRZ_SERIE", " ");
                WordHelper.SetTemplate(oTemplate, oDoc, "TYPE", " ");

                // The issued-document fields repeat the same CarView-then-Discard fallback as the
                // discard fields above, but their final default is a single space.
                WordHelper.SetTemplate(oTemplate, oDoc, "SVR_ISSUE_SERIE", !string.IsNullOrEmpty(carView.SvrSerie) ? carView.SvrSerie : (!String.IsNullOrEmpty(car.DiscardSvrSerie)) ? car.DiscardSvrSerie : " ");
                WordHelper.SetTemplate(oTemplate, oDoc, "SVR_ISSUE_NUM", carView.SvrNumber.HasValue ? carView.SvrNumber.Value.ToString().PadLeft(6, '0') : car.DiscardSvrNumber.HasValue ? car.DiscardSvrNumber.Value.ToString() : " ");
                WordHelper.SetTemplate(oTemplate, oDoc, "PSM_ISSUE_SERIE", !string.IsNullOrEmpty(carView.PsmSerie) ? carView.PsmSerie : (!String.IsNullOrEmpty(car.DiscardPsmSerie)) ? car.DiscardPsmSerie : " ");
                WordHelper.SetTemplate(oTemplate, oDoc, "PSM_ISSUE_NUM", carView.PsmNumber.HasValue ? carView.PsmNumber.Value.ToString().PadLeft(6, '0') : car.DiscardPsmNumber.HasValue ? car.DiscardPsmNumber.Value.ToString() : " ");
            }
            // The sale contract label appears whenever the car has any ownership document,
            // whatever type those documents have.
            WordHelper.SetTemplate(oTemplate, oDoc, "CONTRACT_OF_SALE",
                                   car.OwnershipDocument.Count > 0 ? "Договор купли-продажи" : String.Empty);

            /* Инспектор */
            WordHelper.SetTemplate(oTemplate, oDoc, "INSPECTOR", inspector.InitialsName);
            WordHelper.SetTemplate(oTemplate, oDoc, "INSPECTOR_POST", inspector.Post);

            /* Начальник */
            WordHelper.SetTemplate(oTemplate, oDoc, "BOSS_NAME", inspectorate.InitialBossName);
            WordHelper.SetTemplate(oTemplate, oDoc, "BOSS_POST", inspectorate.BossPost);


            // The same proxy-aware exact type test as for template selection, so the fields
            // written below always match the template that was loaded.
            if (typeof(PhysicalPerson) == System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(item.Person.GetType()))
            {
                // The type test above guarantees that this cast yields a non-null PhysicalPerson.
                var person = item.Person as PhysicalPerson;
                /* Собственник */
                WordHelper.SetTemplate(oTemplate, oDoc, "BIRTHDATE", String.Format("{0:dd.MM.yyyy г.}", DateHelper.GetDate(person.BirthDate)));
                // The leading space separates the birthplace from the template label before it.
                WordHelper.SetTemplate(oTemplate, oDoc, "BIRTHPLACE", " " + person.Birthplace);
                WordHelper.SetTemplate(oTemplate, oDoc, "IDENTITY_DOC_TYPE", person.IdentityDocumentType != null ? person.IdentityDocumentType.Name : String.Empty);

                // The document type name is passed as a format argument, so it is printed as it
                // is stored.
                WordHelper.SetTemplate(oTemplate, oDoc, "IDENTITY_DOC", String.Format("{0} {1}, {2}, {3:dd.MM.yyyy г.}", person.IdentityDocumentType != null ? person.IdentityDocumentType.Name : String.Empty, person.IdentityDocumentNumber, person.IdentityDocumentIssued, DateHelper.GetDate(person.IdentityDocumentIssueDate)));

                WordHelper.SetTemplate(oTemplate, oDoc, "ADDRESS", person.FullAddress);
                WordHelper.SetTemplate(oTemplate, oDoc, "INN", person.Inn);
                // An empty phone is replaced by twelve spaces so the printed line keeps its width.
                WordHelper.SetTemplate(oTemplate, oDoc, "PHONE", String.IsNullOrEmpty(person.PhoneNumber) ? "            " : person.PhoneNumber);

                // A missing citizenship and an empty ShortName both print as an empty string.
                if (person.Citizenship != null)
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "CITIZENSHIP", !String.IsNullOrEmpty(person.Citizenship.ShortName) ? person.Citizenship.ShortName : String.Empty);
                }
                else
                {
                    WordHelper.SetTemplate(oTemplate, oDoc, "CITIZENSHIP", String.Empty);
                }
                if (!isDeregistration)
                {
                    // The caller must supply a CarOperation for every non-deregistration
                    // operation, because this explicit cast throws InvalidCastException for any
                    // other type.
                    var operation = (CarOperation)item;
                    // Surname, first name and middle name are joined with single spaces, so when
                    // all three are null the field holds just two spaces.
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMPOWERED_NAME", operation.EmpoweredSurname + " " + operation.EmpoweredFirstname + " " + operation.EmpoweredMiddlename);
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMPOWERED_BIRTHDATE", " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENTITY_TYPE", operation.EmpoweredIdentityDocumentType != null ? operation.EmpoweredIdentityDocumentType.Name : " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENTITY_SERIE", " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENTITY_NUMBER", operation.EmpoweredIdentityDocumentNumber);
                    // For physical persons the issuer text comes first and the date second, for
                    // example "Issuer, 05.03.2020 г.". The juridical branch uses a different
                    // layout.
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENT_ISSUE_DATE", String.Format("{0}, {1:dd.MM.yyyy г.}", operation.EmpoweredIdentityDocumentIssued, DateHelper.GetDate(operation.EmpoweredIdentityDocumentIssueDate)));
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMPOWERED_DOCUMENT", operation.EmpoweredAuthorityDocument != null ? operation.EmpoweredAuthorityDocument : " ");

                    // The second date set, DAY1/MONTH1/YEAR1, is filled only when an empowered
                    // representative's surname exists. Otherwise the fields are blanked so the
                    // representative's signature date stays empty.
                    if (!String.IsNullOrWhiteSpace(operation.EmpoweredSurname))
                    {
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY1", String.Format("{0:dd}", item.OperationDate.Value));
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH1", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR1", String.Format("{0:yyyy}", item.OperationDate.Value));
                    }
                    else
                    {
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY1", "    ");
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH1", "       ");
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR1", "    ");
                    }
                }
                else
                {
                    // Deregistration operations must be CarDeregistrationOperation instances. The
                    // field filling that follows mirrors the CarOperation branch above.
                    var operation = (CarDeregistrationOperation)item;
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMPOWERED_NAME", operation.EmpoweredSurname + " " + operation.EmpoweredFirstname + " " + operation.EmpoweredMiddlename);
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMPOWERED_BIRTHDATE", " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENTITY_TYPE", operation.EmpoweredIdentityDocumentType != null ? operation.EmpoweredIdentityDocumentType.Name : " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENTITY_SERIE", " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENTITY_NUMBER", operation.EmpoweredIdentityDocumentNumber);
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENT_ISSUE_DATE", String.Format("{0}, {1:dd.MM.yyyy г.}", operation.EmpoweredIdentityDocumentIssued, DateHelper.GetDate(operation.EmpoweredIdentityDocumentIssueDate)));
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMPOWERED_DOCUMENT", operation.EmpoweredAuthorityDocument != null ? operation.EmpoweredAuthorityDocument : " ");

                    if (!String.IsNullOrWhiteSpace(operation.EmpoweredSurname))
                    {
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY1", String.Format("{0:dd}", item.OperationDate.Value));
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH1", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR1", String.Format("{0:yyyy}", item.OperationDate.Value));
                    }
                    else
                    {
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY1", "    ");
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH1", "       ");
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR1", "    ");
                    }
                }
            }
            //юрлица
            else
            {
                // Every owner whose exact type is not PhysicalPerson reaches this branch and is
                // read as a JuridicalPerson.
                var person = item.Person as JuridicalPerson;

                WordHelper.SetTemplate(oTemplate, oDoc, "ADDRESS", person.FullAddress);
                WordHelper.SetTemplate(oTemplate, oDoc, "INN", person.Inn);
                // Unlike the physical branch, the phone is written as stored, with no space
                // padding when it is empty.
                WordHelper.SetTemplate(oTemplate, oDoc, "PHONE", person.PhoneNumber);
                WordHelper.SetTemplate(oTemplate, oDoc, "OGRN", person.Ogrn);
                WordHelper.SetTemplate(oTemplate, oDoc, "KPP", person.Kpp);

                if (!isDeregistration)
                {
                    var operation = (CarOperation) item;
                    // The formatted name always contains two spaces, so IsNullOrWhiteSpace on it
                    // below is true only when all three name parts are empty or whitespace.
                    var empname = String.Format("{0} {1} {2}", operation.EmpoweredSurname, operation.EmpoweredFirstname, operation.EmpoweredMiddlename);
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMPOWERED_NAME", empname);
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMPOWERED_BIRTHDATE", " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENTITY_TYPE", operation.EmpoweredIdentityDocumentType != null ? operation.EmpoweredIdentityDocumentType.Name : " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENTITY_SERIE", " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENTITY_NUMBER", !string.IsNullOrWhiteSpace(operation.EmpoweredIdentityDocumentNumber) ? operation.EmpoweredIdentityDocumentNumber : " ");
                    // This issue line is printed only when a date or an issuer exists, in the form
                    // "ВЫДАН 05.03.2020 г. Issuer". With only the issuer present the date slot
                    // formats as empty, leaving "ВЫДАН  Issuer".
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENT_ISSUE_DATE", (operation.EmpoweredIdentityDocumentIssueDate.HasValue || !string.IsNullOrWhiteSpace(operation.EmpoweredIdentityDocumentIssued)) ? string.Format("ВЫДАН {0:dd.MM.yyyy г.} {1}", operation.EmpoweredIdentityDocumentIssueDate, operation.EmpoweredIdentityDocumentIssued) : " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMPOWERED_DOCUMENT", !string.IsNullOrWhiteSpace(operation.EmpoweredAuthorityDocument) ? operation.EmpoweredAuthorityDocument : " ");
                        
                    // The second date is printed when at least one name part is non-blank. For
                    // example, null parts give "  ", which counts as whitespace, so single spaces
                    // are written instead.
                    if (!String.IsNullOrWhiteSpace(empname))
                    {
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY1", String.Format("{0:dd}", item.OperationDate.Value));
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH1", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR1", String.Format("{0:yyyy}", item.OperationDate.Value));
                    }
                    else
                    {
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY1", " ");
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH1", " ");
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR1", " ");
                    }
                }
                else
                {
                    // Same layout as the registration branch above, but the representative data
                    // are read from the deregistration operation subtype.
                    var operation = (CarDeregistrationOperation)item;
                    var empname = String.Format("{0} {1} {2}", operation.EmpoweredSurname, operation.EmpoweredFirstname, operation.EmpoweredMiddlename);
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMPOWERED_NAME", empname);
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMPOWERED_BIRTHDATE", " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENTITY_TYPE", operation.EmpoweredIdentityDocumentType != null ? operation.EmpoweredIdentityDocumentType.Name : " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENTITY_SERIE", " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENTITY_NUMBER", !string.IsNullOrWhiteSpace(operation.EmpoweredIdentityDocumentNumber) ? operation.EmpoweredIdentityDocumentNumber : " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMP_IDENT_ISSUE_DATE", (operation.EmpoweredIdentityDocumentIssueDate.HasValue || !string.IsNullOrWhiteSpace(operation.EmpoweredIdentityDocumentIssued)) ? string.Format("ВЫДАН {0:dd.MM.yyyy г.} {1}", operation.EmpoweredIdentityDocumentIssueDate, operation.EmpoweredIdentityDocumentIssued) : " ");
                    WordHelper.SetTemplate(oTemplate, oDoc, "EMPOWERED_DOCUMENT", !string.IsNullOrWhiteSpace(operation.EmpoweredAuthorityDocument) ? operation.EmpoweredAuthorityDocument : " ");
                        
                    if (!String.IsNullOrWhiteSpace(empname))
                    {
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY1", String.Format("{0:dd}", item.OperationDate.Value));
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH1", DateHelper.GetStringMonth(item.OperationDate.Value.Month));
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR1", String.Format("{0:yyyy}", item.OperationDate.Value));
                    }
                    else
                    {
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_DAY1", " ");
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_MONTH1", " ");
                        WordHelper.SetTemplate(oTemplate, oDoc, "OPERATION_YEAR1", " ");
                    }
                }
            
            }
            #endregion
            
            // The opened document and the template go back to WordHelper together once all fields
            // are written.
            WordHelper.ReleaseWord(oDoc, oTemplate);
        }
    }
}
