/*
 * Tests for issuing transit plates that drive the real edit forms and view models without showing
 * them. TransitWindow subclasses the transit edit form and records message boxes instead of
 * displaying them. Its Execute builds the view model, applies the test's Fill action, runs
 * save-and-exit twice and captures the result through ExecutionFinished.
 * TransitDeregistrationWindow hands that window to the deregistration operation, so an OK answer
 * to the transit question reaches it. Each test then rereads the database through fresh UnitOfWork
 * instances and checks the recorded messages or the printed text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>
    /// The transit issue window, its messages answered by the test; opened by the program, it
    /// lets the test fill it and presses OK twice (save, then save and close) instead of showing.
    /// </summary>
    public class TransitWindow : TransitIssuanceEditWinForm, IView, IExecutableForm<TransitIssuance>
    {
        /// <summary>
        /// Message texts are kept in call order; tests compare this list directly or join it into
        /// assertion failure text.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// The default does nothing, so the form saves with whatever values the view model already
        /// holds.
        /// </summary>
        public Action<TransitIssuenceEditViewModel> Fill { get; set; } = x => { };
        /// <summary>
        /// Set only when the view model raises ExecutionFinished, so it stays null if both save
        /// attempts are refused.
        /// </summary>
        public TransitIssuance Saved { get; private set; }

        public TransitIssuenceEditViewModel Open(ExecuteType executeType, TransitIssuance item, params object[] properties)
        {
            // The cast throws if CreateEditViewModel returns any other view model type.
            return (TransitIssuenceEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        /// <summary>
        /// Declared with new, and the class lists IExecutableForm again, so calls through that
        /// interface reach this method rather than the base Execute.
        /// </summary>
        public new void Execute(ExecuteType executeType, TransitIssuance item, AfterExecuteAction<TransitIssuance> afterExecute = null, params object[] properties)
        {
            var viewModel = Open(executeType, item, properties);
            // Subscribed before Fill and saving, so a save that finishes in either attempt is
            // captured.
            viewModel.ExecutionFinished += x => Saved = x;
            Fill(viewModel);
            // The first call saves and the second saves and closes; with invalid data each call
            // adds its own refusal message.
            viewModel.SaveAndExitCommand.Execute(null);
            viewModel.SaveAndExitCommand.Execute(null);
        }

        /// <summary>
        /// Both shorter overloads pass an empty caption to the four-argument overload, so every
        /// message ends up in the same list.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // Always returning OK means any question the form asks is answered as if confirmed.
            return MessageBoxResult.OK;
        }
    }

    /// <summary>The deregistration dialog whose transit question opens the test's transit window.</summary>
    public class TransitDeregistrationWindow : DeregistrationWindow, IDeregistrationOperation
    {
        /// <summary>
        /// A single instance per dialog, so the test can read its Saved and Messages after the
        /// dialog finishes.
        /// </summary>
        public TransitWindow Transit { get; } = new TransitWindow();

        IExecutableForm<TransitIssuance> IDeregistrationOperation.TransitEditForm => Transit;
    }

    /// <summary>
    /// xUnit never runs tests from the same collection in parallel, so these database tests run one
    /// at a time.
    /// </summary>
    [Collection("Database")]
    public class TransitIssueTests
    {
        [Fact]
        public void Deregistration_AnsweringYesToTransit_IssuesATransitPlateFromStock()
        {
            var car = new RegisteredCar("Транзитов", "ТР7070");
            TransitDeregistrationWindow window = null;
            CarDeregistrationOperation deregistered = null;
            Printing.Run(() =>
            {
                var context = new UnitOfWork();
                window = new TransitDeregistrationWindow { Answer = MessageBoxResult.OK };
                window.Transit.Fill = x => x.Model.Destination = "г. Тестов, ул. Полевая, 5";
                var viewModel = window.Open(ExecuteType.Insert, null, 14L, new PersonViewDAO(context).GetById(car.Person.Id),
                    car.View.Car_Id, new CarViewDAO(context).GetByCarId(car.View.Car_Id.Value), null);
                viewModel.ExecutionFinished += x => deregistered = x;
                // Single throws unless exactly one reason has the Other id.
                viewModel.DeregistrationReason = viewModel.DeregistrationReasonCollection.Cast<DeregistrationReason>().Single(x => x.Id == DeregistrationReasonConsts.Other);
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            // Joining the messages into the failure text shows why the deregistration was refused.
            Assert.True(deregistered != null, string.Join("; ", window.Messages));
            Assert.Contains("Выдать знак \"Транзит\"?", window.Messages);
            Assert.True(window.Transit.Saved != null, string.Join("; ", window.Transit.Messages));
            var issue = new UnitOfWork().Set<TransitIssuance>().Single(x => x.Person_Id == car.Person.Id);
            // Comparing boxed arrays needs the same types, so 50L stays long and 123 stays int.
            Assert.Equal(new object[] { 50L, "ТР7070", "ТС", 123 }, new object[] { issue.OperationType_Id, issue.WorkNumber, issue.PsmSerie, issue.PsmNumber });
            // The end date is 20 days after the operation date: an operation on the 1st ends on
            // the 21st.
            Assert.Equal(issue.OperationDate.Value.AddDays(20), issue.EndDate);
            var view = new UnitOfWork().Set<TransitIssuanceView>().Single(x => x.Id == issue.Id);
            Assert.Equal("ТР", view.SpecialDocumentSerie);
            Assert.Equal("БЕЛАРУС-82.1", view.Mark);
        }

        [Fact]
        public void TransitPlateAddedFromThePersonsList_IsIssuedToThePersonAndPrinted()
        {
            var car = new RegisteredCar("Списков", "СП4040");
            using (var context = new UnitOfWork())
            {
                // Gives each person a distinct number, for example Id 37 gives 800037.
                context.Set<Person>().Find(car.Person.Id).Number = 800000 + car.Person.Id;
                context.SaveChanges();
            }
            var window = new TransitWindow();
            window.Fill = x =>
            {
                x.Mark = x.MarkList.Single(m => m.Id == 1);
                x.Model.Destination = "г. Тестов";
                // Printing is requested inside Fill, before either save runs.
                x.PrintTransit();
            };
            // The returned printed text is later checked for the owner's surname.
            var text = Printing.One(() =>
            {
                var list = new TransitList { Window = window };
                var viewModel = new TransitIssuanceDataViewModel(list, new PersonViewDAO(new UnitOfWork()).GetById(car.Person.Id));
                list.ViewModel = viewModel;
                OperationListTests.Command(viewModel, "Добавить").Execute(null);
            });
            Assert.True(window.Saved != null, string.Join("; ", window.Messages));
            Assert.Equal(car.Person.Id, new UnitOfWork().Set<TransitIssuance>().Single(x => x.Id == window.Saved.Id).Person_Id);
            Assert.Contains("Списков", text);
        }

        [Theory]
        [InlineData(false, "Не выбран завод-изготовитель!")]
        [InlineData(true, "Не выбрана марка!")]
        public void TransitIssue_WithoutTheMakeOrItsFactory_IsRefused(bool clearMark, string message)
        {
            // Appending the flag keeps the two cases apart: the plates become "БЗFalse" and
            // "БЗTrue".
            var car = new RegisteredCar("Беззаводов" + clearMark, "БЗ" + clearMark);
            var window = new TransitWindow();
            window.Fill = x =>
            {
                if (clearMark)
                    x.Mark = null;
                // The factory is cleared in both cases. When the mark is also cleared, the
                // expected message is the mark one rather than the factory one.
                x.MarkOriginFactory = null;
            };
            Printing.Run(() => window.Execute(ExecuteType.Update, null, null, car.Person.Id, new CarViewDAO(new UnitOfWork()).GetByCarId(car.View.Car_Id.Value)));
            Assert.Null(window.Saved);
            // The same message appears twice, once for each save attempt.
            Assert.Equal(new[] { message, message }, window.Messages);
            // A refused issue must leave no row at all for this person.
            Assert.False(new UnitOfWork().Set<TransitIssuance>().Any(x => x.Person_Id == car.Person.Id));
        }
    }
}
