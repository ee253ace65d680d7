/*
 * Tests of the group check-up and group act windows for registered cars, run against the shared
 * test database. Each test seeds one owner with two cars, opens a window subclass that records
 * messages instead of showing them, and drives its view model through properties and commands
 * inside Printing.Run. It then checks either the rows saved in the database or the printed text
 * that Printing.Run returns. The two window subclasses differ only in their base form and in the
 * view model type that Open casts to.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The group check-up window of registered cars, its messages kept by the test.</summary>
    public class RegisteredGroupCheckupWindow : CheckupOnGroupCarDataWinForm, IView
    {
        /// <summary>
        /// Every message text, in the order shown, so that tests can assert on it or print it when
        /// an assertion fails.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        public CheckupRegisteredCarOperationOnGroupEditViewModel Open(params object[] properties)
        {
            // Opens the view model as for an add with no current item, passing the given
            // properties through; the cast throws if the form builds another view model type.
            return (CheckupRegisteredCarOperationOnGroupEditViewModel)CreateEditViewModel(ExecuteType.Add, null, properties);
        }

        /// <summary>
        /// The shorter overloads forward to the four-argument one with an empty caption, so every
        /// overload records its message.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // Shows nothing and answers OK whatever buttons were asked for.
            return MessageBoxResult.OK;
        }
    }

    /// <summary>The group act window of registered cars, its messages kept by the test.</summary>
    public class GroupActWindow : ActCheckupOnMoreCarEditWinForm, IView
    {
        /// <summary>
        /// Recorded in the same way as in the check-up window above.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        public PrintActCheckupOnMoreCarEditViewModel Open(params object[] properties)
        {
            return (PrintActCheckupOnMoreCarEditViewModel)CreateEditViewModel(ExecuteType.Add, null, properties);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.OK;
        }
    }

    /// <summary>
    /// The collection shares one Database fixture, so the database is rebuilt once per run and
    /// these tests run one after another.
    /// </summary>
    [Collection("Database")]
    public class GroupCheckupRegisteredTests
    {
        /// <summary>A registered car and a second car registered to its owner: their rows of CarView, as the owner's cars list them.</summary>
        private static List<CarView> TwoCarsOfOnePerson(string surname, string workNumber)
        {
            // The first car comes from RegisteredCar with work number suffix "1"; the second car
            // below uses suffix "2" for the same person.
            var first = new RegisteredCar(surname, workNumber + "1");
            using (var context = new UnitOfWork())
            {
                var car = new Car { IssueYear = 2016, VIN = "VIN" + workNumber + "2", Mark_Id = 1 };
                context.Set<Car>().Add(car);
                // Saved first so that car.Id is assigned before the operation refers to it.
                context.SaveChanges();
                context.Set<CarOperation>().Add(new CarOperation
                {
                    OperationType_Id = 8, OperationDate = new DateTime(2026, 1, 16), Person_Id = first.Person.Id, Car_Id = car.Id,
                    Inspectorate_Id = 1, Inspector_Id = 1, Color = "СИНИЙ", WorkNumber = workNumber + "2", EngineNumber = "ДВ" + workNumber + "2",
                    GrzNumber = 46, GrzSerie = "ТА", GrzCode = 7, SubtypeTypeGRZ = "3", PsmSerie = "ТС", PsmNumber = 124, SvrSerie = "СА", SvrNumber = 988
                });
                context.SaveChanges();
                // Read untracked and ordered by Id, so the list order is the same on every read.
                return context.Set<CarView>().AsNoTracking().Where(x => x.Person_Id == first.Person.Id).OrderBy(x => x.Id).ToList();
            }
        }

        [Fact]
        public void GroupCheckup_CreatesACheckupOfEachCarAndPrintsTheirCertificates()
        {
            var cars = TwoCarsOfOnePerson("Групповой", "ГР10");
            // The Id of the first blank added; the test selects it as the special document.
            var first = Stock.Add(4, 4)[0];
            RegisteredGroupCheckupWindow window = null;
            // The printed texts are joined so that each car's plate number can be searched for in
            // one string.
            var text = string.Join("\n", Printing.Run(() =>
            {
                window = new RegisteredGroupCheckupWindow();
                var viewModel = window.Open(1L, cars[0].Person_Id.Value, cars);
                viewModel.CheckAll = true;
                viewModel.SpecialDocument = viewModel.SpecialDocumentCollection.Cast<Platform.Core.Data.SpecialDocument>().Single(x => x.Id == first);
                viewModel.CreateCheckupCommand.Execute(null);
                // On failure the recorded messages explain why no check-up was made.
                Assert.True(viewModel.IsCreated, string.Join("\n", window.Messages));
                viewModel.PrintCheckUpCommand.Execute(null);
            }));
            var ids = cars.Select(x => (long?)x.Id).ToList();
            var checkups = new UnitOfWork().Set<CheckupRegisteredCarOperation>().Include(x => x.OperationSpecialDocument)
                .Where(x => ids.Contains(x.CarOperation_Id)).ToList();
            Assert.Equal(2, checkups.Count);
            // Two distinct blank ids mean that the two checkups did not share the one blank that
            // was chosen.
            Assert.Equal(2, checkups.SelectMany(x => x.OperationSpecialDocument).Select(x => x.SpecialDocument_Id).Distinct().Count());
            Assert.Contains(cars[0].IssuedGrz, text);
            Assert.Contains(cars[1].IssuedGrz, text);
        }

        [Fact]
        public void GroupCheckup_NeedsCarsAndABlankBeforeItCreates()
        {
            var cars = TwoCarsOfOnePerson("Пустой", "ГР20");
            RegisteredGroupCheckupWindow window = null;
            Printing.Run(() =>
            {
                window = new RegisteredGroupCheckupWindow();
                var viewModel = window.Open(1L, cars[0].Person_Id.Value, cars);
                viewModel.CheckAll = true;
                // No special document is chosen, so the command must refuse.
                viewModel.CreateCheckupCommand.Execute(null);
                Assert.False(viewModel.IsCreated);
            });
            // Checked after Run, since the window is only set inside the action.
            Assert.Contains("Не выбраны машины или бланки спецпродукции.", window.Messages);
            var ids = cars.Select(x => (long?)x.Id).ToList();
            // Neither car may have a checkup row.
            Assert.False(new UnitOfWork().Set<CheckupRegisteredCarOperation>().Any(x => ids.Contains(x.CarOperation_Id)));
        }

        [Fact]
        public void GroupCheckup_DiscountRaisedFromZero_ChargesTheSelectedCarsAtTheNewPercent()
        {
            var cars = TwoCarsOfOnePerson("Скидкин", "ГР30");
            decimal full = 0, half = 0;
            Printing.Run(() =>
            {
                var viewModel = new RegisteredGroupCheckupWindow().Open(1L, cars[0].Person_Id.Value, cars);
                viewModel.CheckAll = true;
                full = viewModel.SumMoneyOperationSB + viewModel.SumMoneyOperationGT;
                // Setting zero first makes the later change a raise from zero.
                viewModel.PercentDiscount = new Platform.Core.Data.PercentDiscount { PercentDiscountGP = 0, PercentDiscountSB = 0 };
                viewModel.PercentDiscount = new Platform.Core.Data.PercentDiscount { PercentDiscountGP = 50, PercentDiscountSB = 50 };
                half = viewModel.SumMoneyOperationSB + viewModel.SumMoneyOperationGT;
            });
            Assert.True(full > 0);
            // At 50 percent on both parts, each sum halves; for example, full 1200 gives half 600,
            // exact in decimal.
            Assert.Equal(full / 2, half);
        }

        [Fact]
        public void GroupAct_IsPrintedForTheCarsSelected()
        {
            var cars = TwoCarsOfOnePerson("Актовый", "ГР30");
            var text = string.Join("\n", Printing.Run(() =>
            {
                var window = new GroupActWindow();
                var viewModel = window.Open(1L, cars[0].Person_Id.Value, cars, false);
                viewModel.CheckAll = true;
                viewModel.PrintActCommand.Execute(null);
                Assert.Empty(window.Messages);
            }));
            // The owner's surname and the first car's mark must appear in the printed act.
            Assert.Contains("Актовый", text);
            Assert.Contains(cars[0].Mark, text);
        }
    }
}
