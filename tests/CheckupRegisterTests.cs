using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The check-up register as the menu opens it, its messages answered by the test.</summary>
    public class CheckupRegisterWindow : RegisterCheckupOperationDataWinForm, IView
    {
        public List<string> Messages { get; } = new List<string>();

        public RegisterCheckupOperationDataViewModel Open()
        {
            return (RegisterCheckupOperationDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.Yes;
        }
    }

    /// <summary>The register of other inspectorates' checks as the menu opens it, its messages answered by the test.</summary>
    public class OtherInspectorateCheckupRegisterWindow : RegisterCheckupOtherInspectorateDataWinForm, IView
    {
        public List<string> Messages { get; } = new List<string>();

        public RegisterCheckupOtherInspectorateDataViewModel Open()
        {
            return (RegisterCheckupOtherInspectorateDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.Yes;
        }
    }

    [Collection("Database")]
    public class CheckupRegisterTests
    {
        private static MyCommand Command(IEditableDataViewModel viewModel, string caption)
        {
            return viewModel.Bars.SelectMany(x => x.Commands).Cast<MyCommand>().Single(x => x.Caption == caption);
        }

        /// <summary>
        /// A check-up of a registered car saved through its dialog. The car gets a plate of its own
        /// first: the dialog takes the last check-up of the plate too, and writes off its coupon.
        /// </summary>
        internal static CheckupRegisteredCarOperation Checkup(RegisteredCar car, int grzNumber)
        {
            CarView view;
            using (var context = new UnitOfWork())
            {
                context.Set<CarOperation>().Find(car.Operation.Id).GrzNumber = grzNumber;
                context.SaveChanges();
                view = context.Set<CarView>().AsNoTracking().Single(x => x.Id == car.View.Id);
            }
            CheckupRegisteredCarWindow window = null;
            CheckupRegisteredCarOperation saved = null;
            Printing.Run(() =>
            {
                window = new CheckupRegisteredCarWindow();
                var viewModel = window.Open(PlatformOperationTypeConsts.CheckupOperation, car.Person.Id, view.Id, view);
                viewModel.ExecutionFinished += x => saved = x;
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.True(saved != null, string.Join("; ", window.Messages));
            return saved;
        }

        [Fact]
        public void CheckupRegister_ListsTheCheckupOfARegisteredCar_PrintsItAndDeletesIt()
        {
            var car = new RegisteredCar("Реестров", "РТ5001");
            var checkup = Checkup(car, 5001);
            CheckupRegisterWindow window = null;
            RegisterCheckupOperationDataViewModel viewModel = null;
            var printed = Printing.Run(() =>
            {
                window = new CheckupRegisterWindow();
                viewModel = window.Open();
                Command(viewModel, "Печать").Execute(null);
            });

            var row = viewModel.DataCollection.SourceCollection.Cast<CheckupOperationView>().Single(x => x.Id == checkup.Id);
            Assert.False(row.IsTempRegistration);
            Assert.Contains("Реестров", Assert.Single(printed));

            Printing.Run(() =>
            {
                viewModel.SelectedItem = row;
                Command(viewModel, "Удалить").Execute(null);
            });
            Assert.False(new UnitOfWork().Set<CheckupRegisteredCarOperation>().Any(x => x.Id == checkup.Id), string.Join("; ", window.Messages));
            Assert.DoesNotContain(viewModel.DataCollection.SourceCollection.Cast<CheckupOperationView>(), x => x.Id == checkup.Id);
        }

        [Fact]
        public void OtherInspectorateRegister_ListsTheCheckOfAnotherInspectoratesCar_AndPrintsIt()
        {
            var owner = new PersonViewDAO(new UnitOfWork()).GetById(new RegisteredCar("Заезжев", "РТ5002").Person.Id);
            TempRegistrationOperation saved = null;
            OtherInspectorateCheckupWindow dialog = null;
            Printing.Run(() =>
            {
                dialog = new OtherInspectorateCheckupWindow();
                var dialogModel = dialog.Open(ExecuteType.Add, null, owner, false, null);
                dialogModel.ExecutionFinished += x => saved = x;
                dialogModel.Mark = new MarkDAO(new UnitOfWork()).GetById(1);
                dialogModel.Model.IssueYear = 2018;
                dialogModel.Model.GRZNumber = "5002 РТ 77";
                dialogModel.SaveAndExitCommand.Execute(null);
                dialogModel.SaveAndExitCommand.Execute(null);
            });
            Assert.True(saved != null, string.Join("; ", dialog.Messages));

            RegisterCheckupOtherInspectorateDataViewModel viewModel = null;
            var printed = Printing.Run(() =>
            {
                viewModel = new OtherInspectorateCheckupRegisterWindow().Open();
                Command(viewModel, "Печать").Execute(null);
            });

            var row = viewModel.DataCollection.SourceCollection.Cast<TempRegistrationView>().Single(x => x.Id == saved.Id);
            Assert.Equal("5002 РТ 77", row.GRZNumber);
            Assert.Contains("5002 РТ 77", Assert.Single(printed));
        }
    }
}
