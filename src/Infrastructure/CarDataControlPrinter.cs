/*
 * Fills named placeholders and table cells in document templates with owner, car, inspection and
 * payment data, then hands each finished document back through WordHelper.ReleaseWord. Each print
 * method follows the same order: open the application with OpenWorkbook, load a template by name
 * with GetDoc, stop when templatesType is "2" and no template came back, fill fields with
 * SetTemplate or SetCell, then call ReleaseWord. Lookups of people, inspectorates, inspectors and
 * payments go through DAOs built on the UnitOfWork the caller passes in.
 * PrintCheckupForOneCarOperationBelgorod has no template logic of its own and reuses
 * PrintBelgorodStatementPerson with a one-item list.
 */
using System;
using System.Collections.Generic;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.Helpers;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Payment;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Registration.Infrastructure
{
    public partial class CarDataControlPrinter
    {
        /// <summary>
        /// Builds a statement for one owner and a list of cars: the template depends on
        /// person.IsPhysical, the owner and empowered fields are filled, and one table row is added
        /// for each car.
        /// </summary>
        public static void PrintBelgorodStatementPerson(PersonView person, string inspectorateShortName,
            List<CarView> cars, string templatesType)
        {
            string doc = "";
            if (person.IsPhysical)
            {
                doc = PrintTypeConsts.PrintBelgorodStatementPersonalCarOperationFileName;
            }
            else
            {
                doc = PrintTypeConsts.PrintBelgorodStatementJuridicalCarOperationFileName;
            }

            var app = WordHelper.OpenWorkbook();
            var document = WordHelper.GetDoc(doc, ref app);
            // The early return happens only when templatesType is "2" and GetDoc returned null;
            // for any other templatesType the fields are filled on whatever GetDoc returned.
            if (templatesType == "2" && document == null)
            {
                // In service mode the missing template is raised as an exception instead of a
                // silent return, so the caller learns that nothing was printed.
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }

            // Table index used by AddRowTable and SetCell below; both branches set it to 4, so
            // every car row goes into the same table for either template.
            int iIndex = 0;

            WordHelper.SetTemplate(document, app, "InspectorateName", inspectorateShortName);
            WordHelper.SetTemplate(document, app, "OwnerName", person.Name);
            // Joins document, issuer and issue date with single spaces, with the date as
            // dd.MM.yyyy, so an issue date of 5 March 2021 ends in "05.03.2021".
            string name = person.EmpoweredIdentityDocument + " " + person.EmpoweredIdentityDocumentIssued + " " + String.Format("{0:dd.MM.yyyy}", person.EmpoweredIdentityDocumentIssueDate).ToString();
            WordHelper.SetTemplate(document, app, "EmpowerDocument", name);
            WordHelper.SetTemplate(document, app, "OwnerPhone", person.PhoneNumber);
            WordHelper.SetTemplate(document, app, "OwnerAddress", person.Address);
            WordHelper.SetTemplate(document, app, "EmpowerName", person.EmpoweredFullName);

            if (person.IsPhysical)
            {
                iIndex = 4;
                WordHelper.SetTemplate(document, app, "OwnerBirth", String.Format("{0:dd.MM.yyyy}", person.BirthDate));
                string name1 = person.IdentityDocument + " " + person.IdentityDocumentIssued + " " + String.Format("{0:dd.MM.yyyy}", person.IdentityDocumentIssueDate);
                WordHelper.SetTemplate(document, app, "OwnerDocument", name1);
                WordHelper.SetTemplate(document, app, "EmpowerBirth", String.Format("{0:dd.MM.yyyy}", person.EmpoweredBirthDate));
                WordHelper.SetTemplate(document, app, "EmpowerAddress", "");
                // This string puts the authority start date first, then the issuer, then the
                // number, which is the reverse of the document strings above.
                string name2 = String.Format("{0:dd.MM.yyyy}", person.EmpoweredAuthorityDocumentBeginDate) + " " + person.EmpoweredAuthorityDocumentIssued + " " + person.EmpoweredAuthorityDocumentNumber;
                WordHelper.SetTemplate(document, app, "EmpowerDocument2", name2);
            }
            else
            {
                // Legal-entity owners get INN, OGRN and KPP and no birth date or identity document
                // fields.
                iIndex = 4;
                WordHelper.SetTemplate(document, app, "OwnerInn", person.Inn);
                WordHelper.SetTemplate(document, app, "OwnerOgrn", person.Ogrn);
                WordHelper.SetTemplate(document, app, "OwnerKpp", person.Kpp);
            }

            // Today's date is read once, so the three Day/Month/Year groups below always show the
            // same date even if printing runs past midnight.
            var currentDate = DateTime.Today;
            WordHelper.SetTemplate(document, app, "Day", String.Format("{0:dd}", currentDate).ToString());
            // The month is written as the genitive name from MonthHelper, lowercased.
            WordHelper.SetTemplate(document, app, "Month", MonthHelper.GetMonthGenitive(currentDate.Month).ToLower());
            WordHelper.SetTemplate(document, app, "Year", String.Format("{0:yyyy}", currentDate).ToString());
            WordHelper.SetTemplate(document, app, "Day1", String.Format("{0:dd}", currentDate).ToString());
            WordHelper.SetTemplate(document, app, "Month1", MonthHelper.GetMonthGenitive(currentDate.Month).ToLower());
            WordHelper.SetTemplate(document, app, "Year1", String.Format("{0:yyyy}", currentDate).ToString());
            WordHelper.SetTemplate(document, app, "Day2", String.Format("{0:dd}", currentDate).ToString());
            WordHelper.SetTemplate(document, app, "Month2", MonthHelper.GetMonthGenitive(currentDate.Month).ToLower());
            WordHelper.SetTemplate(document, app, "Year2", String.Format("{0:yyyy}", currentDate).ToString());

            // Each pass adds a row and then fills row i + 3, so the first car goes to row 3 and
            // the second to row 4; column 1 holds the 1-based position.
            for (int i = 0; i < cars.Count; i++)
            {
                WordHelper.AddRowTable(document, iIndex);
                WordHelper.SetCell(document, iIndex, i + 3, 1, (i + 1).ToString());
                WordHelper.SetCell(document, iIndex, i + 3, 2, cars[i].CarNameAndMark);
                // With no issue year the cell is left unset.
                if (cars[i].IssueYear.HasValue)
                {
                    WordHelper.SetCell(document, iIndex, i + 3, 3, cars[i].IssueYear.ToString());
                }
                WordHelper.SetCell(document, iIndex, i + 3, 4, cars[i].GrzSerieNumber);
                WordHelper.SetCell(document, iIndex, i + 3, 5, cars[i].WorkNumber);
                // The SVR cell is the series, a space and the number padded to four digits: series
                // "AB" with number 27 gives "AB 0027", and with a null number just "AB ".
                WordHelper.SetCell(document, iIndex, i + 3, 6, cars[i].SvrSerie + " " + (cars[i].SvrNumber == null ? "" : cars[i].SvrNumber.ToString().PadLeft(4, '0')));
                WordHelper.SetCell(document, iIndex, i + 3, 7, cars[i].CheckupSerieNumber);
            }

            // ReleaseWord comes last, after every field and row has been written.
            WordHelper.ReleaseWord(app, document);
        }

        /// <summary>
        /// Prints a single-car declaration. The owner is loaded through Person_Id.Value, which
        /// throws InvalidOperationException when the car has no Person_Id.
        /// </summary>
        public static void PrintDeclarationCheckupOneCarOperation (CarView carView, UnitOfWork uow, string templatesType)
        {
            var app = WordHelper.OpenWorkbook();
            var document = WordHelper.GetDoc(PrintTypeConsts.PrintDeclarationCheckupOneCar, ref app);
            if (templatesType == "2" && document == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }

            PersonView ownerPerson = new PersonViewDAO(uow).GetById(carView.Person_Id.Value);
            
            // The region name comes from the zero inspectorate: AccusativePrintName when it is
            // present, Name otherwise, and a single space when no inspectorate is found.
            var parentInspectorate = new IS.DaldeNia.Platform.DAL.Common.InspectorateDAO(uow).GetZeroInspectorate();
            // The owner line is the owner's name alone, or the name followed by a fixed label and
            // the empowered person's name when that name is not blank.
            string owner = String.IsNullOrWhiteSpace(ownerPerson.EmpoweredFullName) ? ownerPerson.Name : ownerPerson.Name + ",Дов. лицо: " + ownerPerson.EmpoweredFullName;

            WordHelper.SetTemplate(document, app, "NameRegion", parentInspectorate != null ? (String.IsNullOrWhiteSpace(parentInspectorate.AccusativePrintName) ? parentInspectorate.Name : parentInspectorate.AccusativePrintName) : " ");
            // The owner text is spread over three template lines with a limit of 60: Name1 takes
            // the first part, part1 keeps the rest, and Name2 and Name3 take the first part and
            // the rest of part1.
            WordHelper.SetTemplate(document, app, "Name1", ReportHelper.GetFirstTillWhitespace(owner, 60));

            var part1 = ReportHelper.GetRestFromWhitespace(owner, 60);

            // Blank results are written as a single space rather than an empty string, as with the
            // other optional fields in this method.
            WordHelper.SetTemplate(document, app, "Name2", String.IsNullOrWhiteSpace(ReportHelper.GetFirstTillWhitespace(part1, 60)) ? " " : ReportHelper.GetFirstTillWhitespace(part1, 60));
            WordHelper.SetTemplate(document, app, "Name3", String.IsNullOrWhiteSpace(ReportHelper.GetRestFromWhitespace(part1, 60)) ? " " : ReportHelper.GetRestFromWhitespace(part1, 60));
            
            WordHelper.SetTemplate(document, app, "CarName", carView.CarName);
            WordHelper.SetTemplate(document, app, "Mark", carView.Mark);
            WordHelper.SetTemplate(document, app, "IssueYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(document, app, "WorkNumber", carView.WorkNumberText);
            WordHelper.SetTemplate(document, app, "EngineModel", String.IsNullOrWhiteSpace(carView.EngineModel) ? " " : carView.EngineModel);
            WordHelper.SetTemplate(document, app, "EngineNumber", carView.EngineNumberText);
            WordHelper.SetTemplate(document, app, "TransmisionNumber", carView.TransmissionNumberText);
            WordHelper.SetTemplate(document, app, "MainAxleNumber", carView.MainAxleNumberText);
            WordHelper.SetTemplate(document, app, "OtherAxleNumber", carView.OtherAxleNumbersText);
            WordHelper.SetTemplate(document, app, "Color", String.IsNullOrWhiteSpace(carView.Color) ? " " : carView.Color);
            WordHelper.SetTemplate(document, app, "PSM", String.IsNullOrWhiteSpace(carView.CurrentPsm) ? " " : carView.CurrentPsm);

            WordHelper.SetTemplate(document, app, "SVR", carView.IssuedSvr);
            WordHelper.SetTemplate(document, app, "GRZ", carView.IssuedGrz);
            WordHelper.SetTemplate(document, app, "Phone", String.IsNullOrWhiteSpace(ownerPerson.PhoneNumber) ? " " : ownerPerson.PhoneNumber);


            // EPGUNUMBER is always filled with a single space.
            WordHelper.SetTemplate(document, app, "EPGUNUMBER"," ");
            WordHelper.ReleaseWord(app, document);
        }

        /// <summary>
        /// Wraps one car in a list so the Belgorod statement prints with exactly one table row,
        /// using the same template choice and fields as PrintBelgorodStatementPerson.
        /// </summary>
        public static void PrintCheckupForOneCarOperationBelgorod(PersonView person, string inspectorateShortName,
            CarView carView, string templatesType)
        {
            List<CarView> cars = new List<CarView>();
            cars.Add(carView);
            PrintBelgorodStatementPerson(person, inspectorateShortName, cars, templatesType);
        }

        /// <summary>
        /// Prints an act of inspection for one car, with the inspectorate and inspector loaded by
        /// id and the payments loaded for the operation.
        /// </summary>
        public static void PrintCheckupOneCarOperation (CarView carView, CheckupOperationView operationView, PersonView currentPerson, UnitOfWork uow, string templatesType, Int64 inspectorate_Id, Int64 inspector_Id, bool removeCommas)
        {
            var app = WordHelper.OpenWorkbook();
            var document = WordHelper.GetDoc(PrintTypeConsts.PrintActOfCheckupOneCar, ref app);
            if (templatesType == "2" && document == null)
            {
                if (WordHelper.IsService)
                {
                    throw new Exception("Включена печать в Open Office. Не удалось загрузить шаблон!");
                }
                return;
            }
            WordHelper.SetTemplate(document, app, "DayTO", DateTime.Today.Day.ToString());
            // MonthTO uses the MMMM format of the current culture, not the genitive name from
            // MonthHelper used by the statement.
            WordHelper.SetTemplate(document, app, "MonthTO", String.Format("{0:MMMM}", DateTime.Today).ToString());
            WordHelper.SetTemplate(document, app, "YearTO", DateTime.Today.Year.ToString());
            // INSP_NAME is the inspectorate name and the inspector's full name joined by a comma
            // with no space; both records are looked up again for INSP_NAME1 and INSPECTOR.
            WordHelper.SetTemplate(document, app, "INSP_NAME", String.Format("{0},{1}", new InspectorateDAO(uow).GetByIdWithoutItems(inspectorate_Id).Name, new InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).FullName));
            WordHelper.SetTemplate(document, app, "OWNER", currentPerson.Name);
            // The removeCommas flag is passed through to ReportHelper.RemoveCommas together with
            // the address.
            WordHelper.SetTemplate(document, app, "ADDRESS", ReportHelper.RemoveCommas(currentPerson.Address, removeCommas));
            // A null act number is printed as a fixed word instead of an empty field.
            WordHelper.SetTemplate(document, app, "ActNumber", carView.CheckupNumberOfAct != null ? carView.CheckupNumberOfAct.ToString() : "ОТСУТСТВУЕТ");
            var payments = new PaymentDocumentDAO(uow).GetOnOperation(operationView.Id);
            if (payments.Count > 0)
            {
                String listPayments = "";
                foreach (var item in payments)
                {
                    // Each payment adds " type № number sum" followed by "р.;", so one payment of
                    // type "X", number 12 and sum 500 gives " X № 12 500р.;" with a leading space.
                    listPayments = listPayments + " " + item.PaymentDocumentType.ShortName + " № " + item.Number + " " + item.MoneySum + "р.;";
                }
                WordHelper.SetTemplate(document, app, "Payment", listPayments);
            }
            else
            {
                WordHelper.SetTemplate(document, app, "Payment", "ОТСУТСТВУЕТ");
            }
            // Unlike the other fields, this call passes an extra argument of 40 to SetTemplate.
            WordHelper.SetTemplate(document, app, "Mark", carView.CarName + " " + carView.Mark, 40);
            WordHelper.SetTemplate(document, app, "ZavodNum", carView.WorkNumberText);
            WordHelper.SetTemplate(document, app, "OutputYear", carView.IssueYear.HasValue ? carView.IssueYear.ToString() : " ");
            WordHelper.SetTemplate(document, app, "GosNum", carView.IssuedGrz);

            WordHelper.SetTemplate(document, app, "EngNum", carView.EngineNumberText);
            WordHelper.SetTemplate(document, app, "KPPNum", carView.TransmissionNumberText);
            WordHelper.SetTemplate(document, app, "MOST1", carView.AllAxleNumbersText);
            WordHelper.SetTemplate(document, app, "TALON_SERIE_NUM", operationView.SerieNumber);
            WordHelper.SetTemplate(document, app, "INSP_NAME1", new InspectorateDAO(uow).GetByIdWithoutItems(inspectorate_Id).Name);
            // The outcome depends on an exact string match of ResultName: any other value,
            // including null, prints the result name as the faults and marks the car as faulty.
            if (operationView.ResultName != "ТО пройден")
            {
                WordHelper.SetTemplate(document, app, "TECH_ERRORS", operationView.ResultName);
                WordHelper.SetTemplate(document, app, "RESULT", "НЕИСПРАВНА");
            }
            else
            {
                WordHelper.SetTemplate(document, app, "TECH_ERRORS", "НЕ ОБНАРУЖЕНЫ");
                WordHelper.SetTemplate(document, app, "RESULT", "ИСПРАВНА");
            }
            WordHelper.SetTemplate(document, app, "INSPECTOR", new InspectorDAO(uow).GetByIdWithoutItems(inspector_Id).FullName);

            WordHelper.ReleaseWord(app, document);
        }
    }
}
