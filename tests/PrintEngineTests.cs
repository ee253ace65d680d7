using System;
using System.Collections.Generic;
using System.Linq;
using IS.DaldeNia.Core.Data;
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
            var car = new RegisteredCar("Сидоров", "ЗН1001");
            var text = Printing.One(() => RegistrationBlankManager.PrintSvr(car.View, car.Operation, new Tuple<DateTime?, string>[0],
                new bool[10], false, false, "1", new BaseCarOperationDisplayFormSettings(), false));
            Assert.Contains("Владелец: Сидоров Иван Петрович", text);
            Assert.Contains("ЗН1001", text);
            Assert.Contains("знак: 3 07 ТА 0045", text);
            Assert.Contains("Дата выдачи: « 15 » 01 26 г.", text);
            Assert.DoesNotContain("{", text);
        }

        [Fact]
        public void Svr_WithBuiltInReports_IsFilledFromTheDatabase()
        {
            var car = new RegisteredCar("Петров", "ЗН1002");
            // The layouts are read beside Application.StartupPath, the test runner's folder here.
            var layouts = System.Windows.Forms.Application.StartupPath + IS.DaldeNia.UI.Common.Helpers.ReportingHelper.PathReportingTemplates;
            System.IO.Directory.CreateDirectory(layouts);
            foreach (var file in System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + IS.DaldeNia.UI.Common.Helpers.ReportingHelper.PathReportingTemplates))
                System.IO.File.Copy(file, System.IO.Path.Combine(layouts, System.IO.Path.GetFileName(file)), true);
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
            var text = string.Join("\n", Printing.Run(() => RegistrationBlankExcelManager.PrintForRegisterCar(new List<CarView> { car.View }, "1")));
            var row = text.Split('\n').Single(x => x.Contains("ЗН1003")).Split('\t');
            Assert.Contains(row, x => x.Contains("Кузнецов"));
        }

        [Fact]
        public void SeizedPlatesRegister_OfCarReportManager_ListsTheCar()
        {
            var car = new RegisteredCar("Волков", "ЗН1004");
            var text = string.Join("\n", Printing.Run(() => CarReportManager.PrintRegisterGetByGRZ(
                new DateTime(2026, 1, 1), new DateTime(2026, 12, 31), "1", null, new List<CarView> { car.View }, "Инспекция")));
            Assert.Contains("Волков", text);
            Assert.Contains("Инспекция", text);
        }

        [Fact]
        public void CheckedErrorsOfTheTaxOfficeExport_AreListed()
        {
            var text = string.Join("\n", Printing.Run(() => ReportCarImnsReportManager.PrintCheckedErrors(
                new object[,] { { "ЗН1005", "Неверный ИНН" } }, "Инспектор", "Иванов И. И.")));
            Assert.Contains("Неверный ИНН", text);
            Assert.Contains("Иванов И. И.", text);
        }
    }
}
