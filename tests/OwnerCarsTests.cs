/*
 * Integration tests for the owner's-cars list on a person card. Each test seeds a registered car
 * with its owner through UnitOfWork, then builds OwnerCarsControl and its CarDataControlViewModel.
 * It runs list commands found by caption through OperationListTests.Command, and the test, not a
 * user, answers every dialog the list opens. ScriptedForm and ScriptedDataForm hand each dialog
 * request to a test delegate. The window subclasses open the real edit view models and record
 * every message instead of showing it. Assertions then check the grid rows, the person summary the
 * list writes back and the rows stored in the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinControls;
using IS.DaldeNia.UI.Registration.WinForms.Car;
using IS.DaldeNia.UI.Stealing.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>A window the test drives in place of the user: it runs the script on what it is opened with.</summary>
    public class ScriptedForm<T> : IExecutableForm<T>
    {
        /// <summary>
        /// Called once for every Execute; the test decides what the dialog does and whether the
        /// list's callback is ever invoked.
        /// </summary>
        private readonly Action<ExecuteType, T, AfterExecuteAction<T>, object[]> _script;

        public ScriptedForm(Action<ExecuteType, T, AfterExecuteAction<T>, object[]> script)
        {
            _script = script;
        }

        public void Execute(ExecuteType executeType, T item, AfterExecuteAction<T> afterExecute = null, params object[] properties)
        {
            // All arguments pass through untouched, so the script can assert on the mode and the
            // properties the list sent.
            _script(executeType, item, afterExecute, properties);
        }
    }

    /// <summary>A list window opened to pick a row: the script picks it.</summary>
    public class ScriptedDataForm<T> : IExecutableDataForm<T>
    {
        /// <summary>
        /// Receives only the list's callback; the execute type and the properties are dropped.
        /// </summary>
        private readonly Action<AfterExecuteAction<T>> _pick;

        public ScriptedDataForm(Action<AfterExecuteAction<T>> pick)
        {
            _pick = pick;
        }

        public void Execute(DataFormExecuteType executeType, AfterExecuteAction<T> afterExecute = null, params object[] properties)
        {
            // The pick happens at once inside Execute, so the caller gets the row back before
            // Execute returns.
            _pick(afterExecute);
        }
    }

    /// <summary>The plate seizure and return window, its messages recorded.</summary>
    public class GrzWindow : GetByGRZEditWinForm, IView
    {
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// Goes straight to the form's own view-model factory, so the real dialog logic runs
        /// without the window being shown.
        /// </summary>
        public GetByGRZEditViewModel Open(ExecuteType executeType, Car item, params object[] properties)
        {
            return (GetByGRZEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        /// <summary>
        /// These overloads funnel into the four-argument one, so every message is recorded whatever
        /// overload the view model uses.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        /// <summary>
        /// Because IView is listed again on this class, calls made through that interface map to
        /// these new members and not to the hidden base ones.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // Every question counts as confirmed, so a dialog that asks before saving goes on.
            return MessageBoxResult.OK;
        }
    }

    /// <summary>The wanted-list window as the owner's cars open it.</summary>
    public class StealingWindow : StealingEditWinForm
    {
        /// <summary>
        /// The factory given to the base always yields null.
        /// </summary>
        public StealingWindow() : base(() => null) { }

        /// <summary>
        /// Exposes the protected factory so a test can fill in and save the wanted-list dialog
        /// directly.
        /// </summary>
        public IAbstractEditViewModel<Core.Data.Stealing> Open(ExecuteType executeType, Core.Data.Stealing item, object[] properties) => CreateEditViewModel(executeType, item, properties);
    }

    /// <summary>The owner's cars as the person card shows them, the dialogs driven by the test and the messages recorded.</summary>
    public class OwnerCarsControl : CarDataWinControl, IView
    {
        /// <summary>
        /// Holds each message in the order it was raised, so a test can compare the whole sequence.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// Each dialog property stays null until a test sets it; the overrides below return
        /// whatever is set at the moment the command runs.
        /// </summary>
        public IExecutableForm<CarOperation> RegistrationForm { get; set; }
        public IExecutableForm<CarOperation> ChangeForm { get; set; }
        public IExecutableForm<CarDeregistrationOperation> DeregistrationForm { get; set; }
        public IExecutableForm<Car> GrzForm { get; set; }
        public IExecutableForm<Core.Data.Stealing> StealingForm { get; set; }
        public PersonView PickedPerson { get; set; }

        public override IExecutableForm<CarOperation> CarRegistrationOperationEditForm => RegistrationForm;
        public override IExecutableForm<CarOperation> CarChangeOperationEditForm => ChangeForm;
        public override IExecutableForm<CarDeregistrationOperation> CarDeregistrationOperationEditForm => DeregistrationForm;
        public override IExecutableForm<Car> GetByGRZEditForm => GrzForm;
        public override IExecutableForm<Core.Data.Stealing> StealingEditForm => StealingForm;
        /// <summary>
        /// A new picker is built on each read and hands back PickedPerson, which may be null if the
        /// test never set it.
        /// </summary>
        public override IExecutableDataForm<PersonView> SelectPersonDataForm => new ScriptedDataForm<PersonView>(after => after(PickedPerson));

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // Every question is answered No, unlike GrzWindow, so any confirmation the list asks
            // for counts as declined.
            return MessageBoxResult.No;
        }
    }

    /// <summary>
    /// xUnit does not run tests of one collection in parallel, so these tests never write to the
    /// shared database at the same moment.
    /// </summary>
    [Collection("Database")]
    public class OwnerCarsTests
    {
        /// <summary>
        /// Captions of the list's commands; OperationListTests.Command finds a command by its
        /// caption text, so they must match exactly.
        /// </summary>
        private const string Change = "Внесение изменений в регистрационные данные (с/без выдачи документов на агрегат)";
        private const string Deregistration = "Снятие с учёта самоходной машины";
        private const string Reregistration = "Перерегистрация";
        private const string Transit = "Выдача знака \"Транзит\"";

        /// <summary>A registered car whose owner has the number the registration dialog gives (the fixture gives none).</summary>
        private static RegisteredCar Car(string surname, out PersonView owner)
        {
            // The second argument is built from the surname's hash code in hex, so each test's car
            // gets its own value from its own surname.
            var car = new RegisteredCar(surname, "ВЛ" + surname.GetHashCode().ToString("X"));
            using (var context = new UnitOfWork())
            {
                // The car, its registration and its owner are fetched by the ids the fixture
                // created and changed in one context, then saved together.
                context.Set<Car>().Find(car.View.Car_Id).Mark_Id = 1;
                var registration = context.Set<CarOperation>().Find(car.Operation.Id);
                registration.EnginePowerKW = 55;
                registration.EnginePowerLS = 75;
                // The owner gets one more than the highest stored number; Max yields null on an
                // empty table, so the first owner gets 1.
                context.Set<Person>().Find(car.Person.Id).Number = (context.Set<Person>().Max(x => x.Number) ?? 0) + 1;
                context.SaveChanges();
                // Read after SaveChanges, so the returned view already carries the new number.
                owner = context.Set<PersonView>().Find(car.Person.Id);
            }
            return car;
        }

        /// <summary>The owner's cars of the owner joined as the person card joins them, with the summary line.</summary>
        private static CarDataControlViewModel Open(OwnerCarsControl control, PersonView owner, Func<PersonSummuryView> summary, Action<PersonSummuryView> setSummary)
        {
            // The lambdas read and write the caller's variable at call time, so when the list
            // replaces the summary object the test sees the new one.
            var viewModel = new CarDataControlViewModel(control, owner, x => setSummary(x), () => summary());
            // Setting ViewModel here binds the control's grids and commands to this list before
            // any command runs.
            control.ViewModel = viewModel;
            return viewModel;
        }

        private static CarView Row(CarDataControlViewModel viewModel)
        {
            // Single throws unless exactly one row is shown, so every use also asserts that the
            // list holds only this car.
            return viewModel.DataCollection.Cast<CarView>().Single();
        }

        [Fact]
        public void CarListed_ThenChangedAndDeregisteredFromTheOperations()
        {
            PersonView owner;
            var car = Car("Владимиров", out owner);
            var summary = new PersonSummuryView();
            var changeMessages = new List<string>();
            Printing.Run(() =>
            {
                var control = new OwnerCarsControl();
                var viewModel = Open(control, owner, () => summary, x => summary = x);
                // With the car freshly listed, the grid has one row and the summary counts one
                // car.
                Assert.Equal(car.View.Car_Id, Row(viewModel).Car_Id);
                Assert.Equal(1, summary.Count);

                // The change dialog opens in the change mode (25) on the selected car; the new colour is saved.
                control.ChangeForm = new ScriptedForm<CarOperation>((type, item, after, properties) =>
                {
                    // Mode, operation type and car id are compared as one array; the second
                    // property is not checked.
                    Assert.Equal(new object[] { ExecuteType.Create, 25L, car.View.Car_Id.Value }, new object[] { type, properties[0], properties[2] });
                    var window = new ChangeWindow();
                    var dialog = window.Open(type, item, properties);
                    var closed = false;
                    // The flag passes only the first finish report on to the list, although the
                    // save command runs twice.
                    dialog.ExecutionFinished += x => { if (!closed) after(x); closed = true; };
                    dialog.Model.Color = "ЗЕЛЕНЫЙ";
                    // The second run checks that a repeated save is harmless; the assertion below
                    // needs just the one colour change.
                    dialog.SaveAndExitCommand.Execute(null);
                    dialog.SaveAndExitCommand.Execute(null);
                    // Window messages are kept so a failed colour check shows why the save did not
                    // happen.
                    changeMessages.AddRange(window.Messages);
                });
                viewModel.SelectedItem = Row(viewModel);
                OperationListTests.Command(viewModel, Change).Execute(null);
                // The row is read again after the save, so the new colour must have come back
                // through the list's refresh.
                Assert.True("ЗЕЛЕНЫЙ" == Row(viewModel).Color, string.Join("; ", changeMessages.Concat(control.Messages)));

                // The deregistration dialog (14) takes the car off: it leaves the cars on the register for the archive.
                DeregistrationWindow deregistration = null;
                // The deregistration id is checked by value as a long, matching how the list
                // passes operation types.
                control.DeregistrationForm = new ScriptedForm<CarDeregistrationOperation>((type, item, after, properties) =>
                {
                    Assert.Equal(14L, properties[0]);
                    deregistration = new DeregistrationWindow();
                    var dialog = deregistration.Open(type, item, properties);
                    // Each report of the save reaches the list, as the window passes them on (this dialog reports it twice).
                    dialog.ExecutionFinished += x => after(x);
                    // Single also asserts that the reason list holds the Other reason exactly
                    // once.
                    dialog.DeregistrationReason = dialog.DeregistrationReasonCollection.Cast<DeregistrationReason>().Single(x => x.Id == DeregistrationReasonConsts.Other);
                    dialog.Model.OperationDate = DateTime.Today;
                    dialog.SaveAndExitCommand.Execute(null);
                    dialog.SaveAndExitCommand.Execute(null);
                });
                viewModel.SelectedItem = Row(viewModel);
                OperationListTests.Command(viewModel, Deregistration).Execute(null);
                // After deregistration the active list is empty and the summary count drops to
                // zero; the archive view then shows the same car dated today.
                Assert.True(viewModel.DataCollection.Count == 0, string.Join("; ", deregistration.Messages.Concat(control.Messages)));
                Assert.Equal(0, summary.Count);
                viewModel.IsArchive = true;
                Assert.Equal(DateTime.Today, Row(viewModel).DeregistrationDate);
            });
        }

        [Fact]
        public void Reregistration_OfAChangedCar_IsPrefilledAndStoredWithItsCurrentData()
        {
            PersonView owner;
            var car = Car("Переделкин", out owner);
            // A second fixture car supplies a person who becomes the buyer; that person is the one
            // the person picker returns.
            var newOwner = new PersonViewDAO(new UnitOfWork()).GetById(new RegisteredCar("Покупкин", "ПК7001").Person.Id);
            using (var context = new UnitOfWork())
            {
                var registration = context.Set<CarOperation>().Find(car.Operation.Id);
                // The engine type is set only on the registration, so the prefill must take it
                // from there, while colour and engine number come from the later change.
                registration.EngineType_Id = 1;
                var change = new CarOperation { OperationType_Id = 25, OperationDate = new DateTime(2026, 1, 20), Person_Id = owner.Id, Inspectorate_Id = 1, Inspector_Id = 1 };
                // The change starts as a copy of the registration's data, and then only its colour
                // and engine number are made different.
                registration.CopyTo(change);
                change.Color = "СИНИЙ";
                change.EngineNumber = "D243-999000";
                context.Set<CarOperation>().Add(change);
                // A deregistration for sale moves the car to the archive, the only view where
                // re-registration is offered.
                context.Set<CarDeregistrationOperation>().Add(new CarDeregistrationOperation { OperationType_Id = 14, OperationDate = new DateTime(2026, 1, 25),
                    Car_Id = car.View.Car_Id, Person_Id = owner.Id, DeregistrationReason_Id = DeregistrationReasonConsts.Sale, Inspectorate_Id = 1, Inspector_Id = 1 });
                context.SaveChanges();
            }
            object[] prefilled = null;
            RegistrationWindow window = null;
            Printing.Run(() =>
            {
                var control = new OwnerCarsControl { PickedPerson = newOwner };
                var viewModel = Open(control, owner, () => new PersonSummuryView(), x => { });
                control.RegistrationForm = new ScriptedForm<CarOperation>((type, item, after, properties) =>
                {
                    // The window is told to answer No, so any question it asks during the save is
                    // declined.
                    window = new RegistrationWindow { Answer = MessageBoxResult.No };
                    var dialog = window.Open(type, item, properties);
                    // The prefilled values are captured before the test edits anything, so they
                    // show what the dialog loaded by itself.
                    prefilled = new object[] { dialog.Model.Color, dialog.Model.EngineNumber, dialog.MarkGroup?.Name, dialog.MarkOriginFactory?.OriginFactory.Name, dialog.Model.EngineType_Id };
                    // Policy and ownership document data are filled in so that the save can go
                    // through.
                    dialog.OsagoSerie = "ХХХ";
                    dialog.OsagoNumber = "1";
                    dialog.Model.Car.OwnershipDocument.First().IssueDate = DateTime.Today;
                    dialog.SaveAndExitCommand.Execute(null);
                    dialog.SaveAndExitCommand.Execute(null);
                });
                // The archive is switched on before the row is read, because only there does the
                // deregistered car appear.
                viewModel.IsArchive = true;
                viewModel.SelectedItem = Row(viewModel);
                OperationListTests.Command(viewModel, Reregistration).Execute(null);
            });
            // Mark group and factory are compared with the car's view, and the engine type with
            // the value set on the registration.
            Assert.Equal(new object[] { "СИНИЙ", "D243-999000", car.View.MarkGroupName, car.View.OriginFactoryName, 1L }, prefilled);
            // The stored row is found by the new owner and the work number; AsNoTracking reads it
            // fresh from the database.
            var stored = new UnitOfWork().Set<CarView>().AsNoTracking().Single(x => x.Person_Id == newOwner.Id && x.WorkNumber == car.View.WorkNumber);
            // The window's messages are joined into the failure text so a rejected save shows its
            // reason.
            Assert.True(new object[] { "СИНИЙ", "D243-999000" }.SequenceEqual(new object[] { stored.Color, stored.EngineNumber }), string.Join("; ", window.Messages));
        }

        [Fact]
        public void CarRegisteredFromTheCarPage_IsListedThere()
        {
            PersonView owner;
            Car("Новоселов", out owner);
            var summary = new PersonSummuryView();
            Printing.Run(() =>
            {
                var control = new OwnerCarsControl();
                var viewModel = Open(control, owner, () => summary, x => summary = x);
                control.RegistrationForm = new ScriptedForm<CarOperation>((type, item, after, properties) =>
                {
                    // A new window per request; the list's callback runs on every finish report,
                    // and the save command runs twice.
                    var dialog = new RegistrationWindow().Open(type, item, properties);
                    dialog.ExecutionFinished += x => after(x);
                    // The helper fills in a complete new car with the given work number.
                    CarOperationTests.FillNewCar(dialog, "НС4545");
                    dialog.SaveAndExitCommand.Execute(null);
                    dialog.SaveAndExitCommand.Execute(null);
                });
                OperationListTests.Command(viewModel, "Регистрация самоходной машины").Execute(null);
                // The fixture car plus the new one make two rows, and the summary count the list
                // wrote back must agree.
                Assert.Equal(new[] { 2, 2 }, new[] { viewModel.DataCollection.Count, summary.Count });
                Assert.Contains(viewModel.DataCollection.Cast<CarView>(), x => x.WorkNumber == "НС4545");
            });
        }

        [Fact]
        public void OperationsOffered_FollowTheCarsState()
        {
            PersonView owner;
            var car = Car("Штатов", out owner);
            var summary = new PersonSummuryView();
            Printing.Run(() =>
            {
                var control = new OwnerCarsControl();
                var viewModel = Open(control, owner, () => summary, x => summary = x);
                viewModel.SelectedItem = Row(viewModel);
                // Visibility is read on each call, so the same helper reflects every later change
                // of state and of the archive switch.
                Func<string, bool> visible = caption => OperationListTests.Command(viewModel, caption).IsVisible;

                // Registered: changed and deregistered; re-registered and given a transit plate only from the archive.
                Assert.Equal(new[] { true, true, false, false }, new[] { Change, Deregistration, Reregistration, Transit }.Select(visible));

                // Stolen: no change, no deregistration and no new policy, the user told why.
                using (var context = new UnitOfWork())
                {
                    // The wanted-list entry matches the car by VIN, and the list notices it only
                    // after RefreshCollection.
                    context.Set<Core.Data.Stealing>().Add(new Core.Data.Stealing { VIN = car.View.VIN, StealingDate = DateTime.Today, OwnerName = owner.Name });
                    context.SaveChanges();
                }
                viewModel.RefreshCollection();
                viewModel.SelectedItem = Row(viewModel);
                // Either dialog failing the test proves that the list refused the operation before
                // opening it.
                control.ChangeForm = new ScriptedForm<CarOperation>((a, b, c, d) => Assert.True(false, "the change dialog opened"));
                control.DeregistrationForm = new ScriptedForm<CarDeregistrationOperation>((a, b, c, d) => Assert.True(false, "the deregistration dialog opened"));
                OperationListTests.Command(viewModel, Change).Execute(null);
                OperationListTests.Command(viewModel, Deregistration).Execute(null);
                // The policy tab works on the car it is given, so the selected row is handed over
                // before its Add command runs.
                viewModel.OsagoDataModel.CarView = viewModel.SelectedItem;
                OperationListTests.Command(viewModel.OsagoDataModel, "Добавить").Execute(null);
                // The three refusals appear in the order the commands ran: change, deregistration,
                // then the new policy.
                Assert.Equal(new[] { "Машина в угоне!", "Снятие с учёта запрещено. Машина в угоне.", "Машина в угоне!" }, control.Messages);
                using (var context = new UnitOfWork())
                {
                    // Setting a return date on every entry for this VIN closes the theft, so the
                    // leasing check below is not masked by it.
                    foreach (var stealing in context.Set<Core.Data.Stealing>().Where(x => x.VIN == car.View.VIN))
                        stealing.DateReturn = DateTime.Today;
                    context.SaveChanges();
                }

                // In leasing: deregistration refused.
                control.Messages.Clear();
                using (var context = new UnitOfWork())
                {
                    var leasing = new Leasing { ContractNumber = "Л-1", StartDate = DateTime.Today };
                    context.Set<Leasing>().Add(leasing);
                    // Saving the leasing first gives it an id, which the car then points to in a
                    // second save.
                    context.SaveChanges();
                    context.Set<Car>().Find(car.View.Car_Id).Leasing_Id = leasing.Id;
                    context.SaveChanges();
                }
                viewModel.RefreshCollection();
                viewModel.SelectedItem = Row(viewModel);
                OperationListTests.Command(viewModel, Deregistration).Execute(null);
                // The expected text contains a line break, and the comparison is exact.
                Assert.Equal(new[] { "Снятие с учёта запрещено. \nМашина в лизинге." }, control.Messages);

                // Archive: re-registration and the transit plate, no change.
                viewModel.IsArchive = true;
                // The archive flips all four: only re-registration and the transit plate stay
                // offered.
                Assert.Equal(new[] { false, false, true, true }, new[] { Change, Deregistration, Reregistration, Transit }.Select(visible));
                // Nor do the checkups' and pledges' tabs offer changes there.
                Assert.Equal(new[] { false, false }, new IEditableDataViewModel[] { viewModel.CheckupRegisteredCarOperationDataModel, viewModel.MortgageOperationDataModel }
                    .Select(x => OperationListTests.Command(x, "Изменить").IsVisible));
            });
        }

        [Fact]
        public void StealingCommand_PutsTheCarOnTheWantedListWithItsCurrentData()
        {
            PersonView owner;
            var car = Car("Угонов", out owner);
            using (var context = new UnitOfWork())
            {
                // A change after the registration gave the car other unit numbers.
                var change = new CarOperation { OperationType_Id = 25, OperationDate = new DateTime(2026, 1, 20), Person_Id = owner.Id, Inspectorate_Id = 1, Inspector_Id = 1 };
                // The change copies the registration and then gets new engine and transmission
                // numbers, so the wanted-list entry must take the later values.
                context.Set<CarOperation>().Find(car.Operation.Id).CopyTo(change);
                change.EngineNumber = "D243-777000";
                change.TransmissionNumber = "НЕ УЧИТЫВАЕТСЯ";
                context.Set<CarOperation>().Add(change);
                context.SaveChanges();
            }
            var summary = new PersonSummuryView();
            Core.Data.Stealing saved = null;
            object deregistration = null;
            OwnerCarsControl control = null;
            Printing.Run(() =>
            {
                control = new OwnerCarsControl();
                var viewModel = Open(control, owner, () => summary, x => summary = x);
                viewModel.SelectedItem = Row(viewModel);
                control.StealingForm = new ScriptedForm<Core.Data.Stealing>((type, item, after, properties) =>
                {
                    var dialog = new StealingWindow().Open(type, item, properties);
                    // Captures what the dialog saved; the list's callback is never invoked, so the
                    // list only learns of the theft on refresh.
                    dialog.ExecutionFinished += x => saved = x;
                    dialog.Model.StealingDate = DateTime.Today;
                    dialog.SaveAndExitCommand.Execute(null);
                });
                // The car is selected before this, so the new wanted-list entry is for that car.
                OperationListTests.Command(viewModel, "Добавить в угон").Execute(null);

                // The car on the wanted list with its documents is then taken off the register as stolen (98).
                control.DeregistrationForm = new ScriptedForm<CarDeregistrationOperation>((type, item, after, properties) => deregistration = properties[0]);
                // Refresh reloads the row with its stolen state, which the stolen deregistration
                // command depends on.
                OperationListTests.Command(viewModel, "Обновить").Execute(null);
                viewModel.SelectedItem = Row(viewModel);
                // The confirmation goes through MdiManager and not the control, so it is answered
                // OK there; the hook is cleared afterwards so later tests get default behaviour.
                UI.Common.MdiManager.Answer = (message, button) => MessageBoxResult.OK;
                OperationListTests.Command(viewModel, "Снятие с учёта самоходной машины в связи с угоном").Execute(null);
                UI.Common.MdiManager.Answer = null;
            });
            // Control messages become the failure text, so a refused deregistration shows its
            // reason.
            Assert.True(98L.Equals(deregistration), string.Join("; ", control.Messages));
            // The car's view is read by the registration operation's id and compared field by
            // field with the saved wanted-list entry; engine and transmission must be the changed
            // ones.
            var view = new UnitOfWork().Set<CarView>().Single(x => x.Id == car.Operation.Id);
            Assert.Equal(new object[] { view.PersonName, view.Mark, view.GrzSerieNumber, view.VIN, view.WorkNumber, "D243-777000", "НЕ УЧИТЫВАЕТСЯ", view.PsmSerie, view.PsmNumber, view.SvrSerie, view.SvrNumber },
                new object[] { saved.OwnerName, saved.Mark, saved.GrzNumber, saved.VIN, saved.WorkNumber, saved.EngineNumber, saved.TransmissionNumber, saved.PsmSerie, saved.PsmNumber, saved.SvrSerie, saved.SvrNumber });
        }

        [Fact]
        public void PlateCommand_SeizesAPlateInUse_AndReturnsASeizedOne()
        {
            PersonView owner;
            var car = Car("Номеров", out owner);
            var summary = new PersonSummuryView();
            var windowMessages = new List<string>();
            Printing.Run(() =>
            {
                var control = new OwnerCarsControl();
                var viewModel = Open(control, owner, () => summary, x => summary = x);
                string reason = null;
                bool? wasReturn = null;
                control.GrzForm = new ScriptedForm<Car>((type, item, after, properties) =>
                {
                    var window = new GrzWindow();
                    var dialog = window.Open(type, item, properties);
                    // The null check is needed because the callback parameter defaults to null.
                    dialog.ExecutionFinished += x => after?.Invoke(x);
                    // The dialog sets its mode from the row's state, so recording it shows whether
                    // the list opened a seizure or a return.
                    wasReturn = dialog.IsReturn;
                    // The reason is read from the test's variable on each press, so every press
                    // can give a different one.
                    dialog.Reason = reason;
                    dialog.SaveAndExitCommand.Execute(null);
                    windowMessages.AddRange(window.Messages);
                });
                // Each press selects the current row again, because the list reloads its rows
                // after a save.
                Action press = () =>
                {
                    viewModel.SelectedItem = Row(viewModel);
                    OperationListTests.Command(viewModel, "Изъять ГРЗ/Вернуть ГРЗ").Execute(null);
                };

                // A seizure wants its reason.
                press();
                Assert.Equal(false, wasReturn);
                Assert.Equal(new[] { "Укажите причину изъятия ГРЗ." }, windowMessages);
                Assert.False(Row(viewModel).IsGetByGRZ);

                reason = "Решение суда";
                // With a reason the seizure is saved: the row shows it and the summary counts one
                // car without a plate.
                press();
                Assert.True(Row(viewModel).IsGetByGRZ);
                Assert.Equal("Решение суда", Row(viewModel).GetByGRZReason);
                Assert.Equal(1, summary.WithoutGRZ);

                // A seized plate is given back (the reason cleared).
                reason = null;
                // The seized plate opens the dialog in return mode, which needs no reason and
                // clears the stored one.
                press();
                Assert.Equal(true, wasReturn);
                Assert.False(Row(viewModel).IsGetByGRZ);
                Assert.Null(Row(viewModel).GetByGRZReason);
                Assert.Equal(0, summary.WithoutGRZ);
            });
        }

        [Fact]
        public void CarsGrid_ShowsTheListsCurrentCar_AndTellsItTheClickedOne()
        {
            PersonView owner;
            Car("Кликов", out owner);
            var summary = new PersonSummuryView();
            Printing.Run(() =>
            {
                var control = new OwnerCarsControl();
                var viewModel = Open(control, owner, () => summary, x => summary = x);
                // The grid is found by name inside the control, and it must hold exactly one
                // DataGridView.
                var table = control.Controls.Find("gcData", true).Single().Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                // With no selection, a refresh must leave the grid with no current cell.
                viewModel.SelectedItem = null;
                viewModel.RefreshCommand.Execute(null);
                Assert.Null(table.CurrentCell);
                // Moving the grid's current cell must select the very same row object in the list.
                table.CurrentCell = table.Rows[0].Cells[0];
                Assert.Same(Row(viewModel), viewModel.SelectedItem);
                // Selecting a registered car makes the checkup tab's edit command visible, unlike
                // the archive case tested above.
                Assert.True(OperationListTests.Command(viewModel.CheckupRegisteredCarOperationDataModel, "Изменить").IsVisible);
            });
        }

        [Fact]
        public void CheckupStatement_InTheInspectoratesRegion_IsTheRegionsForm()
        {
            PersonView owner;
            Car("Белгородцев", out owner);
            var summary = new PersonSummuryView();
            // Printing.One returns the statement's text; the test checks that it opens with the
            // title of the region's own form.
            var statement = Printing.One(() =>
            {
                // The control is never kept, since the printed statement is all that is checked.
                var viewModel = Open(new OwnerCarsControl(), owner, () => summary, x => summary = x);
                viewModel.SelectedItem = Row(viewModel);
                OperationListTests.Command(viewModel.CheckupRegisteredCarOperationDataModel, "Печать заявления ТО").Execute(null);
            });
            Assert.StartsWith("Заявление о регистрационных действиях для физ. лиц (Белгород)", statement);
        }

        [Fact]
        public void OsagoTab_ShowsTheNumberOfANonStandardPolicy()
        {
            PersonView owner;
            var car = Car("Полисов", out owner);
            using (var context = new UnitOfWork())
            {
                context.Set<Osago>().Add(new Osago { Car_Id = car.View.Car_Id, NotStandardNumber = "СТР-42", StartDate = DateTime.Today, EndDate = DateTime.Today.AddYears(1) });
                context.SaveChanges();
            }
            var summary = new PersonSummuryView();
            Printing.Run(() =>
            {
                var control = new OwnerCarsControl();
                var viewModel = Open(control, owner, () => summary, x => summary = x);
                // The policy tab is made current before the row is chosen, and the row is found
                // through the grid on that tab.
                control.SelectedTabIndex = 1;
                viewModel.SelectedItem = Row(viewModel);
                var table = control.Controls.Find("gcOsago", true).Single().Controls.OfType<System.Windows.Forms.DataGridView>().Single();
                // The non-standard number has to show in the serie-and-number column.
                Assert.Equal("СТР-42", table.Rows[0].Cells["colOsagoSerieNumber"].Value);
            });
        }

        [Fact]
        public void RowColour_IsThatOfTheCarsMostSeriousState()
        {
            // Each line adds one state on top of the previous winner, so the order of precedence
            // runs: stolen, restricted, pledged, in leasing, plate seized, no checkup, and none
            // giving an empty colour.
            Assert.Equal(Color.Empty, CarDataWinControl.GetRowColor(new CarView { HasNoCheckup = false }));
            Assert.Equal(Options.HasNoCheckupColor, CarDataWinControl.GetRowColor(new CarView { HasNoCheckup = true }));
            Assert.Equal(Options.IsGetByGRZColor, CarDataWinControl.GetRowColor(new CarView { HasNoCheckup = true, IsGetByGRZ = true }));
            Assert.Equal(Options.LeasingColor, CarDataWinControl.GetRowColor(new CarView { IsInLeasing = true, IsGetByGRZ = true }));
            Assert.Equal(Options.MortgageColor, CarDataWinControl.GetRowColor(new CarView { IsInMortgage = true, IsInLeasing = true }));
            Assert.Equal(Options.ConstraintColor, CarDataWinControl.GetRowColor(new CarView { IsInConstraint = true, IsInMortgage = true }));
            Assert.Equal(Options.StealingColor, CarDataWinControl.GetRowColor(new CarView { IsInStealing = true, IsInConstraint = true }));
        }
    }
}
