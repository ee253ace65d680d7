/*
 * Fills a Word statement template for a vehicle registration operation and for a deregistration
 * operation, through two public entry points. Each opens Word and picks the physical-person or
 * juridical-person template from the runtime type of the operation's person. If templatesType is
 * "2" and no document loaded, it throws when WordHelper.IsService is set and otherwise returns.
 * Each then builds the representative's name and identity-document text and passes them to
 * PrintCommonStatementNewReglament for the shared fields. Each then writes its own
 * operation-specific fields and ends with WordHelper.ReleaseWord.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        /// <summary>
        /// Fills the registration statement. Passport, registration certificate and plate fields
        /// are filled only when the current value differs from the discarded or issued one, and
        /// left blank otherwise.
        /// </summary>
        public static void PrintStatementNewReglamentForRegistration(CarOperation operation, CarView carView, ICollection<PaymentDocument> paymentDocs, string regionalInspectorateName, string inspectorInitialsName, string regionCode, string templatesType)
        {
            var wordApp = WordHelper.OpenWorkbook();

            object wordDoc = null;

            // ObjectContext.GetObjectType maps an Entity Framework proxy type back to its entity
            // type, so a lazy-loaded PhysicalPerson still matches typeof(PhysicalPerson).
            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(operation.Person.GetType()) == typeof(PhysicalPerson))
            {
                wordDoc = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatementNewReglamentPhysical, ref wordApp);
            }
            else
            {
                wordDoc = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatementNewReglamentJuridical, ref wordApp);
            }

            // Only the "2" template type stops here on a missing document. As a service it throws
            // so the caller sees the failure; interactively it returns without printing.
            if (templatesType == "2" && wordDoc == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }

            StringBuilder submittedDocument = new StringBuilder();
            // A null collection makes the ?. comparison false, so the loop is skipped and an empty
            // string is split. Every entry ends with a comma, so the joined text has a trailing
            // comma.
            if (operation.SubmittedDocument?.Count > 0)
            {
                foreach (var submittedDoc in operation.SubmittedDocument)
                {
                    submittedDocument.Append(submittedDoc.SubmittedDocumentTypeName + ", №" + submittedDoc.Number + ", ВЫДАН " + DateHelper.GetDate(submittedDoc.IssueDate) + " " + submittedDoc.Issued + ",");
                }
            }

            // The split count and the widths 52 and 64 match the lengths passed for OTHER_DOC_L1
            // and OTHER_DOC_L2 below, so they must change together.
            var submittedDocument_Splitted = StringParser.GetProportionalSplit(2, submittedDocument.ToString(), 52, 64);

            WordHelper.SetTemplate(wordDoc, wordApp, "OTHER_DOC_L1", submittedDocument_Splitted[0], 52);
            WordHelper.SetTemplate(wordDoc, wordApp, "OTHER_DOC_L2", submittedDocument_Splitted[1], 64);

            StringBuilder mcDoc = new StringBuilder();
            // Every part starts with a space, so the text begins with a space. A null document
            // type still contributes that space.
            mcDoc.Append(" " + operation.EmpoweredIdentityDocumentType?.Name);
            mcDoc.Append(" " + operation.EmpoweredIdentityDocumentNumber);
            mcDoc.Append(" ВЫДАН " + DateHelper.GetDate(operation.EmpoweredIdentityDocumentIssueDate));
            mcDoc.Append(" " + operation.EmpoweredIdentityDocumentIssued);
            var documentStr = mcDoc.ToString();

            // Concatenating a null name part gives an empty string, so a missing middle name
            // leaves a trailing space rather than failing.
            var mcPerson = operation.EmpoweredSurname + " " + operation.EmpoweredFirstname + " " + operation.EmpoweredMiddlename;

            // Shared fields are written first. The registration-only fields below are written
            // after them.
            PrintCommonStatementNewReglament(wordApp, wordDoc, operation, carView, operation.Car, paymentDocs, mcPerson, documentStr, regionalInspectorateName, inspectorInitialsName, regionCode);

            var discordPsmSP72 = new string[2];
            // Example: current series AB, number 1234, discarded AB 1234 gives two blank fields.
            // If the discarded number is 5678, the fields get "AB" and "001234".
            if (!string.IsNullOrEmpty(carView.CurrentPsmSerie) &&
                carView.CurrentPsmNumber != null &&
                (carView.CurrentPsmSerie != carView.DiscardPsmSerie ||
                carView.CurrentPsmNumber != carView.DiscardPsmNumber))
            {
                discordPsmSP72[0] = carView.CurrentPsmSerie;
                discordPsmSP72[1] = carView.CurrentPsmNumber.HasValue ? carView.CurrentPsmNumber.Value.ToString().PadLeft(6, '0') : null;
            }
            else
            {
                discordPsmSP72[0] = string.Empty;
                discordPsmSP72[1] = string.Empty;
            }

            var certifTS = new string[2];
            if (!string.IsNullOrEmpty(carView.SvrSerie) &&
                carView.SvrNumber != null &&
                (carView.SvrSerie != carView.DiscardSvrSerie ||
                carView.SvrNumber != carView.DiscardSvrNumber))
            {
                certifTS[0] = carView.SvrSerie;
                // The condition above has already ruled out a null SvrNumber. The number is padded
                // to six digits, so 42 prints as "000042".
                certifTS[1] = carView.SvrNumber.ToString().PadLeft(6, '0');
            }
            else
            {
                certifTS[0] = string.Empty;
                certifTS[1] = string.Empty;
            }

            // The issued plate is read as number first, then series: the first two
            // whitespace-separated pieces are kept and any rest is dropped.
            var grzVal = StringParser.SplitByWhitespaceAndDiscardRest(carView.IssuedGrz, 2);

            var grzSplited = new string[2];
            // Plate fields are filled when the operation type id is 8, or when the current plate
            // differs from the issued one. The issued number has its leading zeros trimmed before
            // comparing, so issued "0123" matches GrzNumber 123. Trailing zeros are kept,
            // so issued "0120" matches 120.
            if (operation.OperationType_Id == 8 ||
                (carView.GrzNumber != null &&
                !string.IsNullOrEmpty(carView.GrzSerie) &&
                (grzVal[0]?.TrimStart('0') != carView.GrzNumber.ToString() ||
                grzVal[1] != carView.GrzSerie)))
            {
                grzSplited[0] = carView.GrzSerie;
                // Padded to four digits, so GrzNumber 12 prints as "0012".
                grzSplited[1] = carView.GrzNumber.ToString().PadLeft(4, '0');
            }
            else
            {
                grzSplited[0] = string.Empty;
                grzSplited[1] = string.Empty;
            }

            //Серия и номер паспорта СП-72
            WordHelper.SetTemplate(wordDoc, wordApp, "SERIA_PSM2", discordPsmSP72[0]);
            // The number was already padded to six digits or left empty above.
            WordHelper.SetTemplate(wordDoc, wordApp, "NUMBER_PSM2", discordPsmSP72[1]);

            WordHelper.SetTemplate(wordDoc, wordApp, "SERTIFICATE_SERIA", certifTS[0]);
            WordHelper.SetTemplate(wordDoc, wordApp, "SERTIFICATE_NUM", certifTS[1]);

            // В зависимости от подвида пишем в соответствующие поля выданных ГРЗ
            if (carView.SubtypeType == "3")
            {
                WordHelper.SetTemplate(wordDoc, wordApp, "GRZ_3_SERIA", grzSplited[0]);
                WordHelper.SetTemplate(wordDoc, wordApp, "GRZ_3_NUM", grzSplited[1]);
            }
            else
            {
                WordHelper.SetTemplate(wordDoc, wordApp, "GRZ_3_SERIA", string.Empty);
                WordHelper.SetTemplate(wordDoc, wordApp, "GRZ_3_NUM", string.Empty);
            }

            // Two spellings of the 4A subtype are accepted, so either one routes the plate into
            // the 4A fields.
            if (carView.SubtypeType == "4А" || carView.SubtypeType == "4A")
            {
                WordHelper.SetTemplate(wordDoc, wordApp, "GRZ_4A_SERIA", grzSplited[0]);
                WordHelper.SetTemplate(wordDoc, wordApp, "GRZ_4A_NUM", grzSplited[1]);
            }
            else
            {
                WordHelper.SetTemplate(wordDoc, wordApp, "GRZ_4A_SERIA", string.Empty);
                WordHelper.SetTemplate(wordDoc, wordApp, "GRZ_4A_NUM", string.Empty);
            }

            // Subtypes "3", "4A" and null exclude each other, so at most one of the three plate
            // groups gets values. Any other subtype blanks all three.
            if (carView.SubtypeType == null)
            {
                WordHelper.SetTemplate(wordDoc, wordApp, "TRANSIT_SERIA", grzSplited[0]);
                WordHelper.SetTemplate(wordDoc, wordApp, "TRANSIT_NUM", grzSplited[1]);
            }
            else
            {
                WordHelper.SetTemplate(wordDoc, wordApp, "TRANSIT_SERIA", string.Empty);
                WordHelper.SetTemplate(wordDoc, wordApp, "TRANSIT_NUM", string.Empty);
            }

            // Only the first special document of the aggregate type is used if there are several.
            // A null SpecialDocument or Number yields null values for the fields.
            var aggUnitDoc = operation.OperationSpecialDocument.Where(d => d.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Aggregate).FirstOrDefault();
            if (aggUnitDoc != null)
            {
                WordHelper.SetTemplate(wordDoc, wordApp, "UNIT_SERIA", aggUnitDoc.SpecialDocument?.Serie);
                WordHelper.SetTemplate(wordDoc, wordApp, "UNIT_NUM", aggUnitDoc.SpecialDocument?.Number?.ToString().PadLeft(6, '0'));
            }
            else
            {
                // A single space, not an empty string, is written when no aggregate document
                // exists.
                WordHelper.SetTemplate(wordDoc, wordApp, "UNIT_SERIA", " ");
                WordHelper.SetTemplate(wordDoc, wordApp, "UNIT_NUM", " ");
            }

            // Releases Word only after every field has been written.
            WordHelper.ReleaseWord(wordApp, wordDoc);
        }

        /// <summary>
        /// Fills the same template for deregistration. It writes the vehicle's identifying numbers
        /// and colour, lists submitted and ownership documents together, and blanks every
        /// registration-only field.
        /// </summary>
        public static void PrintStatementNewReglamentForDeregistration(CarDeregistrationOperation operation, CarView carView, ICollection<PaymentDocument> paymentDocs, string regionalInspectorateName, string inspectorInitialsName, string regionCode, string templatesType)
        {
            var wordApp = WordHelper.OpenWorkbook();

            object wordDoc = null;

            if (System.Data.Entity.Core.Objects.ObjectContext.GetObjectType(operation.Person.GetType()) == typeof(PhysicalPerson))
            {
                wordDoc = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatementNewReglamentPhysical, ref wordApp);
            }
            else
            {
                wordDoc = WordHelper.GetDoc(PrintTypeConsts.PrintRegStatementNewReglamentJuridical, ref wordApp);
            }

            // Same template guard as in the registration method.
            if (templatesType == "2" && wordDoc == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }

            StringBuilder mcDoc = new StringBuilder();
            mcDoc.Append(" " + operation.EmpoweredIdentityDocumentType?.Name);
            mcDoc.Append(" " + operation.EmpoweredIdentityDocumentNumber);
            mcDoc.Append(" ВЫДАН " + DateHelper.GetDate(operation.EmpoweredIdentityDocumentIssueDate));
            mcDoc.Append(" " + operation.EmpoweredIdentityDocumentIssued);
            var documentStr = mcDoc.ToString();

            // Missing name parts become empty strings, leaving extra spaces in the result.
            var mcPerson = operation.EmpoweredSurname + " " + operation.EmpoweredFirstname + " " + operation.EmpoweredMiddlename;

            // Called before the deregistration fields below, which are written after the shared
            // ones.
            PrintCommonStatementNewReglament(wordApp, wordDoc, operation, carView, operation.Car, paymentDocs, mcPerson, documentStr, regionalInspectorateName, inspectorInitialsName, regionCode);

            // VIN and work number share one field, joined with ", ". If either is null, only the
            // separator and the other value remain.
            WordHelper.SetTemplate(wordDoc, wordApp, "FACTORY_NUM_VIN", carView.VIN + ", " + carView.WorkNumber);
            WordHelper.SetTemplate(wordDoc, wordApp, "ENGINE_NUM", carView.EngineNumber);
            WordHelper.SetTemplate(wordDoc, wordApp, "KPP_NUM", carView.TransmissionNumber);
            WordHelper.SetTemplate(wordDoc, wordApp, "MAIN_BRIDJE_NUM", carView.MainAxleNumber);
            // The colour is written with a length argument of 18, like the document lines that
            // take a width.
            WordHelper.SetTemplate(wordDoc, wordApp, "COLOUR", carView.Color, 18);

            StringBuilder submittedDocument = new StringBuilder();
            if (operation.SubmittedDocument?.Count > 0)
            {
                foreach (var submittedDoc in operation.SubmittedDocument)
                {
                    submittedDocument.Append(submittedDoc.SubmittedDocumentTypeName + ", №" + submittedDoc.Number + ", ВЫДАН " + DateHelper.GetDate(submittedDoc.IssueDate) + " " + submittedDoc.Issued + ",");
                }
            }
            // Ownership documents are appended to the same builder after the submitted ones, so
            // both kinds share the two output lines.
            if (operation.OwnershipDocument?.Count > 0)
            {
                foreach (var ownershipDoc in operation.OwnershipDocument)
                {
                    submittedDocument.Append(ownershipDoc.OwnershipDocumentTypeName + ", №" + ownershipDoc.Number + ", ВЫДАН " + DateHelper.GetDate(ownershipDoc.IssueDate) + " " + ownershipDoc.Issued + ",");
                }
            }

            // Same two-line split with widths 52 and 64 as the template fields below.
            var submittedDocument_Splitted = StringParser.GetProportionalSplit(2, submittedDocument.ToString(), 52, 64);

            WordHelper.SetTemplate(wordDoc, wordApp, "OTHER_DOC_L1", submittedDocument_Splitted[0], 52);
            WordHelper.SetTemplate(wordDoc, wordApp, "OTHER_DOC_L2", submittedDocument_Splitted[1], 64);

            // The template is shared with registration, so passport, certificate, plate and unit
            // fields are each set to a single space here.
            WordHelper.SetTemplate(wordDoc, wordApp, "SERIA_PSM2", " ");
            WordHelper.SetTemplate(wordDoc, wordApp, "NUMBER_PSM2", " ");

            WordHelper.SetTemplate(wordDoc, wordApp, "SERTIFICATE_SERIA", " ");
            WordHelper.SetTemplate(wordDoc, wordApp, "SERTIFICATE_NUM", " ");

            WordHelper.SetTemplate(wordDoc, wordApp, "GRZ_3_SERIA", " ");
            WordHelper.SetTemplate(wordDoc, wordApp, "GRZ_3_NUM", " ");

            WordHelper.SetTemplate(wordDoc, wordApp, "GRZ_4A_SERIA", " ");
            WordHelper.SetTemplate(wordDoc, wordApp, "GRZ_4A_NUM", " ");

            WordHelper.SetTemplate(wordDoc, wordApp, "TRANSIT_SERIA", " ");
            WordHelper.SetTemplate(wordDoc, wordApp, "TRANSIT_NUM", " ");

            WordHelper.SetTemplate(wordDoc, wordApp, "UNIT_SERIA", " ");
            WordHelper.SetTemplate(wordDoc, wordApp, "UNIT_NUM", " ");

            // Releases Word after all fields have been set.
            WordHelper.ReleaseWord(wordApp, wordDoc);
        }
    }
}
