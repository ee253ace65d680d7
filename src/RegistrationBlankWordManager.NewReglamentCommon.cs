/*
 * Fills the placeholders of a Word statement template for a vehicle registration operation,
 * calling SetTemplate on doc once per named field. Values come from the operation and its person,
 * the car entity and its carView read model, up to three payment documents, and caller-supplied
 * representative and inspector strings. Long texts go through StringParser.GetProportionalSplit
 * into two parts, and each part is written to a pair of L1/L2 fields whose widths match the split.
 * The fields for the owner and representative are chosen by the runtime type of the operation's
 * person.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Operation;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.Platform.Common.Parsers;
using IS.DaldeNia.UI.Common.Helpers;

namespace IS.DaldeNia.UI.Registration
{
    public static partial class RegistrationBlankWordManager
    {
        #region Остальные бланки

        /// <summary>
        /// Every fill is a direct SetTemplate call, so the method needs word and doc to be an open
        /// template. It also needs operation.Person and operation.OperationDate to be present,
        /// because both are read without a null check.
        /// </summary>
        private static void PrintCommonStatementNewReglament(object word, object doc, Operation operation, CarView carView, Car car, ICollection<PaymentDocument> paymentDocs,
            string representativeFullName, string representativeIdentity, string inspectorateShortPrintName, string inspectorInitialsName, string regionCode)
        {

            // Returns the phone only when it is non-null and shorter than 20 characters. A null
            // input makes the lifted comparison false, so null and any number of 20 or more
            // characters both print as an empty string.
            Func<string, string> GetPhone = (str) => !(str?.Length < 20) ? String.Empty : str;
            // The 36 and 64 passed here match the widths used later for REPRES_IDENT_L1 and
            // REPRES_IDENT_L2. Both person branches share this one split.
            var representativeParts = StringParser.GetProportionalSplit(2, representativeIdentity, 36, 64);

            doc.SetTemplate(word, "INSP_NAME", inspectorateShortPrintName);
            doc.SetTemplate(word, "PHONE", GetPhone(operation.Person.PhoneNumber));
            doc.SetTemplate(word, "INN", operation.Person.Inn);
            // Operation type ids 8, 25 and 14 get fixed upper-case wording. Any other id falls
            // back to the operation type's own name, or to an empty string when OperationType is
            // null.
            var operationNameString = operation.OperationType_Id switch
            {
                8 => "ЗАРЕГИСТРИРОВАТЬ ТРАНСПОРТНОЕ СРЕДСТВО",
                25 => "ВНЕСТИ ИЗМЕНЕНИЯ В РЕГИСТРАЦИОННЫЕ ДАННЫЕ",
                14 => "СНЯТЬ С УЧЕТА ТРАНСПОРТНОЕ СРЕДСТВО",
                _ => operation.OperationType?.Name ?? String.Empty
            };
            // The operation wording and the car name share one two-line field. The split widths 58
            // and 64 are repeated as the width arguments of APPEAL_L1 and APPEAL_L2.
            var outputData = StringParser.GetProportionalSplit(2, operationNameString + " " + carView.CarNameAndMark, 58, 64);
            doc.SetTemplate(word, "APPEAL_L1", outputData[0], 58, -1, true);
            doc.SetTemplate(word, "APPEAL_L2", outputData[1], 64, -1, true);
            // For operation type 8 the PSM series and number come from the car entity; for all
            // other types they come from carView.
            var discardPsmSeries = operation.OperationType_Id == 8 ? car.DiscardPsmSerie : carView.DiscardPsmSerie;
            // The number is padded with leading zeros to six digits, so 1234 becomes "001234". A
            // null number stays null and is replaced by blanks below.
            var discardPsmNumber = operation.OperationType_Id == 8 ? car.DiscardPsmNumber?.ToString().PadLeft(6, '0') : carView.DiscardPsmNumber?.ToString().PadLeft(6, '0');
            doc.SetTemplate(word, "SERIA_PSM", discardPsmSeries ?? "        ");
            doc.SetTemplate(word, "NUMBER_PSM", discardPsmNumber ?? "        ");

            // The car's main OSAGO policy takes priority over the values on carView. When both are
            // null, eight spaces are written so the field is not left empty.
            doc.SetTemplate(word, "OSAGO_SERIA", car.MainOsago?.Serie ?? carView.OsagoSerie ?? "        ");
            doc.SetTemplate(word, "OSAGO_NUM", car.MainOsago?.Number ?? carView.OsagoNumber ?? "        ");

            // When the car has ownership documents, the text is built from them; otherwise the
            // preformatted carView.OwnershipDocument string is used.
            if (car.OwnershipDocument.Count > 0)
            {
                var ownershipDocsDisplayTextBuilder = new StringBuilder();
                var lastDocument = car.OwnershipDocument.LastOrDefault();
                foreach (var ownershipDoc in car.OwnershipDocument)
                {
                    string documentString = ownershipDoc.OwnershipDocumentTypeName;
                    // Each entry reads "type №number, ISSUER, date". The " №number" part is
                    // dropped when the number is blank, and the issuer is upper-cased.
                    ownershipDocsDisplayTextBuilder.Append(documentString + (String.IsNullOrWhiteSpace(ownershipDoc.Number) ? String.Empty : " №" + ownershipDoc.Number) + ",");
                    ownershipDocsDisplayTextBuilder.Append(" " + ownershipDoc.Issued?.ToUpper() + ",");
                    ownershipDocsDisplayTextBuilder.Append(" " + DateHelper.GetDate(ownershipDoc.IssueDate));
                    // The ", " separator is added after every entry except the object returned by
                    // LastOrDefault, so the joined text ends without a trailing comma.
                    if (ownershipDoc != lastDocument)
                        ownershipDocsDisplayTextBuilder.Append(", ");
                }
                // The first line gets only 24 characters, while the second gets 64.
                var display = StringParser.GetProportionalSplit(2, ownershipDocsDisplayTextBuilder.ToString(), 24, 64);
                doc.SetTemplate(word, "OWNERSHIP_DOC_L1", display[0], 24, -1, true);
                doc.SetTemplate(word, "OWNERSHIP_DOC_L2", display[1], 64, -1, true);
            }
            else
            {
                // This fallback writes the two parts without the width arguments used in the
                // branch above.
                var display = StringParser.GetProportionalSplit(2, carView.OwnershipDocument, 24, 64);
                doc.SetTemplate(word, "OWNERSHIP_DOC_L1", display[0]);
                doc.SetTemplate(word, "OWNERSHIP_DOC_L2", display[1]);
            }

            // At most three payment documents are printed; any beyond the third are ignored.
            var enumerator = paymentDocs.GetEnumerator();
            for (int i = 1; i <= 3; i++)
            {
                // Each of the first three documents must have a PaymentDate, because .Value on an
                // empty nullable throws InvalidOperationException.
                if (enumerator.MoveNext())
                {
                    var doc1 = enumerator.Current;
                    doc.SetTemplate(word, $"PAYMENT_NUM{i}", doc1.Number, 9, -1, true);
                    // Day and year print as two digits: a date of 5 March 2024 gives "05" and
                    // "24". The month is passed to GetStringMonth as its number.
                    doc.SetTemplate(word, $"PAYMENT_DAY{i}", $"{doc1.PaymentDate.Value:dd}");
                    doc.SetTemplate(word, $"PAYMENT_MONTH{i}", DateHelper.GetStringMonth(doc1.PaymentDate.Value.Month));
                    doc.SetTemplate(word, $"PAYMENT_YEAR{i}", $"{doc1.PaymentDate.Value:yy}");
                    doc.SetTemplate(word, $"PAYMENT_SUM{i}", $"{doc1.MoneySum}");
                }
                else
                {
                    // Slots with no document are set to a single space.
                    doc.SetTemplate(word, $"PAYMENT_NUM{i}", " ");
                    doc.SetTemplate(word, $"PAYMENT_DAY{i}", " ");
                    doc.SetTemplate(word, $"PAYMENT_MONTH{i}", " ");
                    doc.SetTemplate(word, $"PAYMENT_YEAR{i}", " ");
                    doc.SetTemplate(word, $"PAYMENT_SUM{i}", " ");
                }
            }

            // VIN and work number are joined with ", " into one field, even when either one is
            // null.
            doc.SetTemplate(word, "FACTORY_NUM_VIN", carView.VIN + ", " + carView.WorkNumber);
            doc.SetTemplate(word, "ENGINE_NUM", carView.EngineNumber);
            doc.SetTemplate(word, "KPP_NUM", carView.TransmissionNumber);
            doc.SetTemplate(word, "MAIN_BRIDJE_NUM", carView.MainAxleNumber);
            doc.SetTemplate(word, "COLOUR", carView.Color, 18, -1, true);
            doc.SetTemplate(word, "CARNAME_WITH_MARK", carView.CarNameAndMark);
            doc.SetTemplate(word, "ISSUE_YEAR", (long?)carView.IssueYear);
            // The operation date fills the acceptance, operation and, for legal entities, two
            // further date groups, all in the same dd/month/yy form.
            doc.SetTemplate(word, "ACCEPTANCE_DAY", $"{operation.OperationDate.Value:dd}");
            doc.SetTemplate(word, "ACCEPTANCE_MONTH", DateHelper.GetStringMonth(operation.OperationDate.Value.Month));
            doc.SetTemplate(word, "ACCEPTANCE_YEAR", $"{operation.OperationDate.Value:yy}");
            doc.SetTemplate(word, "INSPECTOR", inspectorInitialsName);
            doc.SetTemplate(word, "INSPECTOR2", inspectorInitialsName);
            doc.SetTemplate(word, "OPERATION_DAY", $"{operation.OperationDate.Value:dd}");
            doc.SetTemplate(word, "OPERATION_MONTH", DateHelper.GetStringMonth(operation.OperationDate.Value.Month));
            doc.SetTemplate(word, "OPERATION_YEAR", $"{operation.OperationDate.Value:yy}");
            doc.SetTemplate(word, "INSPECTOR3", inspectorInitialsName);
            // The two type checks are independent. A person of neither type leaves all owner and
            // representative fields unset.
            if (operation.Person is PhysicalPerson)
            {
                var phisicalPerson = (PhysicalPerson)operation.Person;
                doc.SetTemplate(word, "FULL_NAME", phisicalPerson.Fullname);
                doc.SetTemplate(word, "OGRIP", phisicalPerson.Ogrnip);
                doc.SetTemplate(word, "FULL_NAME2", phisicalPerson.Fullname);
                // The identity document line is type name, number, issuer and date, followed by "
                // г.". It is split 36/64 like the other two-line fields.
                var identityDocString = phisicalPerson.IdentityDocumentType?.Name + " " + phisicalPerson.IdentityDocumentNumber + ", " + phisicalPerson.IdentityDocumentIssued + ", " + DateHelper.GetDate(phisicalPerson.IdentityDocumentIssueDate) + " г.";
                doc.SetTemplate(word, "BIRTHDATE", DateHelper.GetDate(phisicalPerson.BirthDate) ?? "");
                List<string> ident = IS.DaldeNia.Platform.Common.Parsers.StringParser.GetProportionalSplit(2, identityDocString, 36, 64);
                doc.SetTemplate(word, "OWNER_IDENT_L1", ident[0], 36, -1, true);
                doc.SetTemplate(word, "OWNER_IDENT_L2", ident[1], 64, -1, true);
                List<string> address = IS.DaldeNia.Platform.Common.Parsers.StringParser.GetProportionalSplit(2, phisicalPerson.FullAddress, 36, 64);
                doc.SetTemplate(word, "ADDRESS_LIVE_L1", address[0], 36, -1, true);
                doc.SetTemplate(word, "ADDRESS_LIVE_L2", address[1], 64, -1, true);
                doc.SetTemplate(word, "PHONE2", GetPhone(phisicalPerson.PhoneNumber));
                doc.SetTemplate(word, "EMAIL", phisicalPerson.Email);
                doc.SetTemplate(word, "INSP_NAME2_L1", inspectorateShortPrintName);
                doc.SetTemplate(word, "INSP_NAME2_L2", " ");
                doc.SetTemplate(word, "ADDRESS_ACTUAL", phisicalPerson.FactualAdres);
                doc.SetTemplate(word, "EMAIL2", phisicalPerson.Email);
                doc.SetTemplate(word, "DAY_MONTH_YEAR", DateHelper.GetDate(operation.OperationDate) ?? "");
                // Only the representative's name and identity are filled. The other representative
                // fields are set to a single space.
                doc.SetTemplate(word, "REPRESENTATIVE_NAME", representativeFullName, 42, -1, true);
                doc.SetTemplate(word, "REPRESENTATIVE_BIRTH", " ");
                doc.SetTemplate(word, "REPRES_IDENT_L1", representativeParts[0], 36, -1, true);
                doc.SetTemplate(word, "REPRES_IDENT_L2", representativeParts[1], 64, -1, true);
                doc.SetTemplate(word, "REPRES_ADDR1_L1", " ");
                doc.SetTemplate(word, "REPRES_ADDR1_L2", " ");
                doc.SetTemplate(word, "REPRES_EMAIL1", " ");
                doc.SetTemplate(word, "REPRESENTATIVE_PHONE", " ");
                doc.SetTemplate(word, "REPRES_ADDR2_L1", " ");
                doc.SetTemplate(word, "REPRES_ADDR2_L2", " ");
                doc.SetTemplate(word, "REPRES_EMAIL2", " ");
                doc.SetTemplate(word, "INSP_NAME3_L1", inspectorateShortPrintName);
                doc.SetTemplate(word, "INSP_NAME3_L2", " ");
                doc.SetTemplate(word, "DAY_MONTH_YEAR2", DateHelper.GetDate(operation.OperationDate) ?? "");
            }
            // For a legal entity, the supervisor's surname, first name and middle name are joined
            // with spaces into HEAD_NAME.
            if (operation.Person is JuridicalPerson)
            {
                var juridicalPerson = (JuridicalPerson)operation.Person;
                var upperValue = (juridicalPerson.SupervisorSurname + " " + juridicalPerson.SupervisorFirstname + " " + juridicalPerson.SupervisorMiddlename);
                doc.SetTemplate(word, "OWNER_NAME", juridicalPerson.Name ?? "");
                doc.SetTemplate(word, "OGRN", juridicalPerson.Ogrn);
                // Address is dereferenced directly, so a JuridicalPerson without an address fails
                // here. A null zip code is replaced by eight spaces.
                doc.SetTemplate(word, "INDEX", juridicalPerson.Address.ZipCode ?? "        ");
                // The address without the index is split 36/64, matching the widths of ADDRESS_L1
                // and ADDRESS_L2.
                var address = StringParser.GetProportionalSplit(2, juridicalPerson.Address.FullAddressNotIndex, 36, 64);
                doc.SetTemplate(word, "ADDRESS_L1", address[0], 36, -1, true);
                doc.SetTemplate(word, "ADDRESS_L2", address[1], 64, -1, true);
                doc.SetTemplate(word, "REPRESENTATIVE_NAME", representativeFullName, 42, -1, true);
                doc.SetTemplate(word, "REPRESENTATIVE_BIRTH", " ");
                doc.SetTemplate(word, "REPRES_IDENT_L1", representativeParts[0], 36, -1, true);
                doc.SetTemplate(word, "REPRES_IDENT_L2", representativeParts[1], 64, -1, true);
                doc.SetTemplate(word, "REPRES_EMAIL1", " ");
                doc.SetTemplate(word, "REPRESENTATIVE_PHONE", " ");
                doc.SetTemplate(word, "HEAD_NAME", upperValue);
                // The operation date is written a second and third time into the DAY1/MONTH1/YEAR1
                // and DAY2/MONTH2/YEAR2 placeholders.
                doc.SetTemplate(word, "OPERATION_DAY1", $"{operation.OperationDate.Value:dd}");
                doc.SetTemplate(word, "OPERATION_MONTH1", DateHelper.GetStringMonth(operation.OperationDate.Value.Month));
                doc.SetTemplate(word, "OPERATION_YEAR1", $"{operation.OperationDate.Value:yy}");
                doc.SetTemplate(word, "OPERATION_DAY2", $"{operation.OperationDate.Value:dd}");
                doc.SetTemplate(word, "OPERATION_MONTH2", DateHelper.GetStringMonth(operation.OperationDate.Value.Month));
                doc.SetTemplate(word, "OPERATION_YEAR2", $"{operation.OperationDate.Value:yy}");
            }
        }
        #endregion
    }
}
