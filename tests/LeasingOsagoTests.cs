/*
 * Exercises leasing removal and OSAGO policy editing through the program's own dialogs and the
 * owner-cars view model, checking what reaches the database. Window subclasses record each message
 * instead of showing it and make the protected view-model creation callable, so a test can fill a
 * dialog's view model and press its commands directly. Each test builds its data with
 * RegisteredCar and Leased and runs the UI code inside Printing.Run, on one STA thread. It then
 * reads the results back through new UnitOfWork contexts and DAOs. Membership of the Database
 * collection makes xUnit run these tests one after another with the rest of that collection.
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
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The leasing removal window as the car's leasing tab opens it, its messages answered by the test.</summary>
    public class LeasingRemovalWindow : LeasingRemovalEditWinForm, IView
    {
        /// <summary>
        /// Collects every message the dialog would have shown, in order; tests join them into the
        /// failure text so that a refused save explains itself.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// The properties pass straight through to the form; RemoveLeasing hands over the leasing
        /// as the only one. The cast throws InvalidCastException if the form builds another kind of
        /// view model.
        /// </summary>
        public LeasingRemovalEditViewModel Open(ExecuteType executeType, LeasingRemoval item, params object[] properties)
        {
            return (LeasingRemovalEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        /// <summary>
        /// The class lists IView again, so calls made through IView reach these hiding overloads
        /// instead of the base form's. The two short overloads funnel into the four-argument one,
        /// which keeps recording in one place.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            // Recorded, never displayed, so nothing waits for a user on the test thread.
            Messages.Add(message);
            // OK is returned whatever buttons were asked for.
            return MessageBoxResult.OK;
        }
    }

    /// <summary>The OSAGO policy window as the car's OSAGO tab opens it, its messages answered by the test.</summary>
    public class OsagoWindow : OsagoEditWinForm, IView
    {
        /// <summary>
        /// Same recording as LeasingRemovalWindow.Messages: in shown order, read after the run for
        /// asserts and failure text.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// The car id is the usual single property (see AddPolicy); the cast fails if the form
        /// makes another view-model type.
        /// </summary>
        public OsagoEditViewModel Open(ExecuteType executeType, Osago item, params object[] properties)
        {
            return (OsagoEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        /// <summary>Whether the editor of the name is enabled.</summary>
        public bool Editable(string name) => Controls.Find(name, true).Single().Enabled;

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        /// <summary>
        /// Records the text and answers OK to every message, with any buttons or image.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.OK;
        }
    }

    /// <summary>The owner's cars on the leasing tab, its removal dialog filled and saved by the test as opened; every question answered Yes.</summary>
    public class LeasingTabControl : ConstraintTabControl, ICarDataControlView
    {
        /// <summary>
        /// Increases once per opening of the removal dialog, so a test can tell a press that opened
        /// the dialog from one that asked the cancel question instead.
        /// </summary>
        public int RemovalsOpened { get; private set; }

        public LeasingTabControl()
        {
            // Set in the constructor, so the index is already 4 when a CarDataControlViewModel is
            // built over this control.
            SelectedTabIndex = 4;
        }

        /// <summary>
        /// Each read returns a new ScriptedForm. When the tab executes it, the form counts the
        /// opening and opens a real removal dialog with the tab's arguments. It then passes the
        /// saved removal on to the tab's after-action, fills the two required fields and presses OK
        /// once.
        /// </summary>
        public new IExecutableForm<LeasingRemoval> LeasingRemovalEditForm => new ScriptedForm<LeasingRemoval>((type, item, after, properties) =>
        {
            RemovalsOpened++;
            var dialog = new LeasingRemovalWindow().Open(type, item, properties);
            // Hooked before the save, so the tab's after-action receives the removal as soon as
            // the save finishes; a refused save never calls it.
            dialog.ExecutionFinished += x => after(x);
            dialog.Model.RemovalDate = new DateTime(2026, 4, 10);
            dialog.Model.RemovalReason = "Договор исполнен";
            // The date and reason set just above are both required; without either the save is
            // refused with a message (see LeasingRemoval_WithoutDateOrReason_IsRefused).
            dialog.SaveAndExitCommand.Execute(null);
        });
    }

    [Collection("Database")]
    public class LeasingOsagoTests
    {
        /// <summary>A registered car under a leasing contract; returns the leasing.</summary>
        internal static Leasing Leased(RegisteredCar car)
        {
            using (var context = new UnitOfWork())
            {
                // The contract number takes the car id, so leasings made by different tests in the
                // shared database get different numbers.
                var leasing = new Leasing { ContractNumber = "Л-" + car.View.Car_Id, StartDate = new DateTime(2025, 6, 1), EndDate = new DateTime(2028, 6, 1) };
                context.Set<Leasing>().Add(leasing);
                // This first save fills in the leasing's Id, which the car row needs on the next
                // line.
                context.SaveChanges();
                // Find loads the car into this same context, so the second SaveChanges writes the
                // new Leasing_Id link.
                context.Set<Car>().Find(car.View.Car_Id).Leasing_Id = leasing.Id;
                context.SaveChanges();
                return leasing;
            }
        }

        /// <summary>Opens the leasing removal of the car's leasing, fills it and presses OK.</summary>
        private static LeasingRemovalWindow RemoveLeasing(Leasing leasing, Action<LeasingRemoval> fill, Action<LeasingRemoval> saved)
        {
            // Built on the calling thread and returned, so the caller can read its Messages after
            // the run.
            var window = new LeasingRemovalWindow();
            Printing.Run(() =>
            {
                // Add with no item; the leasing is the one property that ties the new removal to
                // it.
                var viewModel = window.Open(ExecuteType.Add, null, leasing);
                // Called only when the view model finishes a save. After a refused save the
                // callback never runs, and callers see their captured value stay null.
                viewModel.ExecutionFinished += x => saved(x);
                fill(viewModel.Model);
                // A single OK press; a refusal leaves its messages in window.Messages and nothing
                // stored.
                viewModel.SaveAndExitCommand.Execute(null);
            });
            return window;
        }

        /// <summary>Opens a new policy of the car, fills it and presses OK; returns the window and its saved policy.</summary>
        private static Tuple<OsagoWindow, Osago> AddPolicy(long carId, Action<OsagoEditViewModel> fill)
        {
            var window = new OsagoWindow();
            // Stays null unless the save finishes, so callers can assert refusal with Item2 ==
            // null.
            Osago saved = null;
            Printing.Run(() =>
            {
                // Add with no item and the car id as the only property.
                var viewModel = window.Open(ExecuteType.Add, null, carId);
                // Captured from the closure, so the value read after Printing.Run returns is
                // whatever the finished save produced.
                viewModel.ExecutionFinished += x => saved = x;
                fill(viewModel);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            return Tuple.Create(window, saved);
        }

        [Fact]
        public void LeasingRemoved_ThroughItsWindow_EndsTheCarsLeasing()
        {
            var car = new RegisteredCar("Лизингов", "ЛЗ1010");
            var leasing = Leased(car);
            LeasingRemoval saved = null;
            var window = RemoveLeasing(leasing, x =>
            {
                x.RemovalDate = new DateTime(2026, 4, 10);
                x.RemovalReason = "Договор исполнен";
            }, x => saved = x);
            // The window's messages become the failure text, so a refused save reports why.
            Assert.True(saved != null, string.Join("; ", window.Messages));
            using (var context = new UnitOfWork())
            {
                var removal = new LeasingRemovalDAO(context).GetByLeasingId(leasing.Id);
                // The test never sets Inspectorate_Id, so the expected Current.Inspectorate_Id has
                // to be filled in by the dialog or its save.
                Assert.Equal(new object[] { new DateTime(2026, 4, 10), "Договор исполнен", Current.Inspectorate_Id },
                    new object[] { removal.RemovalDate, removal.RemovalReason, removal.Inspectorate_Id });
                // Single fails unless the car has exactly one leasing, and that leasing's removal
                // collection must hold only the new removal.
                var carLeasing = new LeasingDAO(context).Get(car.View.Car_Id.Value).Single();
                Assert.Equal(removal.Id, carLeasing.LeasingRemoval.Single().Id);
            }
        }

        [Fact]
        public void LeasingRemoval_PressedAgainInTheOpenCard_OffersItsCancel_AndAfterTheCancelARemovalAgain()
        {
            var car = new RegisteredCar("Переснятлиз", "ЛЗ1020");
            var leasing = Leased(car);
            using (var context = new UnitOfWork())
            {
                // Gives the owner a Number offset by its id, so owners made by different tests get
                // different numbers.
                context.Set<PhysicalPerson>().Find(car.Person.Id).Number = 800000 + car.Person.Id;
                context.SaveChanges();
            }
            var control = new LeasingTabControl();
            Printing.Run(() =>
            {
                // Built over the scripted tab, so the removal command opens LeasingTabControl's
                // dialog; the callback does nothing and the summary factory returns an empty view.
                var cars = new CarDataControlViewModel(control, new PersonViewDAO(new UnitOfWork()).GetById(car.Person.Id), x => { }, () => new PersonSummuryView());
                // The owner has exactly one car; Single fails otherwise.
                cars.SelectedItem = cars.DataCollection.Cast<CarView>().Single();
                // Finds the leasing model's command by its caption.
                var removal = OperationListTests.Command(cars.LeasingDataModel, "Снятие лизинга");
                // Expected trace: press one opens the dialog and saves a removal (RemovalsOpened
                // 1). Press two finds that removal and asks the cancel question, which is answered
                // and cancels it. Press three opens the dialog again (RemovalsOpened 2).
                for (var i = 0; i < 3; i++)
                    removal.Execute(null);
            });
            // Only press two asked anything; a question on press one or three would add a second
            // entry.
            Assert.Equal(new[] { "Отменить снятие лизинга?" }, control.Messages);
            Assert.Equal(2, control.RemovalsOpened);
            // One row: the first removal was cancelled and the third press stored a new one.
            Assert.Equal(1, new UnitOfWork().Set<LeasingRemoval>().Count(x => x.Leasing_Id == leasing.Id));
        }

        [Fact]
        public void LeasingTab_OfTheEmptyArchive_ShowsNoLeasingOfTheCarShownBefore()
        {
            var car = new RegisteredCar("Безлизов", "ЛЗ1050");
            Leased(car);
            using (var context = new UnitOfWork())
            {
                context.Set<PhysicalPerson>().Find(car.Person.Id).Number = 800000 + car.Person.Id;
                context.SaveChanges();
            }
            Printing.Run(() =>
            {
                var cars = new CarDataControlViewModel(new LeasingTabControl(), new PersonViewDAO(new UnitOfWork()).GetById(car.Person.Id), x => { }, () => new PersonSummuryView());
                cars.SelectedItem = cars.DataCollection.Cast<CarView>().Single();
                // The shown car has the leasing made above.
                Assert.True(cars.LeasingDataModel.HasLeasing);
                cars.IsArchive = true;
                // The owner has no archived cars, so switching to the archive must clear the
                // leasing rather than keep the car shown before.
                Assert.False(cars.LeasingDataModel.HasLeasing);
            });
        }

        [Fact]
        public void Registration_EditedAfterASecondPolicy_LeavesEveryPolicyAsStored()
        {
            // An owner of its own, from a car registered directly in the database.
            var owner = new PersonViewDAO(new UnitOfWork()).GetById(new RegisteredCar("Двуполисов", "ДП1030").Person.Id);
            // Registers a second car for that owner through the registration dialog; FillNewCar
            // fills it with its work number.
            var registered = CarOperationTests.Register(ExecuteType.Insert, null, owner, x => CarOperationTests.FillNewCar(x, "ДП1031")).Saved;
            var carId = registered.Car_Id.Value;
            // Adds a second policy to the car that the registration gave one.
            Assert.True(AddPolicy(carId, x => { x.Serie = "ААА"; x.OsagoNumber = "7777"; x.StartDate = DateTime.Today; }).Item2 != null);
            // Reads through a new context each call, ordered by Id, as "serie number", so the
            // later call sees only stored data.
            Func<string[]> policies = () => new OsagoDAO(new UnitOfWork()).Get(carId).OrderBy(x => x.Id).Select(x => x.Serie + " " + x.Number).ToArray();
            var stored = policies();
            // Edits the registration without changing anything.
            var edited = CarOperationTests.Register(ExecuteType.Edit, new CarOperationDAO(new UnitOfWork()).GetById(registered.Id), owner, x => { });
            Assert.True(edited.Saved != null, string.Join("; ", edited.Messages));
            // The first policy comes from the registration's fill. The added number is zero-padded
            // to ten digits: "7777" becomes "0000007777".
            Assert.Equal(new[] { "ХХХ 0123456789", "ААА 0000007777" }, stored);
            // Saving the edit must leave both policies exactly as stored.
            Assert.Equal(stored, policies());
        }

        [Fact]
        public void LeasingRemovalWithReregistration_SavedByOkAndClosedWithCancel_IsWhatTheLeasingTabOffersToCancel()
        {
            var car = new RegisteredCar("Отменлиз", "ЛЗ1040");
            var leasing = Leased(car);
            using (var context = new UnitOfWork())
            {
                context.Set<Car>().Find(car.View.Car_Id).Mark_Id = 1;
                context.Set<PhysicalPerson>().Find(car.Person.Id).Number = 800000 + car.Person.Id;
                context.SaveChanges();
            }
            var control = new LeasingTabControl();
            var changeMessages = new List<string>();
            // Reregistration opens this scripted change dialog, which turns off its special
            // document and shows the window so the named editors exist. It types the removal date
            // and reason into those editors, then presses OK and afterwards Cancel, keeping the
            // window's messages for the failure text.
            control.ChangeForm = new ScriptedForm<CarOperation>((type, item, after, properties) =>
            {
                var window = new ChangeWindow();
                var dialog = window.Open(type, item, properties);
                dialog.ExecutionFinished += x => after(x);
                dialog.SvrSpecialDocument.HasSpecialDocument = false;
                window.Show();
                // Typed into the editors rather than set on the model, so the values reach the
                // removal through the editors' bindings.
                window.Type("deLeasingRemovalDate", new DateTime(2026, 4, 10));
                window.Type("teRemovalReason", "ДОГОВОР ИСПОЛНЕН");
                // OK saves the change with its removal; the Cancel that follows only closes the
                // dialog.
                dialog.SaveAndExitCommand.Execute(null);
                dialog.CancelCommand.Execute(null);
                changeMessages.AddRange(window.Messages);
                window.Close();
            });
            Printing.Run(() =>
            {
                var cars = new CarDataControlViewModel(control, new PersonViewDAO(new UnitOfWork()).GetById(car.Person.Id), x => { }, () => new PersonSummuryView());
                cars.SelectedItem = cars.DataCollection.Cast<CarView>().Single();
                // The leasing tab has read the leasing's removals: none yet.
                Assert.Empty(cars.LeasingDataModel.Model.LeasingRemoval);
                // Runs the reregistration command on the car list, which opens the change dialog
                // scripted above.
                OperationListTests.Command(cars, "Снятие с лизинга с перерегистрацией ТС").Execute(null);
                // The removal command must see the removal saved by the change dialog, though the
                // tab read none before, and ask to cancel it.
                OperationListTests.Command(cars.LeasingDataModel, "Снятие лизинга").Execute(null);
            });
            Assert.True(control.Messages.Contains("Отменить снятие лизинга?"), string.Join("; ", changeMessages.Concat(control.Messages)));
            // Zero openings: the press asked the cancel question instead of opening the removal
            // form.
            Assert.Equal(0, control.RemovalsOpened);
        }

        [Fact]
        public void OsagoTab_AfterTheRegistrationsEdit_ShowsThePolicyAsStored()
        {
            var owner = new PersonViewDAO(new UnitOfWork()).GetById(new RegisteredCar("Полисменов", "ДП1040").Person.Id);
            var registered = CarOperationTests.Register(ExecuteType.Insert, null, owner, x => CarOperationTests.FillNewCar(x, "ДП1041")).Saved;
            // Starts on tab index 1, which the test reads as the OSAGO tab.
            var control = new OwnerCarsControl { SelectedTabIndex = 1 };
            // The registration's edit opens this scripted dialog, which changes only the OSAGO
            // number and saves.
            control.RegistrationForm = new ScriptedForm<CarOperation>((type, item, after, properties) =>
            {
                var dialog = new RegistrationWindow().Open(type, item, properties);
                dialog.ExecutionFinished += x => after(x);
                dialog.OsagoNumber = "4444";
                dialog.SaveAndExitCommand.Execute(null);
            });
            var shown = new List<string>();
            Printing.Run(() =>
            {
                // The owner with the number that the registration gave.
                var cars = new CarDataControlViewModel(control, new PersonViewDAO(new UnitOfWork()).GetById(owner.Id), x => { }, () => new PersonSummuryView());
                // The owner has two cars here; the one registered above is chosen by id.
                cars.SelectedItem = cars.DataCollection.Cast<CarView>().Single(x => x.Car_Id == registered.Car_Id);
                // Before the edit the tab shows the number from the registration's fill.
                shown.Add(cars.OsagoDataModel.DataCollection.Cast<Osago>().Single().Number);
                // The user opens the operations tab, edits the registration there, then opens the OSAGO tab again.
                control.SelectedTabIndex = 5;
                // Tells the view model about the new index.
                cars.SelectedTabIndexChanged();
                var operations = cars.OperationDataModel;
                operations.SelectedItem = operations.DataCollection.Cast<Platform.Core.Data.Operation>().Single(x => x.Id == registered.Id);
                // Opens the scripted registration dialog on the selected registration.
                operations.EditCommand.Execute(null);
                control.SelectedTabIndex = 1;
                cars.SelectedTabIndexChanged();
                // After the tab is selected again it must show the edited number, padded as
                // "0000004444".
                shown.Add(cars.OsagoDataModel.DataCollection.Cast<Osago>().Single().Number);
            });
            Assert.Equal(new[] { "0123456789", "0000004444" }, shown);
        }

        [Fact]
        public void PolicyAdded_WithAPhotocopy_IsStoredWithTheCarAndKeepsThePhotocopy()
        {
            var car = new RegisteredCar("Страхов", "СТ2020");
            // A few arbitrary bytes that must come back exactly as the photocopy's image.
            var scan = new byte[] { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            var added = AddPolicy(car.View.Car_Id.Value, x =>
            {
                x.Serie = "ХХХ";
                x.OsagoNumber = "12345";
                x.StartDate = new DateTime(2026, 3, 15);
                // The first insurance company in the table; its value matters only in being
                // non-null.
                x.Model.InsuranceCompany_Id = new UnitOfWork().Set<InsuranceCompany>().Select(c => c.Id).First();
                // Added straight to the dialog's image model, as the photocopy control would.
                x.ImageControlModelOsago.Images.Add(new Photocopy { Image = scan, Type = "png", Path = "scan.png" });
            });
            Assert.True(added.Item2 != null, string.Join("; ", added.Item1.Messages));
            var policy = new OsagoDAO(new UnitOfWork()).Get(car.View.Car_Id.Value).Single();
            // "12345" is stored zero-padded as "0000012345". The standard policy keeps no
            // non-standard number, and the end date is expected one day short of a year after the
            // start.
            Assert.Equal(new object[] { "ХХХ", "0000012345", null, new DateTime(2026, 3, 15), new DateTime(2027, 3, 14), Current.Inspectorate_Id },
                new object[] { policy.Serie, policy.Number, policy.NotStandardNumber, policy.StartDate, policy.EndDate, policy.Inspectorate_Id });
            Assert.NotNull(policy.InsuranceCompany_Id);
            // Opened again, the policy's window shows the photocopy stored with it.
            OsagoEditViewModel reopened = null;
            // Reopened in Edit on the stored policy, which loads its photocopies.
            Printing.Run(() => reopened = new OsagoWindow().Open(ExecuteType.Edit, policy));
            Assert.Equal(scan, reopened.ImageControlModelOsago.Images.Single().Image);
            // Stored under ObjectType "Osago" and the policy's id; Single proves there is exactly
            // one.
            var stored = new UnitOfWork().Set<Photocopy>().Single(x => x.ObjectType == "Osago" && x.Object_Id == policy.Id);
            // The first photocopy of the policy is numbered 1.
            Assert.Equal(1, stored.Number);
        }

        [Fact]
        public void PolicyInsurer_PickedWithThePickersButton_IsStored()
        {
            var car = new RegisteredCar("Выборов", "СТ3030");
            var window = new OsagoWindow();
            string picked = null;
            Printing.Run(() =>
            {
                var viewModel = window.Open(ExecuteType.Add, null, car.View.Car_Id.Value);
                // Shown so that the picker's controls exist and its binding carries the pick into
                // the view model.
                window.Show();
                viewModel.Serie = "ХХХ";
                viewModel.OsagoNumber = "54321";
                // Picks the first entry in the named picker and returns its name.
                picked = Picker.PickFirst(window, "edInsuranceCompany");
                viewModel.SaveAndExitCommand.Execute(null);
                window.Close();
            });
            // No messages means validation passed.
            Assert.Empty(window.Messages);
            var policy = new OsagoDAO(new UnitOfWork()).Get(car.View.Car_Id.Value).Single();
            // The ?. turns a missing company into null, which then fails against the picked name.
            Assert.Equal(picked, new UnitOfWork().Set<InsuranceCompany>().Find(policy.InsuranceCompany_Id)?.Name);
        }

        [Theory]
        [InlineData(false, null, "Не заполнены следующие поля: Дата снятия, Основание снятия.")]
        [InlineData(true, null, "Не заполнены следующие поля: Основание снятия.")]
        [InlineData(false, "Договор расторгнут", "Не заполнены следующие поля: Дата снятия.")]
        public void LeasingRemoval_WithoutDateOrReason_IsRefused(bool withDate, string reason, string message)
        {
            // The parameters go into the surname and number, so each case gets a car of its own.
            var car = new RegisteredCar("Неснятов" + withDate + reason, "НС" + withDate + reason);
            var leasing = Leased(car);
            LeasingRemoval saved = null;
            var window = RemoveLeasing(leasing, x =>
            {
                // A missing date is null, which is how an empty date editor reaches the model.
                x.RemovalDate = withDate ? new DateTime(2026, 4, 10) : (DateTime?)null;
                x.RemovalReason = reason;
            }, x => saved = x);
            Assert.Null(saved);
            // Exactly one message, listing each missing field in that case.
            Assert.Equal(new[] { message }, window.Messages);
            // Nothing is stored for the leasing.
            Assert.Null(new LeasingRemovalDAO(new UnitOfWork()).GetByLeasingId(leasing.Id));
        }

        [Theory]
        [InlineData(false, null, "12345", null, 0, "Не заполнено поле серия ОСАГО.")]
        [InlineData(false, "ХХХ", null, null, 0, "Не заполнено поле номер ОСАГО.")]
        [InlineData(false, "ХХХ", "", null, 0, "Не заполнено поле номер ОСАГО.")]
        [InlineData(true, null, null, null, 0, "Не заполнено поле номер ОСАГО.")]
        [InlineData(false, "ХХХ", "12345", null, -1, "Дата окончания ОСАГО не может быть меньше даты начала.")]
        [InlineData(true, null, null, "Н-77", -1, "Дата окончания ОСАГО не может быть меньше даты начала.")]
        public void Policy_WithoutItsNumberOrEndingBeforeItStarts_IsRefused(bool notStandard, string serie, string number, string notStandardNumber, int endDays, string message)
        {
            // A null number adds nothing to the names and an empty one adds "0". Row two ends
            // "False" and row three "False0", which keeps each case's car apart.
            var car = new RegisteredCar("Неполисов" + message.Length + notStandard + number?.Length, "НП" + message.Length + notStandard + number?.Length);
            var added = AddPolicy(car.View.Car_Id.Value, x =>
            {
                x.NotStandardPolicy = notStandard;
                x.Serie = serie;
                // Left unset when null, so those rows keep the dialog's own empty number.
                if (number != null)
                    x.OsagoNumber = number;
                x.NotStandardNumber = notStandardNumber;
                x.StartDate = new DateTime(2026, 3, 15);
                // With 0 the end date stays as the dialog sets it; with -1 it falls one day before
                // the start.
                if (endDays != 0)
                    x.EndDate = x.StartDate.Value.AddDays(endDays);
            });
            // Refused: no save finished.
            Assert.Null(added.Item2);
            // Exactly one message; for a non-standard policy, a missing non-standard number is
            // reported with the number message.
            Assert.Equal(new[] { message }, added.Item1.Messages);
            // Nothing stored for the car.
            Assert.Empty(new OsagoDAO(new UnitOfWork()).Get(car.View.Car_Id.Value));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PolicyType_KeepsOnlyItsOwnNumber_AndIsReadBackFromTheStoredPolicy(bool notStandard)
        {
            var car = new RegisteredCar("Типов" + notStandard, "ТП" + notStandard);
            var added = AddPolicy(car.View.Car_Id.Value, x =>
            {
                // Both kinds of number are typed first; the type then picked clears the other kind.
                x.Serie = "ААА";
                x.OsagoNumber = "777";
                x.NotStandardNumber = "СТР-42";
                // Set last, so choosing the kind clears the number of the other kind typed above.
                x.NotStandardPolicy = notStandard;
            });
            var window = added.Item1;
            Assert.True(added.Item2 != null, string.Join("; ", window.Messages));
            // Standard: serie and number editable, non-standard number not; non-standard: the
            // reverse.
            Assert.Equal(new[] { !notStandard, !notStandard, notStandard },
                new[] { window.Editable("edSerie"), window.Editable("edNumber"), window.Editable("edNotStandardNumber") });
            var policy = new OsagoDAO(new UnitOfWork()).Get(car.View.Car_Id.Value).Single();
            // A standard policy keeps "ААА" and "777" padded to "0000000777". A non-standard one
            // keeps only "СТР-42".
            Assert.Equal(notStandard ? new[] { null, null, "СТР-42" } : new[] { "ААА", "0000000777", null },
                new[] { policy.Serie, policy.Number, policy.NotStandardNumber });
            OsagoWindow again = new OsagoWindow();
            OsagoEditViewModel reopened = null;
            // Reopened in Edit, the view model must read the kind back from the stored policy.
            Printing.Run(() => reopened = again.Open(ExecuteType.Edit, policy));
            Assert.Equal(notStandard, reopened.NotStandardPolicy);
            // The editor state must follow the kind that was read back.
            Assert.Equal(notStandard, again.Editable("edNotStandardNumber"));
        }
    }
}
