using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Common.Helpers;

namespace IS.DaldeNia.UI.NSI.Print
{
    /// <summary>The printed checkup statements for a group of a person's registered cars.</summary>
    public static partial class Checkup
    {
        /// <summary>The statement (2020) for a checkup of a group of cars, for a physical person.</summary>
        public const string DeclarationPhysicalGroupCar = @"Бланки\Заявление на проведение ТО для физ. лиц на группу машин.dot";

        /// <summary>The statement (2020) for a checkup of a group of cars, for a juridical person.</summary>
        public const string DeclarationJuridicalGroupCar = @"Бланки\Заявление на проведение ТО для юр. лиц на группу машин.dot";

        /// <summary>The blank statement for the check-up of a group of cars (template path under the templates folder).</summary>
        public static void PrintDeclarationInspectionCheckupPersonGroupCarEmpty(string templatePath)
        {
            object word = WordHelper.OpenWorkbook();
            var doc = WordHelper.GetDoc(templatePath, ref word);
            WordHelper.ReleaseWord(word, doc);
        }

        /// <summary>
        /// The statement (2020) of a physical person for the checkup of a group of registered cars:
        /// the owner with the identity document, one table row a car with its certificate and act
        /// (actNumbers by the cars' order), the payment documents, the inspectorate and the inspector;
        /// removeCommas drops the commas of the address.
        /// </summary>
        public static void PrintDeclarationInspectionCheckupPhysicalPersonGroupCar(List<CarView> cars, Person person,
            List<PaymentDocument> payments, List<string> actNumbers, List<IdentityDocumentType> identityDocumentTypes,
            Inspectorate inspectorate, Inspector inspector, bool removeCommas)
        {
            var physical = person as PhysicalPerson;
            var type = identityDocumentTypes.FirstOrDefault(x => physical != null && x.Id == physical.IdentityDocumentType_Id);
            string document = physical == null ? string.Empty : JoinFilled(" ", type == null ? null : type.Name, physical.IdentityDocumentNumber,
                physical.IdentityDocumentIssued, physical.IdentityDocumentIssueDate.HasValue ? physical.IdentityDocumentIssueDate.Value.ToString("dd.MM.yyyy") : null);
            PrintGroupCar(DeclarationPhysicalGroupCar, cars, person, string.Empty, document, payments, actNumbers, inspectorate, inspector, removeCommas);
        }

        /// <summary>
        /// The statement (2020) of a juridical person for the checkup of a group of registered cars: as
        /// the physical person's, with the empowered person and the empowered person's document.
        /// </summary>
        public static void PrintDeclarationInspectionCheckupJuridicalPersonGroupCar(List<CarView> cars, Person person,
            List<PaymentDocument> payments, List<string> actNumbers, List<IdentityDocumentType> identityDocumentTypes,
            Inspectorate inspectorate, Inspector inspector)
        {
            var type = identityDocumentTypes.FirstOrDefault(x => x.Id == person.EmpoweredIdentityDocumentType_Id);
            string document = JoinFilled(" ", type == null ? null : type.Name, person.EmpoweredIdentityDocumentNumber, person.EmpoweredIdentityDocumentIssued,
                person.EmpoweredIdentityDocumentIssueDate.HasValue ? person.EmpoweredIdentityDocumentIssueDate.Value.ToString("dd.MM.yyyy") : null);
            string empowered = JoinFilled(" ", person.EmpoweredSurname, person.EmpoweredFirstname, person.EmpoweredMiddlename);
            PrintGroupCar(DeclarationJuridicalGroupCar, cars, person, empowered, document, payments, actNumbers, inspectorate, inspector, false);
        }

        /// <summary>
        /// The statement (2020) for the checkup of the cars of an EPGU statement: the applicant, the
        /// empowered person and their documents and address from the statement, one table row a car
        /// of the statement with its certificate (sbNumbers) and act (actNumbers); the statement's
        /// number in the EPGU line. With isPhysicalRegistrationAddressEqualsPhysicalAddress the address
        /// is marked as both the registration and the actual one.
        /// </summary>
        public static void PrintDeclarationInspectionCheckupPersonEPGU(EPGUCarCheckupStatement statement, bool isPhysicalRegistrationAddressEqualsPhysicalAddress,
            List<string> actNumbers, List<IdentityDocumentType> identityDocumentTypes, List<string> sbNumbers, string empoweredIdentityDocumentTypeName,
            Inspectorate inspectorate, Inspector inspector, bool removeCommas)
        {
            object app = WordHelper.OpenWorkbook();
            var doc = WordHelper.GetDoc(statement.IsPhysical ? DeclarationPhysicalGroupCar : DeclarationJuridicalGroupCar, ref app);
            if (doc == null)
            {
                return;
            }

            string applicant, address, phone, document;
            string empowered = JoinFilled(" ", statement.EmpoweredSurname, statement.EmpoweredFirstname, statement.EmpoweredMiddlename);
            if (statement.IsPhysical)
            {
                applicant = JoinFilled(" ", statement.PhysicalSurname, statement.PhysicalFirstname, statement.PhysicalMiddlename);
                address = JoinFilled(", ", statement.PhysicalIndex, statement.PhysicalRegion, statement.PhysicalRegionDistrict, statement.PhysicalCity,
                    statement.PhysicalVillage, statement.PhysicalStreet, statement.PhysicalHouseNumber, statement.PhysicalBuilding, statement.PhysicalApartmentNumber);
                phone = statement.PhysicalPhone;
                var type = identityDocumentTypes.FirstOrDefault(x => statement.PhysicalIdentityDocumentType.HasValue && x.Code == statement.PhysicalIdentityDocumentType.Value);
                document = JoinFilled(" ", type == null ? null : type.Name, statement.PhysicalIdentityDocumentNumber, statement.PhysicalIdentityDocumentIssued,
                    statement.PhysicalIdentityDocumentIssueDate.HasValue ? statement.PhysicalIdentityDocumentIssueDate.Value.ToString("dd.MM.yyyy") : null);
            }
            else
            {
                applicant = statement.JuridicalName;
                address = JoinFilled(", ", statement.JuridicalIndex, statement.JuridicalRegion, statement.JuridicalRegionDistrict, statement.JuridicalCity,
                    statement.JuridicalVillage, statement.JuridicalStreet, statement.JuridicalHouseNumber, statement.JuridicalBuilding, statement.JuridicalApartmentNumber);
                phone = statement.JuridicalPhone;
                document = JoinFilled(" ", empoweredIdentityDocumentTypeName, statement.EmpoweredIdentityDocumentNumber, statement.EmpoweredIdentityDocumentIssued,
                    statement.EmpoweredIdentityDocumentIssueDate.HasValue ? statement.EmpoweredIdentityDocumentIssueDate.Value.ToString("dd.MM.yyyy") : null);
            }
            if (removeCommas)
            {
                address = address.Replace(",", string.Empty);
            }
            if (isPhysicalRegistrationAddressEqualsPhysicalAddress)
            {
                address += " (место регистрации и место жительства)";
            }

            doc.SetTemplate(app, "Inspectorate", inspectorate == null ? null : inspectorate.LongPrintName ?? inspectorate.Name);
            doc.SetTemplate(app, "Applicant", applicant);
            doc.SetTemplate(app, "Empowered", empowered);
            doc.SetTemplate(app, "IdentityDocument", document);
            doc.SetTemplate(app, "Address", address);
            doc.SetTemplate(app, "Phone", phone);
            doc.SetTemplate(app, "EPGUNUMBER", "№" + statement.PguId + (string.IsNullOrEmpty(statement.MFCCode) ? "" : " / " + statement.MFCCode)
                + (statement.StatementDate.HasValue ? " от " + statement.StatementDate.Value.ToString("dd.MM.yyyy") : ""));
            for (int i = 0; i < actNumbers.Count; i++)
            {
                if (i > 0)
                {
                    WordHelper.AddRowTable(doc, 1);
                }
                WordHelper.SetCell(doc, 1, i + 2, 1, (i + 1).ToString());
                WordHelper.SetCell(doc, 1, i + 2, 9, sbNumbers.ElementAtOrDefault(i) ?? string.Empty);
                WordHelper.SetCell(doc, 1, i + 2, 10, actNumbers[i] ?? string.Empty);
            }
            doc.SetTemplate(app, "Payments", string.Empty);
            doc.SetTemplate(app, "Inspector", inspector == null ? null : inspector.FullName);
            doc.SetTemplate(app, "Date", DateTime.Now.ToString("dd.MM.yyyy"));
            WordHelper.ReleaseWord(app, doc);
        }

        /// <summary>Fills a group statement template with the owner, one table row a car, the payments, the inspectorate and the inspector.</summary>
        private static void PrintGroupCar(string template, List<CarView> cars, Person person, string empowered, string document,
            List<PaymentDocument> payments, List<string> actNumbers, Inspectorate inspectorate, Inspector inspector, bool removeCommas)
        {
            object app = WordHelper.OpenWorkbook();
            var doc = WordHelper.GetDoc(template, ref app);
            if (doc == null)
            {
                return;
            }

            string address = person == null ? string.Empty : person.FullAddress ?? string.Empty;
            if (removeCommas)
            {
                address = address.Replace(",", string.Empty);
            }
            doc.SetTemplate(app, "Inspectorate", inspectorate == null ? null : inspectorate.LongPrintName ?? inspectorate.Name);
            doc.SetTemplate(app, "Applicant", person == null ? null : person.Fullname);
            doc.SetTemplate(app, "Empowered", empowered);
            doc.SetTemplate(app, "IdentityDocument", document);
            doc.SetTemplate(app, "Address", address);
            doc.SetTemplate(app, "Phone", person == null ? null : person.PhoneNumber);
            doc.SetTemplate(app, "EPGUNUMBER", string.Empty);
            for (int i = 0; i < cars.Count; i++)
            {
                if (i > 0)
                {
                    WordHelper.AddRowTable(doc, 1);
                }
                CarView car = cars[i];
                int row = i + 2;
                WordHelper.SetCell(doc, 1, row, 1, (i + 1).ToString());
                WordHelper.SetCell(doc, 1, row, 2, car.CarNameAndMark ?? string.Empty);
                WordHelper.SetCell(doc, 1, row, 3, car.IssueYear.HasValue ? car.IssueYear.ToString() : string.Empty);
                WordHelper.SetCell(doc, 1, row, 4, car.IssuedGrz ?? string.Empty);
                WordHelper.SetCell(doc, 1, row, 5, car.WorkNumberText ?? string.Empty);
                WordHelper.SetCell(doc, 1, row, 6, car.EngineNumberText ?? string.Empty);
                WordHelper.SetCell(doc, 1, row, 7, car.TransmissionNumberText ?? string.Empty);
                WordHelper.SetCell(doc, 1, row, 8, car.MainAxleNumberText ?? string.Empty);
                WordHelper.SetCell(doc, 1, row, 9, car.CheckupSerieNumber ?? string.Empty);
                WordHelper.SetCell(doc, 1, row, 10, actNumbers.ElementAtOrDefault(i) ?? string.Empty);
            }
            doc.SetTemplate(app, "Payments", string.Join("; ", (payments ?? new List<PaymentDocument>()).Select(x =>
                JoinFilled(" ", x.TypeStr, x.Number, x.PaymentDate.HasValue ? x.PaymentDate.Value.ToString("dd.MM.yyyy") : null, x.MoneySum.HasValue ? x.MoneySum.Value.ToString("0.00") : null))));
            doc.SetTemplate(app, "Inspector", inspector == null ? null : inspector.FullName);
            doc.SetTemplate(app, "Date", DateTime.Now.ToString("dd.MM.yyyy"));
            WordHelper.ReleaseWord(app, doc);
        }

        /// <summary>The filled values joined by the separator.</summary>
        private static string JoinFilled(string separator, params string[] values)
        {
            return string.Join(separator, values.Where(x => !string.IsNullOrWhiteSpace(x)));
        }
    }
}
