/*
 * Checks the operation lists on a person's card: temporary registrations, transit plates and other
 * inspectorates' checkups. Each list subclass swaps its edit window for RecordingForm, which only
 * records the mode, item, after-action and properties the list view model passed, so a test can
 * assert on them and later call the recorded after-action to imitate the dialog finishing. Persons
 * and registrations are written straight to the database, then the list view model is built inside
 * Printing.Run and driven through its commands, found by caption via Command. Some tests also open
 * TempRegistrationWindow on the recorded arguments to check the real dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinControls;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>An edit window that records how the list opened it.</summary>
    public class RecordingForm<T> : IExecutableForm<T>
    {
        /// <summary>
        /// Calls in the order they were made; Item1 is the mode, Item2 the item, Item3 the
        /// after-action and Item4 the properties array.
        /// </summary>
        public List<Tuple<ExecuteType, T, AfterExecuteAction<T>, object[]>> Calls { get; } = new List<Tuple<ExecuteType, T, AfterExecuteAction<T>, object[]>>();

        public void Execute(ExecuteType executeType, T item, AfterExecuteAction<T> afterExecute = null, params object[] properties)
        {
            // Nothing is opened and the after-action is not run; a test must call Item3 itself to
            // simulate the dialog closing.
            Calls.Add(Tuple.Create(executeType, item, afterExecute, properties));
        }
    }

    /// <summary>A person's temporary registrations whose edit window records what it was opened on.</summary>
    public class TempRegistrationList : TempRegistrationDataWinControl, ITempRegistrationOperationDataView, IView
    {
        public RecordingForm<TempRegistrationOperation> Form { get; } = new RecordingForm<TempRegistrationOperation>();
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// Explicit re-implementation, so the view model gets the recording form through IDataView.
        /// </summary>
        IExecutableForm<TempRegistrationOperation> IDataView<TempRegistrationOperation>.EditForm => Form;

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // Yes is returned to every question, so confirmations are accepted without a dialog.
            return MessageBoxResult.Yes;
        }
    }

    /// <summary>A person's transit plates whose edit window records what it was opened on.</summary>
    public class TransitList : TransitIssuanceDataWinControl, IOperationDataView<TransitIssuance>
    {
        public RecordingForm<TransitIssuance> Form { get; } = new RecordingForm<TransitIssuance>();
        public IExecutableForm<TransitIssuance> Window { get; set; }

        /// <summary>
        /// Window, when a test sets one, takes over; otherwise calls are only recorded.
        /// </summary>
        IExecutableForm<TransitIssuance> IDataView<TransitIssuance>.EditForm => Window ?? Form;
    }

    /// <summary>Other inspectorates' checkups of a person's cars, its edit window recording.</summary>
    public class OtherCheckupList : CheckupOtherInspectorateDataWinControl, IOperationDataView<TempRegistrationOperation>
    {
        public RecordingForm<TempRegistrationOperation> Form { get; } = new RecordingForm<TempRegistrationOperation>();
        public IExecutableForm<TempRegistrationOperation> Window { get; set; }

        /// <summary>
        /// Same fallback as the transit list: Window when set, else the recording form.
        /// </summary>
        IExecutableForm<TempRegistrationOperation> IDataView<TempRegistrationOperation>.EditForm => Window ?? Form;
    }

    [Collection("Database")]
    public class OperationListTests
    {
        /// <summary>A physical person with an owner's number of its own.</summary>
        private static PersonView Person(string surname)
        {
            long id;
            using (var context = new UnitOfWork())
            {
                var person = new PhysicalPerson { Surname = surname, Firstname = "Олег", Middlename = "Ильич", Inspectorate_Id = 1 };
                context.Set<PhysicalPerson>().Add(person);
                // Saved once to get the generated id, then again because the register number is
                // built from it; person 15 gets 700015.
                context.SaveChanges();
                person.Number = 700000 + person.Id;
                context.SaveChanges();
                id = person.Id;
            }
            // The view is read in a new unit of work, so it shows the stored row.
            return new PersonViewDAO(new UnitOfWork()).GetById(id);
        }

        /// <summary>A temporary registration of the person's car (a checkup of another inspectorate's car when isCheckup).</summary>
        private static long TempRegistration(PersonView person, string grz, bool isCheckup = false, DateTime? deregistration = null)
        {
            using (var context = new UnitOfWork())
            {
                var operation = new TempRegistrationOperation
                {
                    OperationType_Id = PlatformOperationTypeConsts.TempRegistrationOperation, OperationDate = DateTime.Today.AddDays(-10),
                    Person_Id = person.Id, Inspectorate_Id = 1, Inspector_Id = 1, Name = "Трактор", MarkName = "МТЗ-82",
                    GRZNumber = grz, WorkNumber = "ЗН" + grz, EndDate = DateTime.Today.AddMonths(6), DeregistrationDate = deregistration,
                    IsCheckup = isCheckup ? true : (bool?)null
                };
                context.Set<TempRegistrationOperation>().Add(operation);
                context.SaveChanges();
                return operation.Id;
            }
        }

        private static IEnumerable<MyCommand> Commands(IEditableDataViewModel viewModel)
        {
            // All commands of all bars, with nested groups flattened.
            return viewModel.Bars.SelectMany(x => x.Commands).SelectMany(Flatten);
        }

        private static IEnumerable<MyCommand> Flatten(ICommand command)
        {
            var group = command as MyGroupCommand;
            // Depth-first: a group is listed before its children, and every non-group command must
            // be a MyCommand or the cast throws.
            return group == null ? new[] { (MyCommand)command } : new[] { (MyCommand)command }.Concat(group.Commands.SelectMany(Flatten));
        }

        internal static MyCommand Command(IEditableDataViewModel viewModel, string caption)
        {
            // Single throws if no command, or more than one, has that caption, so a test fails
            // loudly when a caption changes.
            return Commands(viewModel).Single(x => x.Caption == caption);
        }

        [Fact]
        public void TempRegistrationsListedAndRegisterAndTakeOffOpenTheDialog()
        {
            var person = Person("Времянкин");
            var active = TempRegistration(person, "1001");
            TempRegistration(person, "1002", deregistration: DateTime.Today.AddDays(-1));
            TempRegistration(person, "1003", isCheckup: true);
            var summary = new PersonSummuryView();
            Printing.Run(() =>
            {
                var list = new TempRegistrationList();
                // The summary setter lets the test read the registration count the view model
                // reports.
                var viewModel = new CarTempRegistrationOperationDataViewModel(list, person, x => summary = x, () => summary);
                list.ViewModel = viewModel;

                // In force: only the registration not taken off (another inspectorate's checkup belongs to its own list).
                Assert.Equal(new[] { "1001" }, viewModel.DataCollection.Cast<TempRegistrationView>().Select(x => x.GRZNumber));
                // The summary counts the one active registration only.
                Assert.Equal(1, summary.TempRegistration);

                Command(viewModel, "Постановка на временный учёт").Execute(null);
                var register = list.Form.Calls.Single();
                Assert.Equal(ExecuteType.Create, register.Item1);
                Assert.Null(register.Item2);
                Assert.Same(person, register.Item4[0]);
                // Registration is opened in create mode with no item and the properties person and
                // false.
                Assert.Equal(false, register.Item4[1]);

                // Take-off: the dialog opened on the selected registration in its take-off mode.
                viewModel.SelectedItem = viewModel.DataCollection.Cast<TempRegistrationView>().Single();
                Command(viewModel, "Снятие с учёта").Execute(null);
                var takeOff = list.Form.Calls.Last();
                Assert.Equal(ExecuteType.Update, takeOff.Item1);
                Assert.Equal(active, takeOff.Item2.Id);
                // Take-off opens the same window in update mode on the selected row, with true in
                // place of false.
                Assert.Equal(new object[] { person, true }, takeOff.Item4);

                // The dialog takes the car off: the list in force is empty, the archive holds both.
                using (var context = new UnitOfWork())
                {
                    // Set a minute back so the registration counts as taken off at once when the
                    // list reloads.
                    context.Set<TempRegistrationOperation>().Find(active).DeregistrationDate = DateTime.Now.AddMinutes(-1);
                    context.SaveChanges();
                }
                // Running the recorded after-action imitates the dialog's save, which makes the
                // list reload.
                takeOff.Item3(takeOff.Item2);
                Assert.Empty(viewModel.DataCollection);
                Assert.Equal(0, summary.TempRegistration);
                viewModel.IsArchive = true;
                // The archive lists both ended registrations in order but still leaves out the
                // checkup.
                Assert.Equal(new[] { "1001", "1002" }, viewModel.DataCollection.Cast<TempRegistrationView>().Select(x => x.GRZNumber));
            });
        }

        [Fact]
        public void ArchiveShowsReRegistrationInPlaceOfRegisterAndTakeOff()
        {
            var person = Person("Архивов");
            Printing.Run(() =>
            {
                var list = new TempRegistrationList();
                var viewModel = new CarTempRegistrationOperationDataViewModel(list, person, x => { }, () => new PersonSummuryView());
                list.ViewModel = viewModel;
                Assert.True(Command(viewModel, "Постановка на временный учёт").IsVisible);
                // Outside the archive only the register command is visible.
                Assert.False(Command(viewModel, "Перерегистрация временного учета").IsVisible);

                viewModel.IsArchive = true;
                Assert.False(Command(viewModel, "Постановка на временный учёт").IsVisible);
                Assert.False(Command(viewModel, "Снятие с учёта").IsVisible);
                // In the archive register and take-off are hidden and re-registration shown.
                Assert.True(Command(viewModel, "Перерегистрация временного учета").IsVisible);
            });
        }

        [Fact]
        public void ShowOpensTheDialogOnTheRegistrationWithTheListsProperties()
        {
            var person = Person("Смотров");
            TempRegistration(person, "1004");
            Printing.Run(() =>
            {
                var list = new TempRegistrationList();
                var viewModel = new CarTempRegistrationOperationDataViewModel(list, person, x => { }, () => new PersonSummuryView());
                list.ViewModel = viewModel;
                viewModel.SelectedItem = viewModel.DataCollection.Cast<TempRegistrationView>().Single();
                Command(viewModel, "Просмотр").Execute(null);
                var show = list.Form.Calls.Single();
                // The real dialog is opened on exactly what the list recorded, showing that those
                // properties make it read-only.
                var dialog = new TempRegistrationWindow().Open(show.Item1, show.Item2, show.Item4);
                Assert.Equal(new object[] { true, "1004" }, new object[] { dialog.IsReadOnly, dialog.Model.GRZNumber });
            });
        }

        [Fact]
        public void EditedRegistration_IsShownWithItsNewValuesAtOnce()
        {
            var person = Person("Правкин");
            TempRegistration(person, "1005");
            var list = new TempRegistrationList();
            CarTempRegistrationOperationDataViewModel viewModel = null;
            Printing.Run(() =>
            {
                viewModel = new CarTempRegistrationOperationDataViewModel(list, person, x => { }, () => new PersonSummuryView());
                list.ViewModel = viewModel;
                viewModel.SelectedItem = viewModel.DataCollection.Cast<TempRegistrationView>().Single();
                Command(viewModel, "Изменить").Execute(null);
                var edit = list.Form.Calls.Single();
                var dialog = new TempRegistrationWindow().Open(edit.Item1, edit.Item2, edit.Item4);
                // The list's own after-action is wired to the dialog's finish, so the list updates
                // as in the application.
                dialog.ExecutionFinished += x => edit.Item3(x);
                dialog.Model.GRZNumber = "1006";
                dialog.SaveAndExitCommand.Execute(null);
                // Two saves, matching how the other dialogs are confirmed here.
                dialog.SaveAndExitCommand.Execute(null);
            });
            // The list must show the new number without being rebuilt.
            Assert.Equal(new[] { "1006" }, viewModel.DataCollection.Cast<TempRegistrationView>().Select(x => x.GRZNumber));
        }

        [Fact]
        public void TempReRegistration_OfAnArchivedRegistration_IsANewRegistrationInForceFromToday()
        {
            var person = Person("Переоформлев");
            var archived = TempRegistration(person, "1008", deregistration: DateTime.Today.AddDays(-1));
            var list = new TempRegistrationList();
            var window = new TempRegistrationWindow();
            CarTempRegistrationOperationDataViewModel viewModel = null;
            Printing.Run(() =>
            {
                viewModel = new CarTempRegistrationOperationDataViewModel(list, person, x => { }, () => new PersonSummuryView());
                list.ViewModel = viewModel;
                // The archive must be on for the ended registration to be selectable.
                viewModel.IsArchive = true;
                viewModel.SelectedItem = viewModel.DataCollection.Cast<TempRegistrationView>().Single();
                Command(viewModel, "Перерегистрация временного учета").Execute(null);
                var call = list.Form.Calls.Single();
                var dialog = window.Open(call.Item1, call.Item2, call.Item4);
                dialog.ExecutionFinished += x => call.Item3(x);
                dialog.Model.IssueYear = 2018;
                dialog.SaveAndExitCommand.Execute(null);
                dialog.SaveAndExitCommand.Execute(null);
                // Switched back so DataCollection holds the registrations in force when the row is
                // read.
                viewModel.IsArchive = false;
            });
            var row = viewModel.DataCollection.Cast<TempRegistrationView>().SingleOrDefault();
            Assert.True(row != null, string.Join("; ", window.Messages));
            // The new row keeps the number, starts today, runs one year and has no take-off date.
            Assert.Equal(new object[] { "1008", DateTime.Today, DateTime.Today.AddYears(1), null },
                new object[] { row.GRZNumber, row.OperationDate.Value.Date, row.EndDate, row.DeregistrationDate });
            // A different id shows a new record was made and the archived one kept.
            Assert.NotEqual(archived, row.Id);
        }

        [Fact]
        public void CheckupBar_IsShownInTheDockThatTheListsOtherBarManagerHolds()
        {
            var person = Person("Полосов");
            Printing.Run(() =>
            {
                var list = new TempRegistrationList();
                list.ViewModel = new CarTempRegistrationOperationDataViewModel(list, person, x => { }, () => new PersonSummuryView());
                // Find searches all nested controls; a height above zero means the bar has a dock
                // that shows it.
                Assert.True(list.Controls.Find("standaloneBarDockControl3", true).Single().Height > 0);
            });
        }

        [Fact]
        public void TransitPlatesOfThePersonListed()
        {
            var person = Person("Транзитов");
            var other = Person("Посторонний");
            using (var context = new UnitOfWork())
            {
                // Two plates for the person and one for a stranger, so the count shows the list
                // filters by owner.
                foreach (var owner in new[] { person, person, other })
                    context.Set<TransitIssuance>().Add(new TransitIssuance
                    {
                        OperationType_Id = PlatformOperationTypeConsts.IssueTransit, OperationDate = DateTime.Today, Person_Id = owner.Id, Inspectorate_Id = 1, Inspector_Id = 1,
                        Name = "Погрузчик", WorkNumber = "ТР" + owner.Id, EndDate = DateTime.Today.AddDays(20)
                    });
                context.SaveChanges();
            }
            Printing.Run(() =>
            {
                var list = new TransitList();
                var viewModel = new TransitIssuanceDataViewModel(list, person);
                list.ViewModel = viewModel;
                Assert.Equal(2, viewModel.DataCollection.Count);
                // WorkNumber carries the owner's id, so every listed plate must belong to the
                // person.
                Assert.All(viewModel.DataCollection.Cast<TransitIssuanceView>(), x => Assert.Equal("ТР" + person.Id, x.WorkNumber));

                Command(viewModel, "Добавить").Execute(null);
                // Adding is also opened in update mode, with only the person's id as property.
                Assert.Equal(ExecuteType.Update, list.Form.Calls.Single().Item1);
                Assert.Equal(new object[] { person.Id }, list.Form.Calls.Single().Item4);

                // Editing hands the window the owner's id too, as its update mode requires.
                viewModel.SelectedItem = viewModel.DataCollection.Cast<TransitIssuanceView>().First();
                Command(viewModel, "Изменить").Execute(null);
                Assert.Equal(ExecuteType.Update, list.Form.Calls.Last().Item1);
                // Editing passes the same mode and the owner's id.
                Assert.Equal(new object[] { person.Id }, list.Form.Calls.Last().Item4);
            });
        }

        [Fact]
        public void OtherInspectoratesCheckupsListed()
        {
            var person = Person("Приезжий");
            var checkup = TempRegistration(person, "2001", isCheckup: true);
            TempRegistration(person, "2002");
            Printing.Run(() =>
            {
                var list = new OtherCheckupList();
                var viewModel = new CheckupOtherInspectorateDataViewModel(list, person);
                list.ViewModel = viewModel;
                // Only the checkup row is listed; the ordinary registration belongs to the other
                // list.
                Assert.Equal(new[] { checkup }, viewModel.DataCollection.Cast<TempRegistrationView>().Select(x => x.Id));

                Command(viewModel, "Проведение ТО").Execute(null);
                var add = list.Form.Calls.Single();
                Assert.Equal(ExecuteType.Create, add.Item1);
                // A new checkup opens in create mode with the person as its first property.
                Assert.Same(person, add.Item4[0]);
            });
        }
    }
}
