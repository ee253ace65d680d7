using System.Collections.Generic;
using System.Linq;
using System;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.UI.Common;

namespace IS.DaldeNia.UI.NSI.Print
{
    /// <summary>The printed checkup statements.</summary>
    public static class Checkup
    {
        /// <summary>The blank statement for the check-up of one car (template path under the templates folder).</summary>
        public static void PrintDeclarationInspectionCheckupPersonOneCarEmpty(string templatePath)
        {
            object word = WordHelper.OpenWorkbook();
            var doc = WordHelper.GetDoc(templatePath, ref word);
            WordHelper.ReleaseWord(word, doc);
        }

        /// <summary>The statement (2020) for a checkup of one car, for a physical person.</summary>
        public const string DeclarationPhysicalOneCar = @"Бланки\Заявление на проведение ТО для физ. лиц на одну машину.dot";

        /// <summary>The statement (2020) for a checkup of one car, for a juridical person.</summary>
        public const string DeclarationJuridicalOneCar = @"Бланки\Заявление на проведение ТО для юр. лиц на одну машину.dot";

        /// <summary>
        /// Prints the owner's statement (2020) for the checkup of one car of another inspectorate
        /// (checked up here under a temporary registration): the owner with the identity document
        /// or the empowered person, the car of the temporary registration, the checkup and act
        /// numbers, the payment documents, the inspectorate and the inspector.
        /// </summary>
        public static void PrintDeclarationInspectionCheckupPersonOneCarOther(CarView carView, TempRegistrationOperation operation,
            Person person, List<PaymentDocument> payments, string actSerieNumber, List<IdentityDocumentType> identityDocumentTypes,
            Inspectorate inspectorate, Inspector inspector, bool removeCommas)
        {
            var physical = person as PhysicalPerson;
            object app = WordHelper.OpenWorkbook();
            var doc = WordHelper.GetDoc(physical != null ? DeclarationPhysicalOneCar : DeclarationJuridicalOneCar, ref app);
            if (doc == null)
            {
                return;
            }

            var address = person?.FullAddress ?? "";
            if (removeCommas)
            {
                address = address.Replace(",", "");
            }
            string document;
            if (physical != null)
            {
                var type = identityDocumentTypes.FirstOrDefault(x => x.Id == physical.IdentityDocumentType_Id);
                document = string.Join(" ", new[] { type?.Name, physical.IdentityDocumentNumber, physical.IdentityDocumentIssued,
                    physical.IdentityDocumentIssueDate?.ToString("dd.MM.yyyy") }.Where(x => !string.IsNullOrWhiteSpace(x)));
            }
            else
            {
                var type = identityDocumentTypes.FirstOrDefault(x => x.Id == person?.EmpoweredIdentityDocumentType_Id);
                document = string.Join(" ", new[] { type?.Name, person?.EmpoweredIdentityDocumentNumber, person?.EmpoweredIdentityDocumentIssued,
                    person?.EmpoweredIdentityDocumentIssueDate?.ToString("dd.MM.yyyy") }.Where(x => !string.IsNullOrWhiteSpace(x)));
            }

            doc.SetTemplate(app, "Inspectorate", inspectorate?.LongPrintName ?? inspectorate?.Name);
            doc.SetTemplate(app, "Applicant", person?.Fullname);
            doc.SetTemplate(app, "Empowered", physical != null ? "" : string.Join(" ", new[] { person?.EmpoweredSurname, person?.EmpoweredFirstname, person?.EmpoweredMiddlename }.Where(x => !string.IsNullOrWhiteSpace(x))));
            doc.SetTemplate(app, "IdentityDocument", document);
            doc.SetTemplate(app, "Address", address);
            doc.SetTemplate(app, "Phone", person?.PhoneNumber);
            doc.SetTemplate(app, "CarName", operation?.Name);
            doc.SetTemplate(app, "Mark", operation?.MarkName);
            doc.SetTemplate(app, "IssueYear", operation?.IssueYear);
            doc.SetTemplate(app, "WorkNumber", operation?.WorkNumber);
            doc.SetTemplate(app, "EngineNumber", operation?.EngineNumber);
            doc.SetTemplate(app, "TransmissionNumber", operation?.TransmissionNumber);
            doc.SetTemplate(app, "MainAxleNumber", operation?.MainAxleNumber);
            doc.SetTemplate(app, "GRZ", operation?.GRZNumber);
            doc.SetTemplate(app, "CheckupSerieNumber", carView?.CheckupSerieNumber);
            doc.SetTemplate(app, "ActSerieNumber", actSerieNumber);
            doc.SetTemplate(app, "Payments", string.Join("; ", (payments ?? new List<PaymentDocument>())
                .Select(x => string.Join(" ", new[] { x.Number, x.PaymentDate?.ToString("dd.MM.yyyy"), x.MoneySum?.ToString("0.00") }.Where(y => !string.IsNullOrWhiteSpace(y))))));
            doc.SetTemplate(app, "Inspector", inspector?.FullName);
            doc.SetTemplate(app, "Date", DateTime.Now.ToString("dd.MM.yyyy"));
            WordHelper.ReleaseWord(app, doc);
        }

        private const string GroupTemplate = @"Бланки\Заявление на проведение ТО на группу машин.dot";

        /// <summary>
        /// The declaration of a check-up of a group of temporarily registered machines checked by
        /// another inspectorate: the owner, the inspectorate and, one a line, each machine with its
        /// certificate and act (checkupIds and documentIds by the machines' order) and the payment
        /// documents. The identity document kinds name the owner's document; removeCommas drops the
        /// commas of the address.
        /// </summary>
        public static void PrintDeclarationInspectionCheckupPersonGroupCarOther(List<TempRegistrationView> items, List<string> checkupIds, Person person,
            List<Platform.Core.Data.PaymentDocument> payments, List<string> documentIds, List<IdentityDocumentType> identityDocumentTypes,
            Inspectorate inspectorate, Inspector inspector, bool removeCommas)
        {
            object app = null;
            var doc = WordHelper.GetDoc(GroupTemplate, ref app);
            if (doc == null)
                return;
            string address = person?.FullAddress ?? string.Empty;
            if (removeCommas)
                address = address.Replace(",", string.Empty);
            doc.SetTemplate(app, "NameRegion", inspectorate?.LongPrintName);
            doc.SetTemplate(app, "Name1", person?.Fullname);
            doc.SetTemplate(app, "Name2", address);
            doc.SetTemplate(app, "Name3", string.Join("; ", items.Select((x, i) => string.Format("{0} {1} {2}, свидетельство {3}, акт {4}",
                x.Mark, x.GRZNumber, x.WorkNumberText, checkupIds.ElementAtOrDefault(i), documentIds.ElementAtOrDefault(i)))));
            doc.SetTemplate(app, "Documents", string.Join("; ", payments.Select(x => string.Format("{0} № {1} от {2:dd.MM.yyyy}", x.TypeStr, x.Number, x.PaymentDate))));
            doc.SetTemplate(app, "Phone", string.Empty);
            doc.SetTemplate(app, "EPGUNUMBER", string.Empty);
            WordHelper.ReleaseWord(app, doc);
        }
    }
}
