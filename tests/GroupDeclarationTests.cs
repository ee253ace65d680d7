/*
 * Prints group declarations for several registered cars of one person and checks the text or the
 * refusal. PersonsCars stores two more cars with their registration operations for the owner of a
 * RegisteredCar and returns all of that person's CarView rows ordered by car.
 * RegisteredGroupDeclarationWindow builds the view model with the owner and that list and records
 * every message it shows. One test selects two of the three cars and reads the single printed
 * text; the other presses both print commands with nothing selected and expects no files and one
 * message each.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels.Checkup;
using IS.DaldeNia.UI.Registration.WinForms.Checkup;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The group declarations window of a person's registered cars, its messages kept by the test.</summary>
    public class RegisteredGroupDeclarationWindow : PrintDeclarationOnMoreCarWinForm, IView
    {
        public List<string> Messages { get; } = new List<string>();

        public PrintDeclarartionOnMoreCarViewModel Open(params object[] properties)
        {
            return (PrintDeclarartionOnMoreCarViewModel)CreateEditViewModel(ExecuteType.None, null, properties);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.OK;
        }
    }

    [Collection("Database")]
    public class GroupDeclarationTests
    {
        /// <summary>A person with three registered cars (works numbers workNumber, workNumber-2, workNumber-3); their rows of CarView.</summary>
        private static List<CarView> PersonsCars(RegisteredCar car, string workNumber)
        {
            using (var context = new UnitOfWork())
            {
                // The loop starts at 2 so the extra work numbers read workNumber-2 and
                // workNumber-3, after the car the RegisteredCar already stored.
                for (int i = 2; i <= 3; i++)
                {
                    var other = new Car { IssueYear = 2018, VIN = "VIN" + workNumber + "-" + i, Mark_Id = 1 };
                    context.Set<Car>().Add(other);
                    // Saving the car first gives it the Id the registration operation needs for
                    // Car_Id.
                    context.SaveChanges();
                    context.Set<CarOperation>().Add(new CarOperation
                    {
                        OperationType_Id = 8, OperationDate = new DateTime(2026, 1, 16), Person_Id = car.Person.Id, Car_Id = other.Id,
                        Inspectorate_Id = 1, Inspector_Id = 1, Color = "ЖЕЛТЫЙ", WorkNumber = workNumber + "-" + i, EngineNumber = "ДВ" + i,
                        GrzNumber = 46 + i, GrzSerie = "ТА", GrzCode = 7, SubtypeTypeGRZ = "3"
                    });
                    context.SaveChanges();
                }
            }
            long personId = car.Person.Id;
            // Ordering by Car_Id keeps the cars in the order they were stored, so the first two
            // list items are the ones the tests select.
            return new UnitOfWork().Set<CarView>().Where(x => x.Person_Id == personId).OrderBy(x => x.Car_Id).ToList();
        }

        [Fact]
        public void GroupDeclaration2020_IsPrintedForTheSelectedCarsOfThePerson()
        {
            var car = new RegisteredCar("Групповая", "ГД100");
            var cars = PersonsCars(car, "ГД100");
            var text = Printing.One(() =>
            {
                var window = new RegisteredGroupDeclarationWindow();
                var viewModel = window.Open(1L, car.Person.Id, cars);
                // Only the first two cars are selected, leaving the one numbered workNumber-3 out
                // of the print.
                viewModel.CarListBox[0].IsSelected = true;
                viewModel.CarListBox[1].IsSelected = true;
                viewModel.PrintDeclarationInspectionCheckupPersonGroupCar3Command.Execute(null);
                Assert.Empty(window.Messages);
            });
            Assert.Contains("группы машин (физ. лиц)", text);
            Assert.Contains("Групповая Иван Петрович", text);
            Assert.Contains("1400 123456", text);
            Assert.Contains("ГД100", text);
            Assert.Contains("ГД100-2", text);
            // The third car was not selected, so its work number must not appear anywhere in the
            // text.
            Assert.DoesNotContain("ГД100-3", text);
        }

        [Fact]
        public void GroupDeclaration_IsNotPrintedWithoutSelectedCars()
        {
            var car = new RegisteredCar("Невыбранная", "ГД200");
            var cars = PersonsCars(car, "ГД200");
            RegisteredGroupDeclarationWindow window = null;
            var files = Printing.Run(() =>
            {
                window = new RegisteredGroupDeclarationWindow();
                window.Open(1L, car.Person.Id, cars).PrintDeclarationInspectionCheckupPersonGroupCar3Command.Execute(null);
            });
            // No file is printed when the list is empty, and exactly one message explains why.
            Assert.Empty(files);
            Assert.Equal(new[] { "Список машин не может быть пустым!" }, window.Messages);

            // The region's (Belgorod) declaration says so too, instead of failing on the first car.
            files = Printing.Run(() =>
            {
                window = new RegisteredGroupDeclarationWindow();
                window.Open(1L, car.Person.Id, cars).PrintDeclarationCommand.Execute(null);
            });
            Assert.Empty(files);
            // Each command has its own wording for the same refusal, so the messages are compared
            // exactly, not just counted.
            Assert.Equal(new[] { "Не выбраны машины" }, window.Messages);
        }
    }
}
