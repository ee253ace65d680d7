using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The registration dialog as the owner's cars open it, its messages answered by the test.</summary>
    public class RegistrationWindow : CarRegistrationOperationEditWinForm, IView
    {
        public List<string> Messages { get; } = new List<string>();
        public MessageBoxResult Answer { get; set; } = MessageBoxResult.Yes;

        public CarRegistrationOperationEditViewModel Open(ExecuteType executeType, CarOperation item, params object[] properties)
        {
            return (CarRegistrationOperationEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return Answer;
        }
    }

    [Collection("Database")]
    public class CarOperationTests
    {
        private static PersonView Owner(string surname)
        {
            var car = new RegisteredCar(surname, "ВЛ" + surname.GetHashCode().ToString("X"));
            return new PersonViewDAO(new UnitOfWork()).GetById(car.Person.Id);
        }

        [Fact]
        public void Registration_OfANewCar_PutsItOnTheOwnersRegister()
        {
            var owner = Owner("Орлов");
            RegistrationWindow window = null;
            CarRegistrationOperationEditViewModel viewModel = null;
            CarOperation saved = null;
            Printing.Run(() =>
            {
                window = new RegistrationWindow();
                viewModel = window.Open(ExecuteType.Insert, null, 8L, owner, null);
                viewModel.ExecutionFinished += x => saved = x;
                viewModel.Mark = new MarkDAO(new UnitOfWork()).GetById(1);
                viewModel.Model.Car.IssueYear = 2020;
                viewModel.Model.WorkNumber = "РГ2020";
                viewModel.Model.Color = "СИНИЙ";
                viewModel.OsagoSerie = "ХХХ";
                viewModel.OsagoNumber = "0123456789";
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.True(saved != null, string.Join("; ", window.Messages));
            var view = new UnitOfWork().Set<CarView>().Single(x => x.WorkNumber == "РГ2020");
            Assert.Equal(owner.Id, view.Person_Id);
        }
    }
}
