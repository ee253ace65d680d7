/*
 * Prints registration blanks, registers and certificates through each print engine and checks the
 * text read back from the written file. Each car comes from RegisteredCar, stored in the shared
 * database. Printing.One returns the single text a print action produced. Printing.Run returns a
 * sequence of texts, which these tests join with line breaks before searching. The "Database"
 * collection runs these tests one at a time with the other database tests. Each test uses its own
 * surname and work number, so it can pick its own row out of a register.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.UI.Registration.Infrastructure;
using IS.DaldeNia.UI.Registration.ViewModels;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>Each print engine prints a blank or a list of a car of its own, read back from the written file.</summary>
    [Collection("Database")]
    public class PrintEngineTests
    {
        [Fact]
        public void Svr_WithOfficeTemplates_IsFilledFromTheDatabase()
        {
            // The surname and work number belong to this test alone, so the asserted strings can
            // only come from this car's rows.
            var car = new RegisteredCar("Сидоров", "ЗН1001");
            // The "1" argument takes the office-template engine, as the test's name says; the
            // empty array gives no extra dates and the ten flags are all false.
            var text = Printing.One(() => RegistrationBlankManager.PrintSvr(car.View, car.Operation, new Tuple<DateTime?, string>[0],
                new bool[10], false, false, "1", new BaseCarOperationDisplayFormSettings(), false));
            Assert.Contains("Владелец: Сидоров Иван Петрович", text);
            Assert.Contains("ЗН1001", text);
            // The plate and the issue date are not among the arguments, so they can only reach the
            // text from the stored operation.
            Assert.Contains("знак: 3 07 ТА 0045", text);
            Assert.Contains("Дата выдачи: « 15 » 01 26 г.", text);
            // A brace left in the text would be a template field that was never replaced.
            Assert.DoesNotContain("{", text);
        }

        [Fact]
        public void Svr_WithBuiltInReports_IsFilledFromTheDatabase()
        {
            var car = new RegisteredCar("Петров", "ЗН1002");
            // The layouts are read beside Application.StartupPath, the test runner's folder here.
            var layouts = System.Windows.Forms.Application.StartupPath + IS.DaldeNia.UI.Common.Helpers.ReportingHelper.PathReportingTemplates;
            // CreateDirectory does nothing when the folder exists, so repeated runs keep working,
            // and the copy overwrites any older layouts with those built beside the test assembly.
            System.IO.Directory.CreateDirectory(layouts);
            foreach (var file in System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + IS.DaldeNia.UI.Common.Helpers.ReportingHelper.PathReportingTemplates))
                System.IO.File.Copy(file, System.IO.Path.Combine(layouts, System.IO.Path.GetFileName(file)), true);
            // The "0" argument, unlike the first test's "1", takes the built-in report layouts
            // copied above.
            var text = Printing.One(() => RegistrationBlankManager.PrintSvr(car.View, car.Operation, new Tuple<DateTime?, string>[0],
                new bool[10], false, false, "0", new BaseCarOperationDisplayFormSettings(), false));
            Assert.Contains("Петров", text);
            Assert.Contains("ЗН1002", text);
            Assert.Contains("КРАСНЫЙ", text);
            Assert.Contains("101000, г. Тестов, ул. Ленина, 1", text);
        }

        [Fact]
        public void CarRegister_ListsTheCarsInTabSeparatedRows()
        {
            var car = new RegisteredCar("Кузнецов", "ЗН1003");
            // The register is written as a spreadsheet whose rows come back here as lines, their
            // cells separated by tabs.
            var text = string.Join("\n", Printing.Run(() => RegistrationBlankExcelManager.PrintForRegisterCar(new List<CarView> { car.View }, "1")));
            // Single fails when the work number is in no row or in more than one, so the register
            // must list the car exactly once.
            var row = text.Split('\n').Single(x => x.Contains("ЗН1003")).Split('\t');
            Assert.Contains(row, x => x.Contains("Кузнецов"));
        }

        [Fact]
        public void OperationsOfAnOwner_NameTheOperation_InThePeriodFromStartToEnd()
        {
            var car = new RegisteredCar("Операционов", "ЗН1010");
            // The owner is read back as a PersonView from a fresh unit of work, because the
            // printer takes the view and not the registration's person.
            var owner = new DAL.Common.UnitOfWork().Set<PersonView>().Find(car.Person.Id);
            // The owner's cars hand the end date first, as CarDataControlViewModel does.
            var text = string.Join("\n", Printing.Run(() => RegistrationBlankExcelManager.PrintOperationCarByPerson(
                new Dictionary<long?, List<CarView>> { { car.View.Car_Id, new List<CarView> { car.View } } }, owner, "Инспектор", "Иванов И. И.",
                new DateTime(2026, 12, 15), new DateTime(2026, 12, 1), "1")));
            var row = text.Split('\n').Single(x => x.Contains("ЗН1010")).Split('\t');
            // After the first cell, the row holds the operation's date and then its name.
            Assert.Equal(new[] { "15.01.2026", "Регистрация" }, row.Skip(1).Take(2));
            // Although the end date is passed first, the header names the period from its start to
            // its end.
            Assert.Contains("Сведения c 01.12.2026 по 15.12.2026", text);
        }

        [Fact]
        public void SeizedPlatesRegister_OfCarReportManager_ListsTheCar()
        {
            var car = new RegisteredCar("Волков", "ЗН1004");
            // Null goes as the fourth argument; the test checks only that the owner and the
            // inspectorate name reach the list.
            var text = string.Join("\n", Printing.Run(() => CarReportManager.PrintRegisterGetByGRZ(
                new DateTime(2026, 1, 1), new DateTime(2026, 12, 31), "1", null, new List<CarView> { car.View }, "Инспекция")));
            Assert.Contains("Волков", text);
            Assert.Contains("Инспекция", text);
        }

        [Fact]
        public void CheckedErrorsOfTheTaxOfficeExport_AreListed()
        {
            // The two-dimensional array is one error row holding a work number and its error text;
            // no car is stored for it.
            var text = string.Join("\n", Printing.Run(() => ReportCarImnsReportManager.PrintCheckedErrors(
                new object[,] { { "ЗН1005", "Неверный ИНН" } }, "Инспектор", "Иванов И. И.")));
            Assert.Contains("Неверный ИНН", text);
            Assert.Contains("Иванов И. И.", text);
        }

        [Fact]
        public void DiagnosticCard_OfAWheeledCar_CarriesOwnerAndPaddedCertificateNumber()
        {
            var car = new RegisteredCar("Морозов", "ЗН1006");
            var text = Printing.One(() => new DiagnosticCardPrinter().WheeledPrintDiagnosticCardOperation(car.View, "1", "Инспекция", "Иванов И. И.", "инспектор"));
            Assert.Contains("Морозов Иван Петрович", text);
            // The certificate number from the fixture appears padded with leading zeros.
            Assert.Contains("000987", text);
            Assert.Contains("инспектор Иванов И. И.", text);
            Assert.DoesNotContain("{", text);
        }

        [Fact]
        public void CheckupDeclarationOfARegisteredCar_CarriesOwnerAndPhone()
        {
            var car = new RegisteredCar("Лебедев", "ЗН1007");
            // The printer gets a unit of work of its own, through which the owner's phone checked
            // below must reach the text.
            var text = Printing.One(() => CarDataControlPrinter.PrintDeclarationCheckupOneCarOperation(car.View, new DAL.Common.UnitOfWork(), "1"));
            Assert.Contains("Лебедев Иван Петрович", text);
            Assert.Contains("555-01-02", text);
            Assert.Contains("ЗН1007", text);
            Assert.DoesNotContain("{", text);
        }

        [Fact]
        public void CertificateOfOperationBan_CarriesPlateReasonAndInspector()
        {
            var car = new RegisteredCar("Козлов", "ЗН1008");
            // The inspectorate and inspector come from Platform.DAL.Common.Current, so the
            // assertion further down compares with the same inspector's full name.
            var text = Printing.One(() => CheckupRegisteredCarOperationPrinter.PrintCertificateAboutOperationBan77(
                "неисправны тормоза", car.View, "1", Platform.DAL.Common.Current.Inspectorate, Platform.DAL.Common.Current.Inspector));
            // Only the number part of the car's plate is asserted.
            Assert.Contains("0045", text);
            Assert.Contains("неисправны тормоза", text);
            Assert.Contains(Platform.DAL.Common.Current.Inspector.FullName, text);
            Assert.DoesNotContain("{", text);
        }

        [Fact]
        public void CheckupDeclarationOfATemporarilyRegisteredCar_CarriesItsPlate()
        {
            var car = new RegisteredCar("Новиков", "ЗН1009");
            long id;
            // The temporary registration is saved in a unit of work that is then closed, so the
            // view below reads it back from the database; its Id exists only after SaveChanges.
            using (var context = new DAL.Common.UnitOfWork())
            {
                var temp = new TempRegistrationOperation
                {
                    OperationType_Id = 40, OperationDate = new DateTime(2026, 2, 1), Person_Id = car.Person.Id,
                    Inspectorate_Id = 1, Inspector_Id = 1, Name = "Т-150", MarkName = "ХТЗ", GRZNumber = "1234 АВ 31", WorkNumber = "ВР1009", Color = "СИНИЙ"
                };
                context.Set<TempRegistrationOperation>().Add(temp);
                context.SaveChanges();
                id = temp.Id;
            }
            // This unit of work stays open because the printer reads through it too.
            var uow = new DAL.Common.UnitOfWork();
            var view = uow.Set<TempRegistrationView>().Single(x => x.Id == id);
            var text = Printing.One(() => TempRegistrationPrinter.PrintDeclarationCheckupOneCar(view, uow, "1", "Тестовская область"));
            Assert.Contains("1234 АВ 31", text);
            Assert.Contains("Новиков Иван Петрович", text);
            // The region name reaches the text only from the last argument.
            Assert.Contains("Тестовская область", text);
            Assert.DoesNotContain("{", text);
        }

        [Fact]
        public void GroupConclusion_KeepsADocumentLineInItsCarsRow()
        {
            var first = new RegisteredCar("Заключин", "ЗН1101");
            var second = new RegisteredCar("Заключин", "ЗН1102");
            var owner = new IS.DaldeNia.DAL.NSI.PersonViewDAO(new IS.DaldeNia.DAL.Common.UnitOfWork()).GetById(first.Person.Id);
            // A document of an operation other than a checkup goes into every row, each ending with a line break.
            var document = new OperationSpecialDocument { Operation = new CarOperation(), SpecialDocument = new IS.DaldeNia.Platform.Core.Data.SpecialDocument
                { Number = 5, SpecialDocumentBlock = new SpecialDocumentBlock { Serie = "ТО", Subtype = new Subtype { Name = "Талон" } } } };
            // The first argument is null; the two cars share one owner.
            var text = Printing.One(() => RegistrationBlankWordManager.PrintConclusionCheckup(null, new List<CarView> { first.View, second.View }, owner,
                new List<OperationSpecialDocument> { document }, "Иванов И. И.", "Инспекция", "1"));
            // Table rows are the lines starting with a pipe: a header, then one row for each of
            // the two cars.
            var rows = text.Split('\n').Where(x => x.StartsWith("|")).ToArray();
            Assert.Equal(3, rows.Length);
            // Spaces are removed so the row-number check does not depend on cell padding; the
            // third line is the second car's row.
            Assert.Contains("|2|", rows[2].Replace(" ", ""));
            // The document number 5 is written padded to six digits, 000005, after its subtype and
            // series.
            Assert.Contains("Талон ТО 000005", rows[2]);
        }
    }
}
