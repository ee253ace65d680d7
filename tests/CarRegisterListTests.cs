/*
 * Drives each car register's view model through a window subclass that opens it the way the menu
 * does, then checks the listed row, the printed sheet and what the register's commands open. The
 * subclasses swap the operation dialogs for RecordedDialog instances, so a command that would show
 * a dialog only adds its arguments to Calls. The tests then inspect those calls or replay them
 * into a real dialog window. Each test stores its fixtures, opens the register, lists a fixed
 * month through Row and finds commands by caption through Command. AssertShowsPerson then reuses
 * the same view model and selection to check the person card.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>An operation dialog that records how a register opened it instead of showing itself.</summary>
    public class RecordedDialog<T> : IExecutableForm<T>
    {
        /// <summary>
        /// Holds every Execute call in order as its execute type, item and extra properties. Item1,
        /// Item2 and Item3 are what the tests pass back into a dialog window's Open.
        /// </summary>
        public List<Tuple<ExecuteType, T, object[]>> Calls { get; } = new List<Tuple<ExecuteType, T, object[]>>();

        /// <summary>
        /// Nothing is shown, and afterExecute is neither stored nor invoked, so no after-execute
        /// work of the register runs during a test.
        /// </summary>
        public void Execute(ExecuteType executeType, T item, AfterExecuteAction<T> afterExecute = null, params object[] properties)
        {
            Calls.Add(Tuple.Create(executeType, item, properties));
        }
    }

    /// <summary>The PSM register as the menu opens it, its operation dialogs recorded.</summary>
    public class PsmRegisterWindow : RegisterPsmDataWinForm, IRegisterDataView, IView
    {
        /// <summary>
        /// Separate recorders for the two dialogs let a test tell whether a command opened the
        /// registration dialog or the change dialog.
        /// </summary>
        public RecordedDialog<CarOperation> Registration { get; } = new RecordedDialog<CarOperation>();
        public RecordedDialog<CarOperation> Change { get; } = new RecordedDialog<CarOperation>();
        /// <summary>
        /// The class lists IRegisterDataView again, so these explicit members replace the base
        /// window's ones and the view model gets the recorders when it asks this window for its
        /// dialogs.
        /// </summary>
        IExecutableForm<CarOperation> IRegisterDataView.CarRegistrationOperation => Registration;
        IExecutableForm<CarOperation> IRegisterDataView.CarChangeOperation => Change;
        /// <summary>
        /// The generic edit form maps to the change recorder, so any edit routed through IDataView
        /// lands in Change; the PSM test expects Change to stay empty.
        /// </summary>
        IExecutableForm<CarOperation> IDataView<CarOperation>.EditForm => Change;
        /// <summary>
        /// The edit execute type with no item builds the register's view model; the cast throws if
        /// the base window returns another view model type.
        /// </summary>
        public RegisterPsmDataViewModel Open() => (RegisterPsmDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
        /// <summary>
        /// Listing IView again re-implements it, so the view model's message calls through IView
        /// reach these methods and every question is answered Yes without a box appearing.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message) => MessageBoxResult.Yes;
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => MessageBoxResult.Yes;
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image) => MessageBoxResult.Yes;
    }

    /// <summary>The SVR register as the menu opens it.</summary>
    public class SvrRegisterWindow : RegisterSvrDataWinForm
    {
        /// <summary>
        /// Builds the view model as the menu does; this window keeps the base dialogs, so its test
        /// only lists, prints and shows the owner.
        /// </summary>
        public RegisterSvrDataViewModel Open() => (RegisterSvrDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
    }

    /// <summary>The register of issued aggregate documents as the menu opens it.</summary>
    public class AggregateDocumentRegisterWindow : RegisterAggregateDocumentDataWinForm
    {
        /// <summary>
        /// Only the view model is needed, because the test never opens an operation from this
        /// register.
        /// </summary>
        public RegisterAggregateDocumentDataViewModel Open() => (RegisterAggregateDocumentDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
    }

    /// <summary>The register of shown aggregate documents as the menu opens it, its operation dialogs recorded.</summary>
    public class ShownAggregateDocumentRegisterWindow : RegisterShownAggregateDocumentDataWinForm, IRegisterDataView
    {
        /// <summary>
        /// Recorders as in the PSM window; the test expects Просмотр on a shown document to reach
        /// Registration.
        /// </summary>
        public RecordedDialog<CarOperation> Registration { get; } = new RecordedDialog<CarOperation>();
        public RecordedDialog<CarOperation> Change { get; } = new RecordedDialog<CarOperation>();
        /// <summary>
        /// Re-listing IRegisterDataView makes these explicit members replace the base ones, so the
        /// view model receives the recorders.
        /// </summary>
        IExecutableForm<CarOperation> IRegisterDataView.CarRegistrationOperation => Registration;
        IExecutableForm<CarOperation> IRegisterDataView.CarChangeOperation => Change;
        IExecutableForm<CarOperation> IDataView<CarOperation>.EditForm => Change;
        /// <summary>
        /// Opens with the edit execute type and no item, like the other windows.
        /// </summary>
        public RegisterShownAggregateDocumentDataViewModel Open() => (RegisterShownAggregateDocumentDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
    }

    /// <summary>The car operations register as the menu opens it.</summary>
    public class CarOperationRegisterWindow : RegisterCarOperationDataWinForm
    {
        /// <summary>
        /// Only the view model is needed; the test lists, prints and shows the owner.
        /// </summary>
        public RegisterCarOperationDataViewModel Open() => (RegisterCarOperationDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
    }

    /// <summary>The deregistrations register as the menu opens it.</summary>
    public class DeregistrationRegisterWindow : RegisterCarDeregistrationOperationDataWinForm
    {
        /// <summary>
        /// Only the view model is needed; the test expects this register to offer the person
        /// command alone.
        /// </summary>
        public RegisterCarDeregistrationOperationDataViewModel Open() => (RegisterCarDeregistrationOperationDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
    }

    /// <summary>The temporary-registration register as the menu opens it, its checkup dialog recorded.</summary>
    public class TempRegistrationRegisterWindow : RegisterCarTempRegistrationOperationDataWinForm, ITempRegistrationOperationDataView, IView
    {
        /// <summary>
        /// The window implements IDataView for two item types, so each EditForm is bound explicitly
        /// to its own recorder: checkups go to CheckupDialog and the registration itself goes to
        /// RegistrationDialog.
        /// </summary>
        public RecordedDialog<CheckupTempRegistrationCarOperation> CheckupDialog { get; } = new RecordedDialog<CheckupTempRegistrationCarOperation>();
        IExecutableForm<CheckupTempRegistrationCarOperation> IDataView<CheckupTempRegistrationCarOperation>.EditForm => CheckupDialog;
        /// <summary>
        /// Records what Изменить passes for a temporary registration, so the test can replay it
        /// into TempRegistrationWindow.
        /// </summary>
        public RecordedDialog<TempRegistrationOperation> RegistrationDialog { get; } = new RecordedDialog<TempRegistrationOperation>();
        IExecutableForm<TempRegistrationOperation> IDataView<TempRegistrationOperation>.EditForm => RegistrationDialog;
        /// <summary>
        /// Opens with the edit execute type and no item, as the menu does.
        /// </summary>
        public RegisterCarTempRegistrationOperationDataViewModel Open() => (RegisterCarTempRegistrationOperationDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
        /// <summary>
        /// Every question is answered Yes, so a command that asks first, such as the delete the
        /// test runs, goes ahead without a box; IView is re-listed so the view model reaches these
        /// methods.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message) => MessageBoxResult.Yes;
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => MessageBoxResult.Yes;
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image) => MessageBoxResult.Yes;
    }

    /// <summary>
    /// The registers of issued PSM and SVR, aggregate documents issued and shown, car operations,
    /// deregistrations and temporary registrations, through their windows.
    /// </summary>
    [Collection("Database")]
    public class CarRegisterListTests
    {
        /// <summary>
        /// The first day of the month the fixtures are dated in; Row lists from it to that month's
        /// last day. The Database collection keeps these tests from running in parallel with the
        /// others in that collection, since they share stored data.
        /// </summary>
        private static readonly DateTime January = new DateTime(2026, 1, 1);

        /// <summary>
        /// Flattens command bars depth-first, yielding each MyCommand before the members of its
        /// group and walking groups recursively to any depth. Commands of other ICommand types are
        /// skipped, together with anything nested in them.
        /// </summary>
        private static IEnumerable<MyCommand> Commands(IEnumerable<ICommand> commands)
        {
            foreach (var command in commands.OfType<MyCommand>())
            {
                // The group itself is yielded too, so a group caption can be found like any other
                // command.
                yield return command;
                if (command is MyGroupCommand group)
                    foreach (var child in Commands(group.Commands))
                        yield return child;
            }
        }

        private static MyCommand Command(IEditableDataViewModel viewModel, string caption)
        {
            // Single throws when no command, or more than one anywhere in the tree, has the
            // caption, so a renamed or duplicated caption fails the test here.
            return Commands(viewModel.Bars.SelectMany(x => x.Commands)).Single(x => x.Caption == caption);
        }

        private static string[] Captions(IEditableDataViewModel viewModel)
        {
            // Returns captions in bar order with each group before its members, which lets a test
            // compare a register's whole command set.
            return Commands(viewModel.Bars.SelectMany(x => x.Commands)).Select(x => x.Caption).ToArray();
        }

        /// <summary>Lists the register for January 2026 (the fixtures' month) as the period editors do.</summary>
        private static TRow Row<TRow, T, TDAO, TView>(AbstractRegisterDataViewModel<TRow, T, TDAO, TView> viewModel, long id)
            where TRow : DomainObject where T : DomainObject, new() where TDAO : Platform.DAL.Common.AbstractDAO<TRow> where TView : IDataView<T>
        {
            // The dates are set before RefreshCollection, which lists by them. Row always resets
            // the period, so it keeps other filters such as Inspectorate but not a period set
            // before it.
            viewModel.StartDate = January;
            // The first of the next month minus one day gives the month's last day, the 31st here.
            viewModel.EndDate = January.AddMonths(1).AddDays(-1);
            viewModel.RefreshCollection();
            // Returns null when the id is not listed under the period and filters, and throws if
            // two listed rows share the id.
            return viewModel.DataCollection.SourceCollection.Cast<TRow>().SingleOrDefault(x => x.Id == id);
        }

        /// <summary>The printed line (a row of the written sheet) that holds the text.</summary>
        private static string Line(string printed, string text)
        {
            // Single fails if the text is on no line or on several lines, so each test gives its
            // fixture a surname that appears on only one printed row.
            return printed.Split('\n').Single(x => x.Contains(text));
        }

        /// <summary>Runs the register's person command with the main window up: the card of the owner opens at the page.</summary>
        private static void AssertShowsPerson(IEditableDataViewModel viewModel, Action select, long personId, PersonOperationPage page)
        {
            Printing.Run(() =>
            {
                // The main window is disposed by the using block even when an assertion inside
                // throws.
                using (var main = Program.CreateMainForm())
                {
                    main.Show();
                    // select runs first so the person command acts on the chosen row; null is the
                    // command parameter.
                    select();
                    Command(viewModel, "Лицо").Execute(null);
                    // Single fails if the person command opened no card for the owner or more than
                    // one.
                    var card = PersonCardWinForm.OpenCards.Single(x => x.Person.Id == personId);
                    Assert.Equal(page, card.CurrentPage);
                    main.Close();
                }
            });
        }

        [Fact]
        public void PsmRegister_ListsTheIssuedPassport_PrintsIt_ShowsTheOwnerAndOpensTheRegistration()
        {
            // The surname picks out the printed line, and the work number comes back in the
            // registration dialog's model.
            var car = new RegisteredCar("Паспортов", "РП6001");
            PsmRegisterWindow window = null;
            RegisterPsmDataViewModel viewModel = null;
            PsmRegisterView row = null;
            // Opening, listing and printing all happen inside Printing.One, and the printed text
            // it returns is what the later Line checks search.
            var printed = Printing.One(() =>
            {
                window = new PsmRegisterWindow();
                viewModel = window.Open();
                row = Row(viewModel, car.Operation.Id);
                Command(viewModel, "Печать").Execute(null);
            });

            Assert.NotNull(row);
            Assert.Equal("ТС 000123", row.IssuedPsm);
            Assert.Equal("Паспортов Иван Петрович", row.PersonName);
            // The passport's series and number must be on the same printed row as the owner's
            // surname.
            Assert.Contains("ТС 000123", Line(printed, "Паспортов"));
            Assert.Contains("Реестр выдачи паспортов самоходных машин c 01.01.2026 по 31.01.2026", printed);

            Printing.Run(() =>
            {
                // The view command and the edit command both run on this selected row.
                viewModel.SelectedItem = row;
                Command(viewModel, "Просмотр").Execute(null);
                viewModel.EditCommand.Execute(null); // a double click on the row
            });
            // There are two calls, one from Просмотр and one from the edit command, and both go to
            // the registration dialog; none reaches the change dialog.
            Assert.Equal(2, window.Registration.Calls.Count);
            var call = window.Registration.Calls[0];
            Assert.Equal(car.Operation.Id, call.Item2.Id);
            Assert.Empty(window.Change.Calls);
            // The registration dialog opened so shows the operation.
            Printing.Run(() =>
            {
                // The recorded execute type, operation and properties are replayed, so the dialog
                // opens exactly as the register asked.
                var dialog = new RegistrationWindow().Open(call.Item1, call.Item2, call.Item3);
                Assert.Equal(car.Operation.Id, dialog.Model.Id);
                Assert.Equal("РП6001", dialog.Model.WorkNumber);
            });

            // The PSM register opens the owner's card on its car page.
            AssertShowsPerson(viewModel, () => viewModel.SelectedItem = row, car.Person.Id, PersonOperationPage.Car);
        }

        [Fact]
        public void SvrRegister_ListsTheIssuedCertificate_PrintsIt_AndShowsTheOwner()
        {
            var car = new RegisteredCar("Свидетельствов", "РС6002");
            RegisterSvrDataViewModel viewModel = null;
            SvrRegisterView row = null;
            var printed = Printing.One(() =>
            {
                viewModel = new SvrRegisterWindow().Open();
                row = Row(viewModel, car.Operation.Id);
                Command(viewModel, "Печать").Execute(null);
            });

            Assert.NotNull(row);
            Assert.Equal("СА 000987", row.IssuedSvr);
            Assert.Contains("СА 000987", Line(printed, "Свидетельствов"));
            AssertShowsPerson(viewModel, () => viewModel.SelectedItem = row, car.Person.Id, PersonOperationPage.Car);
        }

        [Fact]
        public void AggregateDocumentRegister_ListsTheIssuedAggregateDocument_PrintsIt_AndShowsTheOwner()
        {
            var car = new RegisteredCar("Агрегатов", "РА6003");
            // The special document is saved first because document.Id is read when the link below
            // is built and is set only once the document is stored.
            using (var context = new UnitOfWork())
            {
                // Number is stored as a bare integer; the row is expected to show it with a series
                // prefix.
                var document = new Platform.Core.Data.SpecialDocument { SpecialDocumentBlock_Id = 3, Number = 600301 };
                context.Set<Platform.Core.Data.SpecialDocument>().Add(document);
                context.SaveChanges();
                context.Set<OperationSpecialDocument>().Add(new OperationSpecialDocument
                {
                    Operation_Id = car.Operation.Id, SpecialDocument_Id = document.Id, SpecialDocumentType_Id = 5, OperationSpecialDocumentPurpose_Id = 4
                });
                context.SaveChanges();
            }
            RegisterAggregateDocumentDataViewModel viewModel = null;
            AggregateDocumentRegisterView row = null;
            var printed = Printing.One(() =>
            {
                viewModel = new AggregateDocumentRegisterWindow().Open();
                row = Row(viewModel, car.Operation.Id);
                Command(viewModel, "Печать").Execute(null);
            });

            Assert.NotNull(row);
            Assert.Equal("ТС 600301", row.IssuedAggregateDocument);
            // The document's series and number must share a printed row with the owner's surname.
            Assert.Contains("ТС 600301", Line(printed, "Агрегатов"));
            AssertShowsPerson(viewModel, () => viewModel.SelectedItem = row, car.Person.Id, PersonOperationPage.Car);
        }

        [Fact]
        public void ShownAggregateDocumentRegister_ListsTheShownDocument_PrintsIt_ShowsTheOwnerAndOpensTheOperation()
        {
            var car = new RegisteredCar("Предъявлев", "РП6004");
            using (var context = new UnitOfWork())
            {
                // An aggregate document linked to the car operation, which the shown-documents
                // register lists against that operation.
                context.Set<AggregateDocument>().Add(new AggregateDocument
                {
                    CarOperation_Id = car.Operation.Id, AggregateDocumentTypeName = "Справка-счёт", Number = "СЧ-6004",
                    Issued = "Завод", IssueDate = new DateTime(2025, 12, 1), AggregateType_Id = 2
                });
                context.SaveChanges();
            }
            ShownAggregateDocumentRegisterWindow window = null;
            RegisterShownAggregateDocumentDataViewModel viewModel = null;
            ShownAggregateDocumentRegisterView row = null;
            var printed = Printing.One(() =>
            {
                window = new ShownAggregateDocumentRegisterWindow();
                viewModel = window.Open();
                row = Row(viewModel, car.Operation.Id);
                Command(viewModel, "Печать").Execute(null);
                // Selecting and viewing run in the same call as printing, after the sheet is
                // produced.
                viewModel.SelectedItem = row;
                Command(viewModel, "Просмотр").Execute(null);
            });

            Assert.NotNull(row);
            Assert.Equal("Двигатель", row.AggregateName);
            Assert.Contains("СЧ-6004", Line(printed, "Предъявлев"));
            // Assert.Single fails unless Просмотр opened the registration dialog exactly once, and
            // the item must be the listed operation.
            Assert.Equal(car.Operation.Id, Assert.Single(window.Registration.Calls).Item2.Id);
            AssertShowsPerson(viewModel, () => viewModel.SelectedItem = row, car.Person.Id, PersonOperationPage.Car);
        }

        [Fact]
        public void CarOperationRegister_ListsTheRegistration_PrintsIt_AndShowsTheOwner()
        {
            var car = new RegisteredCar("Операциев", "РО6005");
            RegisterCarOperationDataViewModel viewModel = null;
            CarOperationView row = null;
            var printed = Printing.One(() =>
            {
                viewModel = new CarOperationRegisterWindow().Open();
                row = Row(viewModel, car.Operation.Id);
                Command(viewModel, "Печать").Execute(null);
            });

            Assert.NotNull(row);
            Assert.Equal("РО6005", row.WorkNumber);
            // The work number must appear on the owner's printed row.
            Assert.Contains("РО6005", Line(printed, "Операциев"));
            AssertShowsPerson(viewModel, () => viewModel.SelectedItem = row, car.Person.Id, PersonOperationPage.Car);
        }

        [Fact]
        public void DeregistrationRegister_ListsTheDeregistration_AndShowsTheOwner()
        {
            var car = new RegisteredCar("Снятов", "РД6006");
            // Stored directly for the car and owner the fixture made, dated within the listed
            // month.
            var deregistration = new CarDeregistrationOperation
            {
                OperationType_Id = 14, OperationDate = new DateTime(2026, 1, 20), Car_Id = car.View.Car_Id, Person_Id = car.Person.Id,
                DeregistrationReason_Id = DeregistrationReasonConsts.Sale, Inspectorate_Id = 1, Inspector_Id = 1
            };
            using (var context = new UnitOfWork())
            {
                context.Set<CarDeregistrationOperation>().Add(deregistration);
                context.SaveChanges();
            }
            RegisterCarDeregistrationOperationDataViewModel viewModel = null;
            CarDeregistrationOperationView row = null;
            Printing.Run(() =>
            {
                viewModel = new DeregistrationRegisterWindow().Open();
                // The row is looked up by the deregistration's own id, not by the car operation's
                // id.
                row = Row(viewModel, deregistration.Id);
            });

            Assert.NotNull(row);
            Assert.Equal("Снятов Иван Петрович", row.PersonName);
            // The expected VIN and discarded plate come from the car fixture.
            Assert.Equal("VINРД6006", row.VIN);
            Assert.Equal("0045 ТА 07", row.DiscardGRZ);
            Assert.False(string.IsNullOrEmpty(row.DeregistrationReason));
            // The whole command set is this one caption, so the register offers no print, view or
            // edit command.
            Assert.Equal(new[] { "Лицо" }, Captions(viewModel));
            AssertShowsPerson(viewModel, () => viewModel.SelectedItem = row, car.Person.Id, PersonOperationPage.Car);
        }

        [Fact]
        public void TempRegistrationRegister_ListsTheRegistrationWithItsCheckups_PrintsIt_ShowsTheOwnerAndMakesACheckup()
        {
            // Only the fixture's person is used; the temporary registration is stored separately
            // for that owner.
            var owner = new RegisteredCar("Временнов", "РВ6007").Person;
            // The operation date falls in the listed month, while the end date lies outside it.
            var registration = new TempRegistrationOperation
            {
                OperationType_Id = PlatformOperationTypeConsts.TempRegistrationOperation, OperationDate = new DateTime(2026, 1, 10),
                Person_Id = owner.Id, Inspectorate_Id = 1, Inspector_Id = 1, Name = "Трактор", MarkName = "МТЗ-82",
                GRZNumber = "6007 ВР 77", WorkNumber = "ЗН6007", EndDate = new DateTime(2026, 7, 10)
            };
            using (var context = new UnitOfWork())
            {
                context.Set<TempRegistrationOperation>().Add(registration);
                context.SaveChanges();
            }
            TempRegistrationRegisterWindow window = null;
            RegisterCarTempRegistrationOperationDataViewModel viewModel = null;
            TempRegistrationView row = null;
            var printed = Printing.One(() =>
            {
                window = new TempRegistrationRegisterWindow();
                viewModel = window.Open();
                row = Row(viewModel, registration.Id);
                Command(viewModel, "Печать").Execute(null);
                viewModel.SelectedItem = row;
                // The checkup command is looked up on the nested checkup view model, whose own
                // bars hold Проведение ТО.
                Command(viewModel.CheckupTempRegistrationCarOperationDataModel, "Проведение ТО").Execute(null);
            });

            Assert.NotNull(row);
            Assert.Equal("ЗН6007", row.WorkNumber);
            Assert.Contains("6007 ВР 77", Line(printed, "Временнов"));
            Assert.Contains("Реестр временной регистрации c 01.01.2026 по 31.01.2026", printed);
            // The checkups below follow the selected registration: a checkup is made for it and its owner.
            var checkup = Assert.Single(window.CheckupDialog.Calls);
            // The checkup dialog receives the checkup operation type, the owner's id and the
            // registration's id, in that order.
            Assert.Equal(new object[] { PlatformOperationTypeConsts.CheckupOperation, owner.Id, registration.Id }, checkup.Item3);
            // The list is still empty because the recorded dialog saved nothing, so no checkup
            // exists yet for the registration.
            Assert.Empty(viewModel.CheckupTempRegistrationCarOperationDataModel.DataCollection.Cast<object>());

            // For a temporary registration the owner's card opens on its temporary-registration
            // page.
            AssertShowsPerson(viewModel, () => viewModel.SelectedItem = row, owner.Id, PersonOperationPage.TemporaryRegistration);

            // Изменить opens the registration's dialog with its owner, as the person's list does.
            Printing.Run(() =>
            {
                // Row relists the period first, so the selection is a fresh row object from the
                // current listing.
                viewModel.SelectedItem = Row(viewModel, registration.Id);
                Command(viewModel, "Изменить").Execute(null);
                // Single requires Изменить to open the registration dialog exactly once.
                var edit = window.RegistrationDialog.Calls.Single();
                Assert.Equal("6007 ВР 77", new TempRegistrationWindow().Open(edit.Item1, edit.Item2, edit.Item3).Model.GRZNumber);
            });

            // Deleting the row deletes the registration.
            Printing.Run(() =>
            {
                viewModel.SelectedItem = Row(viewModel, registration.Id);
                // The row is reselected from a fresh listing so that the delete acts on the stored
                // registration.
                Command(viewModel, "Удалить").Execute(null);
            });
            // Row relists after the delete, so null means the row is gone from the register.
            Assert.Null(Row(viewModel, registration.Id));
            // A new UnitOfWork is used for the lookup, so a null Find shows the delete was saved
            // and not only dropped from the listing.
            Assert.Null(new UnitOfWork().Set<TempRegistrationOperation>().Find(registration.Id));
        }

        [Fact]
        public void Registers_ListTheirPeriodAndTheInspectorate_AllInspectoratesForNone_TempRegistrationsWithoutOtherInspectoratesChecks()
        {
            var own = new RegisteredCar("Периодов", "РР6008");
            var other = new RegisteredCar("Чужаков", "РР6009");
            TempRegistrationOperation registration, check;
            using (var context = new UnitOfWork())
            {
                // The other car's operation is moved to inspectorate 2 through a tracked Find, and
                // the change is saved together with the two operations below.
                context.Set<CarOperation>().Find(other.Operation.Id).Inspectorate_Id = 2;
                // Dated mid-afternoon on the month's last day, to check that the period's end
                // covers that whole day.
                registration = new TempRegistrationOperation
                {
                    OperationType_Id = PlatformOperationTypeConsts.TempRegistrationOperation, OperationDate = new DateTime(2026, 1, 31, 15, 0, 0),
                    Person_Id = own.Person.Id, Inspectorate_Id = 1, Inspector_Id = 1, Name = "Погрузчик", GRZNumber = "6008 ВР 77", EndDate = new DateTime(2026, 3, 1)
                };
                // Marked as a checkup, so it must not appear among the temporary registrations.
                check = new TempRegistrationOperation
                {
                    OperationType_Id = PlatformOperationTypeConsts.TempRegistrationOperation, OperationDate = new DateTime(2026, 1, 12),
                    Person_Id = own.Person.Id, Inspectorate_Id = 1, Inspector_Id = 1, Name = "Каток", GRZNumber = "6010 ВР 77", IsCheckup = true
                };
                context.Set<TempRegistrationOperation>().Add(registration);
                context.Set<TempRegistrationOperation>().Add(check);
                context.SaveChanges();
            }

            Printing.Run(() =>
            {
                var psm = new PsmRegisterWindow().Open();
                // The signed-in inspector's inspectorate for the current month at first.
                Assert.Equal(1, psm.Inspectorate.Id);
                // Before any Row call, the period runs from the first of the current month to
                // today.
                Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), psm.StartDate);
                Assert.Equal(DateTime.Today, psm.EndDate);

                // January: its own inspectorate's operation, not another's.
                Assert.NotNull(Row(psm, own.Operation.Id));
                // Row keeps the default inspectorate 1, so the other inspectorate's operation is
                // not listed.
                Assert.Null(Row(psm, other.Operation.Id));
                // All inspectorates.
                psm.Inspectorate = null;
                // With Inspectorate set to null, operations of every inspectorate are listed.
                Assert.NotNull(Row(psm, other.Operation.Id));
                // Another period: none of them.
                psm.StartDate = new DateTime(2026, 2, 1);
                psm.EndDate = new DateTime(2026, 2, 28);
                psm.RefreshCollection();
                // The listing is searched directly instead of through Row, for the same reason.
                Assert.DoesNotContain(psm.DataCollection.SourceCollection.Cast<PsmRegisterView>(), x => x.Id == own.Operation.Id);

                // The last day of the period is listed to its end; other inspectorates' checks are not temporary registrations.
                var temp = new TempRegistrationRegisterWindow().Open();
                // Row's end date is the 31st at midnight, yet the registration made later that day
                // is listed.
                Assert.NotNull(Row(temp, registration.Id));
                // The checkup row is not listed, even though it has the same inspectorate and
                // falls in the same period.
                Assert.Null(Row(temp, check.Id));
            });
        }
    }
}
