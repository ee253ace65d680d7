/*
 * Drives the car deregistration dialog without displaying it. DeregistrationWindow builds the view
 * model the way the owner's car list does and collects every message, while Car, Deregistered and
 * WithOption prepare rows and a region option in the database beforehand. Each test opens the
 * dialog inside Printing.Run, sets fields on the view model and presses OK once or twice. It then
 * reads the stored CarView, CarDeregistrationOperation and SurrenderedGrz rows through fresh units
 * of work. A refusal shows as no ExecutionFinished call, the expected text in Messages and no
 * stored row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.Controls;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The deregistration dialog as the owner's cars open it, its messages answered by the test.</summary>
    public class DeregistrationWindow : CarDeregistrationOperationEditWinForm, IView
    {
        /// <summary>
        /// Every message the dialog shows, in the order shown.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// Reply to every question; Cancel by default, so offers such as the transit plate are
        /// declined unless a test sets another answer.
        /// </summary>
        public MessageBoxResult Answer { get; set; } = MessageBoxResult.Cancel;

        public CarDeregistrationOperationEditViewModel Open(ExecuteType executeType, CarDeregistrationOperation item, params object[] properties)
        {
            // Calls the form's own view-model factory, so tests get the same view model the form
            // would bind, without showing the form.
            return (CarDeregistrationOperationEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        /// <summary>
        /// These methods hide the base ones; because the class names IView again in its base list,
        /// calls made through IView are mapped to them and not to the base form's message boxes.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return Answer;
        }
    }

    [Collection("Database")]
    public class CarDeregistrationTests
    {
        /// <summary>A registered car (of the mark 1, with a plate of its own: ТА 100 + its id) and its owner.</summary>
        private static RegisteredCar Car(string surname)
        {
            // The second argument is built from the surname's hash in hex, so different surnames
            // normally give different cars.
            var car = new RegisteredCar(surname, "СН" + surname.GetHashCode().ToString("X"));
            using (var context = new UnitOfWork())
            {
                // Mark 1 and the plate number are written to the stored rows before any dialog
                // opens; 100 plus the car id keeps plates apart, e.g. car id 42 gets number 142.
                context.Set<Car>().Find(car.View.Car_Id).Mark_Id = 1;
                context.Set<CarOperation>().Find(car.Operation.Id).GrzNumber = 100 + (int)car.View.Car_Id;
                context.SaveChanges();
            }
            return car;
        }

        /// <summary>Opens the dialog as the owner's cars do (operation type 14 or 98) and runs the action on it.</summary>
        private static DeregistrationWindow Run(RegisteredCar car, long operationType, Action<CarDeregistrationOperationEditViewModel> action)
        {
            // Assigned inside the action so the caller can read the window's Messages after
            // Printing.Run returns.
            DeregistrationWindow window = null;
            Printing.Run(() =>
            {
                var context = new UnitOfWork();
                window = new DeregistrationWindow();
                // The properties are positional: operation type, owner's PersonView, car id, the
                // car's CarView, then null; every new deregistration in this class is opened in
                // this order.
                var viewModel = window.Open(ExecuteType.Insert, null, operationType, new PersonViewDAO(context).GetById(car.Person.Id),
                    car.View.Car_Id, new CarViewDAO(context).GetByCarId(car.View.Car_Id.Value), null);
                action(viewModel);
            });
            return window;
        }

        private static CarView View(RegisteredCar car)
        {
            // A new unit of work reads the row as stored after the dialog saved it.
            return new UnitOfWork().Set<CarView>().Single(x => x.Car_Id == car.View.Car_Id);
        }

        /// <summary>Sets a region option for the action and puts it back after.</summary>
        internal static void WithOption(long id, string value, Action action)
        {
            // The option row must exist: Find gives null otherwise and the assignment below
            // throws.
            string old;
            using (var context = new UnitOfWork())
            {
                var option = context.Set<RegionOption>().Find(id);
                old = option.ValueData;
                option.ValueData = value;
                context.SaveChanges();
            }
            // The finally restores the old value even when the action or an assertion inside it
            // throws, so the option does not carry over into later tests.
            try { action(); }
            finally
            {
                using (var context = new UnitOfWork())
                {
                    context.Set<RegionOption>().Find(id).ValueData = old;
                    context.SaveChanges();
                }
            }
        }

        private static bool Stored(RegisteredCar car)
        {
            // True once any deregistration of the car has been stored, whatever its type.
            return new UnitOfWork().Set<CarDeregistrationOperation>().Any(x => x.Car_Id == car.View.Car_Id);
        }

        [Fact]
        public void Deregistration_OfARegisteredCar_TakesItOffTheRegister()
        {
            var car = Car("Соколов");
            CarDeregistrationOperation saved = null;
            var window = Run(car, 14L, viewModel =>
            {
                viewModel.ExecutionFinished += x => saved = x;
                // The reason is picked from the collection the view model offers, so Single fails
                // if Other is not offered.
                viewModel.DeregistrationReason = viewModel.DeregistrationReasonCollection.Cast<DeregistrationReason>().Single(x => x.Id == DeregistrationReasonConsts.Other);
                viewModel.Model.OperationDate = new DateTime(2026, 2, 10);
                viewModel.AddInSurrendedGrzRegister = true;
                // Two presses are needed: the first runs the checks and questions, the second
                // completes the save; with Answer left at Cancel the questions are declined.
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            // The collected messages become the failure text, so a refused save says why.
            Assert.True(saved != null, string.Join("; ", window.Messages));
            // The first OK offers a transit plate (declined); the plate, issued without a blank, cannot go to the register.
            Assert.Contains("Выдать знак \"Транзит\"?", window.Messages);
            Assert.Contains("Невозможно добавить ГРЗ " + View(car).IssuedGrz + " в реестр сданных ГРЗ", window.Messages);
            var view = View(car);
            Assert.Equal(new DateTime(2026, 2, 10), view.DeregistrationDate);
            Assert.True(view.IsArchive);
            var operation = new UnitOfWork().Set<CarDeregistrationOperation>().Single(x => x.Car_Id == car.View.Car_Id);
            // Operation type and reason are compared as one pair, so a wrong value in either shows
            // both.
            Assert.Equal(new long?[] { 14L, DeregistrationReasonConsts.Other }, new[] { operation.OperationType_Id, operation.DeregistrationReason_Id });
        }

        [Fact]
        public void OwnershipDocumentRow_AddedInTheDialog_OffersTheDocumentTypes()
        {
            var car = Car("Типодоков");
            List<string> offered = null;
            Printing.Run(() =>
            {
                var context = new UnitOfWork();
                using (var window = new DeregistrationWindow())
                {
                    window.Open(ExecuteType.Insert, null, 14L, new PersonViewDAO(context).GetById(car.Person.Id),
                        car.View.Car_Id, new CarViewDAO(context).GetByCarId(car.View.Car_Id.Value), null);
                    window.Show();
                    // all is declared first so the lambda can call itself; it returns every
                    // control below x, depth first, each parent before its children.
                    Func<Control, IEnumerable<Control>> all = null;
                    all = x => x.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(all(c)));
                    var documents = all(window).OfType<OwnershipDocumentItemsControl>().Single();
                    // Clicking the add button creates a new document row, whose type editor is the
                    // last plain ComboBoxEdit; the exact type check skips editors derived from
                    // ComboBoxEdit.
                    all(documents).OfType<Button>().Single(x => x.Text == "Добавить").PerformClick();
                    offered = all(documents).OfType<ComboBoxEdit>().Last(x => x.GetType() == typeof(ComboBoxEdit)).Properties.Items.Cast<string>().ToList();
                }
            });
            // Both sides are sorted, so only the set of names counts, not their order in the
            // editor; NotEmpty keeps two empty lists from passing.
            Assert.Equal(new UnitOfWork().Set<OwnershipDocumentType>().Select(x => x.Name).OrderBy(x => x), offered.OrderBy(x => x));
            Assert.NotEmpty(offered);
        }

        [Fact]
        public void Deregistration_WithThePlateSurrendered_PutsItsBlankIntoTheRegister()
        {
            // This registered car only supplies an owner; the car deregistered here is registered
            // anew through the registration dialog, so its plate is issued with a blank.
            var owner = new PersonViewDAO(new UnitOfWork()).GetById(new RegisteredCar("Зуев", "ЗВ1").Person.Id);
            CarView registered = null;
            Printing.Run(() =>
            {
                var registration = new RegistrationWindow();
                var viewModel = registration.Open(ExecuteType.Insert, null, 8L, owner, null);
                // The car view is reloaded by car id when the registration finishes, and stays
                // null if the registration was refused.
                viewModel.ExecutionFinished += x => registered = new CarViewDAO(new UnitOfWork()).GetByCarId(x.Car_Id.Value);
                CarOperationTests.FillNewCar(viewModel, "ЗВ2020");
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.NotNull(registered);
            CarDeregistrationOperation saved = null;
            Printing.Run(() =>
            {
                // The view returned by the registration is passed as the car's view, in the same
                // position Run uses.
                var viewModel = new DeregistrationWindow().Open(ExecuteType.Insert, null, 14L, owner, registered.Car_Id, registered, null);
                viewModel.ExecutionFinished += x => saved = x;
                viewModel.AddInSurrendedGrzRegister = true;
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.NotNull(saved);
            // The register entry is found by the deregistration's id and must carry the plate's
            // series and number as the car view showed them.
            var plate = new UnitOfWork().Set<SurrenderedGrz>().Single(x => x.Operation_Id == saved.Id);
            Assert.Equal(registered.GrzSerie + " " + registered.GrzNumber, plate.Serie + " " + plate.Number);
        }

        [Fact]
        public void StolenCarDeregistration_KeepsToTheStealingReason_AndOffersNoTransit()
        {
            var car = Car("Угонов");
            CarDeregistrationOperation saved = null;
            List<DeregistrationReason> reasons = null;
            // Operation type 98 is the one expected to limit the reasons to Stealing.
            var window = Run(car, 98L, viewModel =>
            {
                viewModel.ExecutionFinished += x => saved = x;
                // The reasons are read before saving, so the assertion below checks what the
                // dialog offered and not what it kept.
                reasons = viewModel.DeregistrationReasonCollection.Cast<DeregistrationReason>().ToList();
                viewModel.AddInSurrendedGrzRegister = true;
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.True(saved != null, string.Join("; ", window.Messages));
            Assert.Equal(DeregistrationReasonConsts.Stealing, reasons.Single().Id);
            // Neither the transit question nor any plate register message appears, even with the
            // register box ticked.
            Assert.DoesNotContain(window.Messages, x => x.Contains("Транзит") || x.Contains("ГРЗ"));
            var operation = new UnitOfWork().Set<CarDeregistrationOperation>().Single(x => x.Car_Id == car.View.Car_Id);
            Assert.Equal(new long?[] { 98L, DeregistrationReasonConsts.Stealing }, new[] { operation.OperationType_Id, operation.DeregistrationReason_Id });
            Assert.True(View(car).IsArchive);
        }

        [Fact]
        public void StolenCarDeregistration_PrintsTheBelgorodStatementOfADeregistration()
        {
            var car = Car("Белгородов");
            // Printing.One returns the text of the one printed document.
            var statement = Printing.One(() =>
            {
                var context = new UnitOfWork();
                new DeregistrationWindow().Open(ExecuteType.Insert, null, 98L, new PersonViewDAO(context).GetById(car.Person.Id),
                    car.View.Car_Id, new CarViewDAO(context).GetByCarId(car.View.Car_Id.Value), null).PrintRegStatementBelgorod();
            });
            Assert.Contains("снять с учёта", statement);
        }

        [Fact]
        public void Save_WithAPresentedPsmWithoutItsIssueDate_IsRefused()
        {
            var car = Car("Пустов");
            DeregistrationWindow window = null;
            // Region option 316 is set to "1" only while the dialog runs; with it, a presented PSM
            // series and number without an issue date blocks the save.
            WithOption(316, "1", () => window = Run(car, 14L, viewModel =>
            {
                viewModel.Model.Car.DiscardPsmSerie = "ТС";
                viewModel.Model.Car.DiscardPsmNumber = 555;
                // One press is enough, as the refusal comes at the first check.
                viewModel.SaveAndExitCommand.Execute(null);
            }));
            // Only this message appears, and no deregistration row is written.
            Assert.Equal(new[] { "Не заполнена дата выдачи предъявленного ПСМ" }, window.Messages);
            Assert.False(Stored(car));
        }

        [Theory]
        [InlineData("Списан", true)]
        [InlineData(null, false)]
        public void FinalSave_WithThePlateNotSurrendered_TakesItOutOfTheRegisterUnlessWrittenOff(string state, bool refused)
        {
            // The surname takes the case's flag, so the two cases use different cars.
            var car = Car("Реестров" + refused);
            var plate = View(car);
            using (var context = new UnitOfWork())
            {
                // The car's current plate is entered in the register beforehand, with the state
                // the case supplies.
                context.Set<SurrenderedGrz>().Add(new SurrenderedGrz { Serie = plate.GrzSerie, Number = plate.GrzNumber, State = state, SpecialDocumentType_Id = 4 });
                context.SaveChanges();
            }
            CarDeregistrationOperation saved = null;
            var window = Run(car, 14L, viewModel =>
            {
                viewModel.ExecutionFinished += x => saved = x;
                // Unticked means the plate was not surrendered, so the final save takes its entry
                // out of the register.
                viewModel.AddInSurrendedGrzRegister = false;
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            // Traced for both cases: with state "Списан" refused is true, so nothing is saved, the
            // message is shown and the entry is kept; with a null state the save completes, no
            // message appears and the entry is gone.
            Assert.Equal(refused, saved == null);
            Assert.Equal(refused, window.Messages.Contains("Невозможно удалить ГРЗ из реестра сданных ГРЗ, так как он находится в статусе \"Списан\""));
            Assert.Equal(refused, new UnitOfWork().Set<SurrenderedGrz>().Any(x => x.Serie == plate.GrzSerie && x.Number == plate.GrzNumber));
        }

        /// <summary>A deregistration of the car on 01.02.2026, stored by the inspectorate given.</summary>
        private static CarDeregistrationOperation Deregistered(RegisteredCar car, long inspectorate)
        {
            // Written straight to the database, without the dialog or its checks.
            var operation = new CarDeregistrationOperation
            {
                OperationType_Id = 14, OperationDate = new DateTime(2026, 2, 1), Car_Id = car.View.Car_Id, Person_Id = car.Person.Id,
                DeregistrationReason_Id = DeregistrationReasonConsts.Sale, Inspectorate_Id = inspectorate, Inspector_Id = 1
            };
            using (var context = new UnitOfWork())
            {
                context.Set<CarDeregistrationOperation>().Add(operation);
                context.SaveChanges();
            }
            return operation;
        }

        [Fact]
        public void Save_OfAnotherInspectoratesDeregistration_IsRefused()
        {
            var car = Car("Чужой");
            // Inspectorate 2 makes the operation another office's, while inspectorate 1 in the
            // next test is accepted as the office's own.
            var operation = Deregistered(car, 2);
            DeregistrationWindow window = null;
            bool finished = false;
            Printing.Run(() =>
            {
                window = new DeregistrationWindow();
                var viewModel = window.Open(ExecuteType.Edit, operation);
                viewModel.ExecutionFinished += x => finished = true;
                // The date is changed so a successful save would be visible; the last assertion
                // shows the stored date unchanged.
                viewModel.Model.OperationDate = new DateTime(2026, 3, 1);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.False(finished);
            Assert.Equal(new[] { "Запись принадлежит другой инспекции и не может быть изменена." }, window.Messages);
            Assert.Equal(new DateTime(2026, 2, 1), new UnitOfWork().Set<CarDeregistrationOperation>().Find(operation.Id).OperationDate);
        }

        [Fact]
        public void Edit_OfADeregistrationFailingItsChecks_OpensWithThePlate()
        {
            var car = Car("Недатов");
            var operation = Deregistered(car, 1);
            // The presented PSM gets a series and number but no issue date, which with option 316
            // set blocks a save.
            using (var context = new UnitOfWork())
            {
                var stored = context.Set<Car>().Find(car.View.Car_Id);
                stored.DiscardPsmSerie = "ТС";
                stored.DiscardPsmNumber = 556;
                context.SaveChanges();
            }
            CarDeregistrationOperationEditViewModel viewModel = null;
            // The dialog must still open for editing: the checks that would refuse a save do not
            // stop the stored operation from loading.
            WithOption(316, "1", () => Printing.Run(() => viewModel = new DeregistrationWindow().Open(ExecuteType.Edit, operation)));
            Assert.Equal(operation.Id, viewModel.Model.Id);
        }
    }
}
