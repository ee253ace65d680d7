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
    public static partial class Checkup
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
            PrintDeclarationOneCar(person is PhysicalPerson ? DeclarationPhysicalOneCar : DeclarationJuridicalOneCar, person,
                new[] { operation?.Name, operation?.MarkName, operation?.IssueYear?.ToString(), operation?.WorkNumber, operation?.EngineNumber,
                    operation?.TransmissionNumber, operation?.MainAxleNumber, operation?.GRZNumber },
                carView?.CheckupSerieNumber, actSerieNumber, payments, identityDocumentTypes, inspectorate, inspector, removeCommas);
        }

        /// <summary>
        /// Prints the owner's statement (2020) for the checkup of one registered car of a physical
        /// person: the owner with the identity document, the car (its certificate written into
        /// carView.CheckupSerieNumber), the act, the payment documents, the inspectorate and the
        /// inspector. The ownership documents have no field in the statement.
        /// </summary>
        public static void PrintDeclarationInspectionCheckupPhysicalPersonOneCar(CarView carView, Person person, ICollection<OwnershipDocument> ownershipDocuments,
            List<PaymentDocument> payments, string actSerieNumber, List<IdentityDocumentType> identityDocumentTypes,
            Inspectorate inspectorate, Inspector inspector, bool removeCommas)
        {
            PrintDeclarationOneCar(DeclarationPhysicalOneCar, person, CarValues(carView), carView?.CheckupSerieNumber, actSerieNumber,
                payments, identityDocumentTypes, inspectorate, inspector, removeCommas);
        }

        /// <summary>
        /// Prints the owner's statement (2020) for the checkup of one registered car of a juridical
        /// person (with its empowered person); see the physical person's one.
        /// </summary>
        public static void PrintDeclarationInspectionCheckupJuridicalPersonOneCar(CarView carView, Person person, ICollection<OwnershipDocument> ownershipDocuments,
            List<PaymentDocument> payments, string actSerieNumber, List<IdentityDocumentType> identityDocumentTypes,
            Inspectorate inspectorate, Inspector inspector)
        {
            PrintDeclarationOneCar(DeclarationJuridicalOneCar, person, CarValues(carView), carView?.CheckupSerieNumber, actSerieNumber,
                payments, identityDocumentTypes, inspectorate, inspector, false);
        }

        /// <summary>The car's fields of the statement, in the order PrintDeclarationOneCar takes them.</summary>
        private static string[] CarValues(CarView carView)
        {
            return new[] { carView?.CarName, carView?.Mark, carView?.IssueYear?.ToString(), carView?.WorkNumber, carView?.EngineNumber,
                carView?.TransmissionNumber, carView?.MainAxleNumber, carView?.GrzSerieNumber };
        }

        /// <summary>
        /// Fills the statement of one car from the template given: car holds the name, mark, issue
        /// year, work, engine, transmission and main axle numbers and the plate.
        /// </summary>
        private static void PrintDeclarationOneCar(string templatePath, Person person, string[] car, string checkupSerieNumber,
            string actSerieNumber, List<PaymentDocument> payments, List<IdentityDocumentType> identityDocumentTypes,
            Inspectorate inspectorate, Inspector inspector, bool removeCommas)
        {
            var physical = person as PhysicalPerson;
            object app = WordHelper.OpenWorkbook();
            var doc = WordHelper.GetDoc(templatePath, ref app);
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
            var fields = new[] { "CarName", "Mark", "IssueYear", "WorkNumber", "EngineNumber", "TransmissionNumber", "MainAxleNumber", "GRZ" };
            for (var i = 0; i < fields.Length; i++)
            {
                doc.SetTemplate(app, fields[i], car[i]);
            }
            doc.SetTemplate(app, "CheckupSerieNumber", checkupSerieNumber);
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
