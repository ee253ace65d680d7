/*
 * Tests the car constraint dialogs and the constraints tab of an owner's cars against the
 * database. Each form is replaced by a subclass that records messages and answers questions
 * itself. ConstraintWindow opens the constraint edit view model and supplies a type picker
 * returning PickedTypeId and a TypeRemovalWindow that types Reason and saves.
 * ConstraintRemovalWindow and ConstraintTabControl do the same for removing a whole constraint and
 * for the tab. Helpers seed rows directly through UnitOfWork: a second car for the owner, or a
 * constraint of types 1 and 4. Tests then run commands found by caption inside Printing.Run and
 * reread stored rows from a fresh context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinControls;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The constraint window, its messages recorded; its type picker and type removal are the test's.</summary>
    public class ConstraintWindow : CarConstraintEditWinForm, IView, ICarConstraintEditView
    {
        /// <summary>
        /// Messages in the order shown. Tests expect it empty or equal to the exact refusals.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// One removal window per constraint window. A test sets its Reason before the dialog needs
        /// it and reads its Messages afterwards.
        /// </summary>
        public TypeRemovalWindow TypeRemoval { get; } = new TypeRemovalWindow();

        /// <summary>The type the picker hands back.</summary>
        public long PickedTypeId { get; set; }

        /// <summary>
        /// Casts whatever view model the base form creates to the constraint view model. Any other
        /// type would throw InvalidCastException.
        /// </summary>
        public CarConstraintEditViewModel Open(ExecuteType executeType, CarConstraint item, params object[] properties)
        {
            return (CarConstraintEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        /// <summary>
        /// Every read returns the same TypeRemovalWindow instance.
        /// </summary>
        public new IExecutableForm<CarConstraintCarConstraintType> CarConstraintRemoval => TypeRemoval;

        /// <summary>
        /// Each read makes a new picker bound to this window. PickedTypeId is read only when the
        /// picker runs, so a change made after opening still applies.
        /// </summary>
        public new IExecutableDataForm<CarConstraintType> CarConstraintType => new TypePicker(this);

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // Yes is returned to every message, so any confirmation the dialog asks for goes
            // ahead.
            return MessageBoxResult.Yes;
        }

        /// <summary>The constraint types list opened to pick one: the user picks PickedTypeId.</summary>
        private class TypePicker : IExecutableDataForm<CarConstraintType>
        {
            private readonly ConstraintWindow _window;

            public TypePicker(ConstraintWindow window)
            {
                _window = window;
            }

            public void Execute(DataFormExecuteType executeType, AfterExecuteAction<CarConstraintType> afterExecute = null, params object[] properties)
            {
                // Loads the type by PickedTypeId in a fresh context and passes it straight to
                // afterExecute, ignoring the execute type. afterExecute must be supplied, or this
                // call throws.
                afterExecute(new CarConstraintTypeDAO(new UnitOfWork()).GetById(_window.PickedTypeId));
            }
        }
    }

    /// <summary>The removal of one constraint type: the test fills it and presses OK.</summary>
    public class TypeRemovalWindow : CarConstraintRemovalItemEditWinForm, IView, IExecutableForm<CarConstraintCarConstraintType>
    {
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// The reason typed into each removal. A reason of only spaces is refused, as the refusal
        /// test shows.
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// Instead of showing a dialog, this builds the removal item view model, types Reason and
        /// presses save-and-exit at once.
        /// </summary>
        public new void Execute(ExecuteType executeType, CarConstraintCarConstraintType item, AfterExecuteAction<CarConstraintCarConstraintType> afterExecute = null, params object[] properties)
        {
            var viewModel = (CarConstraintRemovalItemEditViewModel)CreateEditViewModel(executeType, item, properties);
            // Subscribed before saving so the caller's callback receives the saved type. The
            // null-conditional call skips a missing callback.
            viewModel.ExecutionFinished += x => afterExecute?.Invoke(x);
            viewModel.Model.RemovalReason = Reason;
            viewModel.SaveAndExitCommand.Execute(null);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // OK is returned to whatever the removal dialog shows.
            return MessageBoxResult.OK;
        }
    }

    /// <summary>The constraint removal window, its messages recorded.</summary>
    public class ConstraintRemovalWindow : CarConstraintRemovalEditWinForm, IView
    {
        public List<string> Messages { get; } = new List<string>();

        public CarConstraintRemovalEditViewModel Open(ExecuteType executeType, CarConstraintRemoval item, params object[] properties)
        {
            // Casts whatever view model the base form creates to the removal view model. Any other
            // type would throw InvalidCastException.
            return (CarConstraintRemovalEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // OK is returned to whatever the removal dialog shows.
            return MessageBoxResult.OK;
        }
    }

    /// <summary>
    /// The owner's cars on the constraints tab, its removal dialog filled and saved by the test, its constraint
    /// and check-up dialogs the test's where it sets them; every question answered Yes.
    /// </summary>
    public class ConstraintTabControl : OwnerCarsControl, ICarDataControlView
    {
        public ConstraintTabControl()
        {
            // Index 3 is the constraints tab; the checkup test switches to 0 and back to this
            // index.
            SelectedTabIndex = 3;
        }

        /// <summary>
        /// Left null, the tab's real constraint and checkup forms are used; a test sets a
        /// ScriptedForm to drive or count the dialog.
        /// </summary>
        public IExecutableForm<CarConstraint> ConstraintForm { get; set; }
        public IExecutableForm<CheckupRegisteredCarOperation> CheckupForm { get; set; }
        /// <summary>
        /// These explicit implementations answer IDataView requests, falling back to the
        /// CarDataForms forms when no scripted one is set.
        /// </summary>
        IExecutableForm<CarConstraint> IDataView<CarConstraint>.EditForm => ConstraintForm ?? CarDataForms.CarConstraintEditForm;
        IExecutableForm<CheckupRegisteredCarOperation> IDataView<CheckupRegisteredCarOperation>.EditForm => CheckupForm ?? CarDataForms.CheckupEditForm;

        /// <summary>
        /// Each read builds a scripted form. It opens a ConstraintRemovalWindow, types a fixed
        /// reason, saves, and passes the saved removal to the tab's callback.
        /// </summary>
        public new IExecutableForm<CarConstraintRemoval> CarConstraintRemovalEditForm => new ScriptedForm<CarConstraintRemoval>((type, item, after, properties) =>
        {
            var dialog = new ConstraintRemovalWindow().Open(type, item, properties);
            dialog.ExecutionFinished += x => after(x);
            dialog.Model.RemovalReason = "ОТМЕНА АРЕСТА";
            dialog.SaveAndExitCommand.Execute(null);
        });

        /// <summary>
        /// Only this overload is hidden. Messages sent through it are recorded and answered Yes, as
        /// when cancelling a removal or deleting a record.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.Yes;
        }
    }

    [Collection("Database")]
    public class CarConstraintTests
    {
        /// <summary>A registered car whose owner (with an owner number) has a second registered car; the second car's id.</summary>
        private static long OwnerWithTwoCars(RegisteredCar car, string secondWorkNumber)
        {
            using (var context = new UnitOfWork())
            {
                // Adding 900000 to the person id gives each owner a distinct number; for example,
                // person 15 gets 900015.
                context.Set<Person>().Find(car.Person.Id).Number = 900000 + car.Person.Id;
                var second = new Car { IssueYear = 2018, VIN = "VIN" + secondWorkNumber, Mark_Id = 1 };
                context.Set<Car>().Add(second);
                // The car is saved first so its generated Id exists for the operation's Car_Id.
                context.SaveChanges();
                // An operation of type 8 ties the second car to the same person, with its own
                // work, engine, plate and document numbers.
                context.Set<CarOperation>().Add(new CarOperation
                {
                    OperationType_Id = 8, OperationDate = new DateTime(2026, 2, 10), Person_Id = car.Person.Id, Car_Id = second.Id,
                    Inspectorate_Id = 1, Inspector_Id = 1, Color = "СИНИЙ", WorkNumber = secondWorkNumber, EngineNumber = "ДВ" + secondWorkNumber,
                    GrzNumber = 46, GrzSerie = "ТА", GrzCode = 7, SubtypeTypeGRZ = "3", PsmSerie = "ТС", PsmNumber = 124, SvrSerie = "СА", SvrNumber = 988
                });
                // A second SaveChanges stores the operation now that the car's Id exists.
                context.SaveChanges();
                return second.Id;
            }
        }

        /// <summary>A constraint laid on the car with two types (as in the several-types mode).</summary>
        private static long ConstraintWithTwoTypes(RegisteredCar car)
        {
            using (var context = new UnitOfWork())
            {
                var constraint = new CarConstraint
                {
                    Car_Id = car.View.Car_Id, ConstraintDate = new DateTime(2026, 3, 1), ConstraintReason = "ПОСТАНОВЛЕНИЕ СУДА",
                    OrganisationName = "СУД", Inspectorate_Id = 1, Inspector_Id = 1
                };
                // Type rows 1 and 4 go through the navigation collection, so SaveChanges stores
                // them under the constraint's new id.
                constraint.CarConstraintCarConstraintType.Add(new CarConstraintCarConstraintType { CarConstraintType_Id = 1 });
                constraint.CarConstraintCarConstraintType.Add(new CarConstraintCarConstraintType { CarConstraintType_Id = 4 });
                context.Set<CarConstraint>().Add(constraint);
                context.SaveChanges();
                return constraint.Id;
            }
        }

        /// <summary>
        /// A fresh DAO and context on every call, so the owner is read as currently stored.
        /// </summary>
        private static PersonView Owner(RegisteredCar car) => new PersonViewDAO(new UnitOfWork()).GetById(car.Person.Id);

        /// <summary>
        /// Only MyCommand entries on the type bar are searched, and Single fails unless exactly one
        /// has the caption.
        /// </summary>
        private static System.Windows.Input.ICommand TypeCommand(CarConstraintEditViewModel viewModel, string caption) =>
            viewModel.BarForCarConstraintRemovalItem.SelectMany(x => x.Commands).OfType<MyCommand>().Single(x => x.Caption == caption);

        [Fact]
        public void ConstraintOnTwoPickedCars_IsThenRemovedForOneOfThem()
        {
            var car = new RegisteredCar("Ограничев", "ОГ1001");
            var secondId = OwnerWithTwoCars(car, "ОГ1002");
            var window = new ConstraintWindow();
            List<long> picked = null;
            // The timer ticks every 50 ms until a CarSelectionWinForm is open. It then stops,
            // records the offered car ids, ticks every row and accepts, as a user would.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<CarSelectionWinForm>().FirstOrDefault();
                // Nothing to do until the selection form has opened; the timer keeps ticking.
                if (form == null) return;
                timer.Stop();
                // The offered ids are kept so the test can check that both of the owner's cars
                // were listed.
                picked = form.ViewModel.DataCollection.Cast<CarView>().Select(x => x.Car_Id.Value).ToList();
                foreach (CarView row in form.ViewModel.DataCollection)
                    row.IsChecked = true;
                form.AcceptButton.PerformClick();
            };
            Printing.Run(() =>
            {
                var viewModel = window.Open(ExecuteType.Add, null, car.View.Car_Id.Value, Owner(car));
                // Type 1 is taken from the dialog's own list, so the model holds the instance the
                // list offers.
                viewModel.Model.CarConstraintType = viewModel.CarConstraintTypeCollection.Single(x => x.Id == 1);
                viewModel.Model.ConstraintReason = "ПОСТАНОВЛЕНИЕ СУДЕБНОГО ПРИСТАВА";
                viewModel.Model.OrganisationName = "ФССП";
                viewModel.Model.DocumentNumber = "12/34";
                // Started just before SelectCars so it is already running when the selection form
                // appears.
                timer.Start();
                viewModel.SelectCars();
                // Picking all of the owner's cars sets ForAll, and the save then stores one
                // constraint per picked car, as the asserts below check.
                Assert.True(viewModel.ForAll);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.Equal(new[] { car.View.Car_Id.Value, secondId }, picked.OrderBy(x => x));
            Assert.Empty(window.Messages);
            var constraints = new UnitOfWork().Set<CarConstraint>().Where(x => x.Car_Id == car.View.Car_Id || x.Car_Id == secondId).ToList();
            Assert.Equal(new[] { car.View.Car_Id.Value, secondId }, constraints.Select(x => x.Car_Id.Value).OrderBy(x => x));
            // Each stored constraint has type 1, the typed reason and organisation, and today's
            // date.
            Assert.All(constraints, x => Assert.Equal(new object[] { 1L, "ПОСТАНОВЛЕНИЕ СУДЕБНОГО ПРИСТАВА", "ФССП", DateTime.Today },
                                                      new object[] { x.CarConstraintType_Id, x.ConstraintReason, x.OrganisationName, x.ConstraintDate }));

            var removal = new ConstraintRemovalWindow();
            CarConstraintRemoval saved = null;
            Printing.Run(() =>
            {
                // The second car's constraint and the owner go in as properties; the item itself
                // is null.
                var viewModel = removal.Open(ExecuteType.Insert, null, constraints.Single(x => x.Car_Id == secondId), Owner(car));
                viewModel.ExecutionFinished += x => saved = x;
                viewModel.Model.RemovalReason = "ОТМЕНА ПОСТАНОВЛЕНИЯ";
                viewModel.SaveAndExitCommand.Execute(null);
            });
            // The joined messages explain a refused save in the failure output.
            Assert.True(saved != null, string.Join("; ", removal.Messages));
            var stored = new UnitOfWork().Set<CarConstraint>().Include("CarConstraintRemoval")
                .Where(x => x.Car_Id == car.View.Car_Id || x.Car_Id == secondId).ToList();
            // The first car's constraint must have no removal; the second car's has exactly one,
            // with the typed reason, today's date and inspector 1.
            Assert.Empty(stored.Single(x => x.Car_Id == car.View.Car_Id).CarConstraintRemoval);
            var removed = Assert.Single(stored.Single(x => x.Car_Id == secondId).CarConstraintRemoval);
            Assert.Equal(new object[] { "ОТМЕНА ПОСТАНОВЛЕНИЯ", DateTime.Today, 1L }, new object[] { removed.RemovalReason, removed.RemovalDate, removed.Inspector_Id });
        }

        [Fact]
        public void RemovingOneConstraintType_LeavesTheOtherTypesInForce()
        {
            var car = new RegisteredCar("Частичнов", "ЧС2001");
            var constraintId = ConstraintWithTwoTypes(car);
            var window = new ConstraintWindow();
            window.TypeRemoval.Reason = "ОТМЕНА АРЕСТА";
            Printing.Run(() =>
            {
                var viewModel = window.Open(ExecuteType.Edit, new CarConstraint { Id = constraintId }, car.View.Car_Id.Value, Owner(car));
                // A constraint with two types opens in several-types mode.
                Assert.True(viewModel.IsManyConstraintsOnCar);
                // The current row of the type list decides which type the partial-removal command
                // acts on.
                viewModel.CarConstraintCarConstraintTypeList.MoveCurrentTo(
                    viewModel.CarConstraintCarConstraintTypeList.Cast<CarConstraintCarConstraintType>().Single(x => x.CarConstraintType_Id == 1));
                // This command runs TypeRemovalWindow, which types its Reason and saves.
                TypeCommand(viewModel, "Снять частичное ограничение").Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.Empty(window.Messages);
            Assert.Empty(window.TypeRemoval.Messages);
            var types = new UnitOfWork().Set<CarConstraintCarConstraintType>().Where(x => x.CarConstraint_Id == constraintId).ToList();
            var arrest = types.Single(x => x.CarConstraintType_Id == 1);
            // Only the date part of RemovalDate is compared, and Value throws if none was stored.
            Assert.Equal(new object[] { true, "ОТМЕНА АРЕСТА", DateTime.Today, 1L },
                         new object[] { arrest.IsRemoved, arrest.RemovalReason, arrest.RemovalDate.Value.Date, arrest.Inspector_Id });
            Assert.False(types.Single(x => x.CarConstraintType_Id == 4).IsRemoved);
            // A car can have several view rows; the one with the highest Id is taken.
            var view = new UnitOfWork().Set<CarView>().AsNoTracking().Where(x => x.Car_Id == car.View.Car_Id).OrderByDescending(x => x.Id).First();
            // With type 1 removed, the car is still under constraint and shows the remaining
            // type's name.
            Assert.Equal(new object[] { true, "Запрет регистрационных действий" }, new object[] { view.IsInConstraint, view.ConstraintTypeName });
        }

        [Fact]
        public void ConstraintOfSeveralTypes_ShownAsTheTabShowsIt_ListsItsTypesReadOnly()
        {
            var car = new RegisteredCar("Смотров", "СМ2101");
            var constraintId = ConstraintWithTwoTypes(car);
            CarConstraintEditViewModel viewModel = null;
            // No car id or owner is passed; the read-only dialog works from the constraint id
            // alone.
            Printing.Run(() => viewModel = new ConstraintWindow().Open(ExecuteType.ReadOnly, new CarConstraint { Id = constraintId }));
            Assert.True(viewModel.IsReadOnly);
            Assert.True(viewModel.IsManyConstraintsOnCar);
            Assert.Equal(new long?[] { 1, 4 }, viewModel.CarConstraintCarConstraintTypeList.Cast<CarConstraintCarConstraintType>().Select(x => x.CarConstraintType_Id).OrderBy(x => x));
            // In read-only mode the type bar offers no commands at all.
            Assert.Empty(viewModel.BarForCarConstraintRemovalItem.SelectMany(x => x.Commands));
        }

        [Fact]
        public void NewConstraintOfOneKind_OpensWithEveryRowInView()
        {
            var car = new RegisteredCar("Обзоров", "ОБ4101");
            Printing.Run(() =>
            {
                using (var window = new ConstraintWindow())
                {
                    window.Open(ExecuteType.Add, null, car.View.Car_Id.Value, Owner(car));
                    // The window is shown and the message queue pumped so the layout is performed
                    // before the scroll bars are checked.
                    window.Show();
                    Application.DoEvents();
                    var layout = (Control)window.Controls["layoutControl1"];
                    // Neither scroll bar of the layout control may be visible. If the control is
                    // not found, the cast of null leads to a NullReferenceException here.
                    Assert.False(((ScrollableControl)layout).VerticalScroll.Visible || ((ScrollableControl)layout).HorizontalScroll.Visible);
                }
            });
        }

        [Fact]
        public void KindDeletedFromANewConstraint_IsNotStored()
        {
            var car = new RegisteredCar("Видов", "ВД4001");
            var window = new ConstraintWindow();
            Printing.Run(() =>
            {
                var viewModel = window.Open(ExecuteType.Add, null, car.View.Car_Id.Value, Owner(car));
                // Several-types mode is switched on, so picked types go into the list rather than
                // a single type field.
                viewModel.IsManyConstraintsOnCar = true;
                viewModel.Model.ConstraintReason = "ПОСТАНОВЛЕНИЕ СУДА";
                foreach (var type in new[] { 1L, 4L })
                {
                    // Set before each Add because the picker reads it when the command runs.
                    window.PickedTypeId = type;
                    TypeCommand(viewModel, "Добавить").Execute(null);
                }
                // The first row, type 1 (added first), is deleted before saving, so only type 4
                // may be stored.
                viewModel.CarConstraintCarConstraintTypeList.MoveCurrentToFirst();
                TypeCommand(viewModel, "Удалить").Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.Empty(window.Messages);
            var stored = new UnitOfWork().Set<CarConstraint>().Include("CarConstraintCarConstraintType").Single(x => x.Car_Id == car.View.Car_Id);
            Assert.Equal(new long?[] { 4 }, stored.CarConstraintCarConstraintType.Select(x => x.CarConstraintType_Id));
        }

        /// <summary>The constraints tab of the owner's cars on the car, its only constraint selected.</summary>
        private static CarDataControlViewModel.CarConstraintDataViewModel ConstraintTab(ConstraintTabControl control, RegisteredCar car)
        {
            // Built on the test control with the owner, a no-op callback and an empty summary; its
            // DataCollection lists the owner's cars.
            var cars = new CarDataControlViewModel(control, Owner(car), x => { }, () => new PersonSummuryView());
            // After the car is selected, the constraints tab must hold exactly one constraint,
            // which is selected.
            cars.SelectedItem = cars.DataCollection.Cast<CarView>().Single(x => x.Car_Id == car.View.Car_Id);
            var tab = cars.CarConstraintDataModel;
            tab.SelectedItem = tab.DataCollection.Cast<CarConstraint>().Single();
            return tab;
        }

        /// <summary>
        /// Finds the tab's removal command by its caption; Single fails unless exactly one
        /// MyCommand matches.
        /// </summary>
        private static MyCommand RemovalCommand(CarDataControlViewModel.CarConstraintDataViewModel tab) =>
            tab.Bars.SelectMany(x => x.Commands).OfType<MyCommand>().Single(x => x.Caption == "Снятие ограничения");

        [Fact]
        public void RemovalCancelledRightAfterIt_PutsTheKindsBackInForce()
        {
            var car = new RegisteredCar("Отменов", "ОМ5001");
            OwnerWithTwoCars(car, "ОМ5002");
            var constraintId = ConstraintWithTwoTypes(car);
            var control = new ConstraintTabControl();
            Printing.Run(() =>
            {
                // The first press removes the constraint through the tab's scripted removal form.
                // The second press, on the removed constraint, asks whether to cancel the removal
                // and is answered Yes.
                var removal = RemovalCommand(ConstraintTab(control, car));
                removal.Execute(null);
                removal.Execute(null);
            });
            Assert.Equal(new[] { "Отменить снятие ограничения?" }, control.Messages);
            // Cancelling deletes the removal row and clears every type's removed flag and reason.
            Assert.False(new UnitOfWork().Set<CarConstraintRemoval>().Any(x => x.CarConstraint_Id == constraintId));
            Assert.All(new UnitOfWork().Set<CarConstraintCarConstraintType>().Where(x => x.CarConstraint_Id == constraintId).ToList(),
                       x => Assert.Equal(new object[] { false, null }, new object[] { x.IsRemoved, x.RemovalReason }));
        }

        [Fact]
        public void ConstraintWhoseRemovalWasCancelledAndMadeAgain_IsDeletedWithItsKindsAndRemovals()
        {
            var car = new RegisteredCar("Удалов", "УД6001");
            OwnerWithTwoCars(car, "УД6002");
            var constraintId = ConstraintWithTwoTypes(car);
            var control = new ConstraintTabControl();
            // Removals are counted beforehand so the end count shows that the removal made and the
            // one deleted balance out.
            var before = new UnitOfWork().Set<CarConstraintRemoval>().Count();
            CarDataControlViewModel.CarConstraintDataViewModel tab = null;
            Printing.Run(() =>
            {
                tab = ConstraintTab(control, car);
                var removal = RemovalCommand(tab);
                // The sequence is remove, cancel, remove again, then delete. Only the cancel and
                // the delete ask questions.
                removal.Execute(null);
                removal.Execute(null);
                removal.Execute(null);
                tab.DeleteCommand.Execute(null);
            });
            Assert.Equal(new[] { "Отменить снятие ограничения?", "Удалить запись?" }, control.Messages);
            // The deleted constraint also leaves the tab's list.
            Assert.Equal(0, tab.DataCollection.Count);
            var stored = new UnitOfWork();
            Assert.False(stored.Set<CarConstraint>().Any(x => x.Id == constraintId));
            // Besides the constraint's own type rows, none may be left with a null constraint id.
            Assert.False(stored.Set<CarConstraintCarConstraintType>().Any(x => x.CarConstraint_Id == constraintId || x.CarConstraint_Id == null));
            Assert.Equal(before, stored.Set<CarConstraintRemoval>().Count());
        }

        [Fact]
        public void ConstraintOfOneType_CountsOnTheCarAndStopsItsDeregistration_UntilRemoved()
        {
            var car = new RegisteredCar("Однотипов", "ОТ7001");
            OwnerWithTwoCars(car, "ОТ7002");
            using (var context = new UnitOfWork())
            {
                var registration = context.Set<CarOperation>().Find(car.Operation.Id);
                registration.EnginePowerKW = 55;
                registration.EnginePowerLS = 75;
                // As the constraint dialog stores it while the region keeps one type a constraint (option 227 = 0); the code is the external register's.
                context.Set<CarConstraint>().Add(new CarConstraint { Car_Id = car.View.Car_Id, CarConstraintType_Id = 1, ConstraintDate = new DateTime(2026, 3, 1),
                    ConstraintReason = "ПОСТАНОВЛЕНИЕ СУДА", IdCarConstraint2 = 20064, Inspectorate_Id = 1, Inspector_Id = 1 });
                context.SaveChanges();
            }
            var control = new ConstraintTabControl();
            var opened = false;
            // The deregistration form is replaced so that opening it only sets opened.
            control.DeregistrationForm = new ScriptedForm<CarDeregistrationOperation>((a, b, c, d) => opened = true);
            CarView shown = null;
            Printing.Run(() =>
            {
                var cars = new CarDataControlViewModel(control, Owner(car), x => { }, () => new PersonSummuryView());
                // Each attempt reselects the car and runs the deregistration command found by
                // caption through OperationListTests.Command.
                Action deregister = () =>
                {
                    cars.SelectedItem = cars.DataCollection.Cast<CarView>().Single(x => x.Car_Id == car.View.Car_Id);
                    OperationListTests.Command(cars, "Снятие с учёта самоходной машины").Execute(null);
                };
                deregister();
                // The selected row is kept to check the constraint fields the list shows for it.
                shown = (CarView)cars.SelectedItem;
                // While the constraint is in force, the deregistration form must not open.
                Assert.False(opened);

                // The constraint removal removes it: the car is free again.
                var tab = cars.CarConstraintDataModel;
                tab.SelectedItem = tab.DataCollection.Cast<CarConstraint>().Single();
                // After the tab's scripted removal has saved, the next attempt must open the
                // deregistration form.
                RemovalCommand(tab).Execute(null);
                deregister();
            });
            Assert.Equal(new object[] { true, "Арест", "ПОСТАНОВЛЕНИЕ СУДА" }, new object[] { shown.IsInConstraint, shown.ConstraintTypeName, shown.ConstraintReason });
            // The first message is the refusal from the attempt made while constrained.
            Assert.Equal("Снятие с учёта запрещено. \nНа машину наложено ограничение (Запрет на Снятие с учёта).", control.Messages.First());
            Assert.True(opened, string.Join("; ", control.Messages));
        }

        [Fact]
        public void ConstraintAddedOnTheTab_StopsTheCheckupAtOnce_UntilRemoved()
        {
            var car = new RegisteredCar("Запретов", "ЗП8001");
            OwnerWithTwoCars(car, "ЗП8002");
            var window = new ConstraintWindow();
            var opened = 0;
            // The scripted checkup form only counts how often it is opened.
            var control = new ConstraintTabControl { CheckupForm = new ScriptedForm<CheckupRegisteredCarOperation>((a, b, c, d) => opened++) };
            // The scripted constraint form drives a real ConstraintWindow: it picks the checkup
            // constraint type, types a reason, saves, and passes the result to the tab.
            control.ConstraintForm = new ScriptedForm<CarConstraint>((type, item, after, properties) =>
            {
                var dialog = window.Open(type, item, properties);
                dialog.ExecutionFinished += x => after(x);
                dialog.Model.CarConstraintType = dialog.CarConstraintTypeCollection.Single(x => x.Id == CarConstrainTypeConsts.Checkup);
                dialog.Model.ConstraintReason = "ПОСТАНОВЛЕНИЕ СУДА";
                dialog.SaveAndExitCommand.Execute(null);
            });
            Printing.Run(() =>
            {
                var cars = new CarDataControlViewModel(control, Owner(car), x => { }, () => new PersonSummuryView());
                cars.SelectedItem = cars.DataCollection.Cast<CarView>().Single(x => x.Car_Id == car.View.Car_Id);
                var tab = cars.CarConstraintDataModel;
                // The checkup command belongs to tab 0. The test switches there, notifying the
                // view model, runs the command, and returns to the constraints tab.
                Action checkup = () =>
                {
                    control.SelectedTabIndex = 0;
                    cars.SelectedTabIndexChanged();
                    OperationListTests.Command(cars.CheckupRegisteredCarOperationDataModel, "Проведение ТО").Execute(null);
                    control.SelectedTabIndex = 3;
                    cars.SelectedTabIndexChanged();
                };
                // The constraint added through the tab applies at once: the checkup that follows
                // is refused and opens nothing.
                OperationListTests.Command(tab, "Добавить").Execute(null);
                checkup();
                Assert.Equal(0, opened);
                tab.SelectedItem = tab.DataCollection.Cast<CarConstraint>().Single();
                RemovalCommand(tab).Execute(null);
                checkup();
            });
            Assert.Empty(window.Messages);
            Assert.Equal("Запрещено проведение ТО.\nНа машину наложено ограничение", control.Messages.First());
            // Only the checkup made after the removal opened the form.
            Assert.Equal(1, opened);
        }

        [Fact]
        public void TheConstraintDialogs_RefuseBeforeSaving()
        {
            var car = new RegisteredCar("Отказов", "ОТ3001");
            var constraintId = ConstraintWithTwoTypes(car);
            var adding = new ConstraintWindow();
            // Type 4, which the constraint already has, will be picked, and the type removal will
            // be given a reason of spaces only.
            var editing = new ConstraintWindow { PickedTypeId = 4 };
            editing.TypeRemoval.Reason = "   ";
            Printing.Run(() =>
            {
                // a constraint without its type
                var viewModel = adding.Open(ExecuteType.Add, null, car.View.Car_Id.Value, Owner(car));
                viewModel.Model.ConstraintReason = "БЕЗ ВИДА";
                // Saving with no type is refused with a message and stores nothing.
                viewModel.SaveAndExitCommand.Execute(null);

                // a type the constraint has already, and a type removed without a reason
                var edit = editing.Open(ExecuteType.Edit, new CarConstraint { Id = constraintId }, car.View.Car_Id.Value, Owner(car));
                TypeCommand(edit, "Добавить").Execute(null);
                edit.CarConstraintCarConstraintTypeList.MoveCurrentToFirst();
                TypeCommand(edit, "Снять частичное ограничение").Execute(null);
                // Both the duplicate type and the blank-reason removal were refused, leaving two
                // types with neither removed.
                Assert.Equal(2, edit.Model.CarConstraintCarConstraintType.Count);
                Assert.False(edit.Model.CarConstraintCarConstraintType.Any(x => x.IsRemoved));
            });
            Assert.Equal(new[] { "Отсутствует вид ограничения" }, adding.Messages);
            Assert.Equal(new[] { "Данный тип ограничения уже выбран" }, editing.Messages);
            // The expected text ends with a space, matching the dialog's message exactly.
            Assert.Equal(new[] { "Укажите причину снятия ограничения " }, editing.TypeRemoval.Messages);
            // Nothing with the reason typed into the refused dialog may have been stored for the
            // car.
            Assert.False(new UnitOfWork().Set<CarConstraint>().Any(x => x.Car_Id == car.View.Car_Id && x.ConstraintReason == "БЕЗ ВИДА"));
        }
    }
}
