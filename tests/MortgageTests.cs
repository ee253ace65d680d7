/*
 * Drives the pledge dialogs and the pledges tab of an owner's cars against a real database, with
 * test subclasses standing in for the windows. MortgageWindow and PledgeTabControl re-implement
 * the view interfaces so that the view models reach their recorded messages, scripted car picker
 * and scripted edit forms in place of real dialogs. Static helpers seed an owner, a car, a pledgee
 * and two certificate blanks. Each test then runs a dialog's commands inside Printing.Run or
 * Printing.One and checks what the database and the car views hold afterwards. The pledge dialog
 * is always confirmed twice: the first OK stores the pledge and the second closes the dialog.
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
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The pledge dialog, its car picker answered by the test and its messages recorded.</summary>
    public class MortgageWindow : MortgageOperationEditWinForm, IMortgageOperation, IView
    {
        /// <summary>
        /// Every text the view model asks this window to show, in order; tests join them into
        /// assertion messages so a failed save explains itself.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>What the car picker returns.</summary>
        public List<CarView> Picked { get; } = new List<CarView>();

        /// <summary>
        /// Because the class lists IMortgageOperation again, the interface maps to this hiding
        /// member, so the view model's add-cars command receives exactly the cars the test put in
        /// Picked.
        /// </summary>
        public new List<CarView> SelectedCars => Picked;

        /// <summary>
        /// Calls the form's own factory directly, so no window is shown; the cast holds only while
        /// that factory builds a MortgageOperationEditViewModel.
        /// </summary>
        public MortgageOperationEditViewModel Open(ExecuteType executeType, MortgageOperation item, params object[] properties)
        {
            return (MortgageOperationEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        /// <summary>
        /// These overloads all funnel into the four-argument one, so every message is recorded
        /// whichever overload the view model calls.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // OK is returned to every question, so any confirmation the view model asks for is
            // accepted and the flow carries on.
            return MessageBoxResult.OK;
        }
    }

    /// <summary>The pledge removal dialog as the owner's pledges open it.</summary>
    public class MortgageRemovalWindow : MortgageRemovalEditWinForm
    {
        public IAbstractEditViewModel<MortgageRemoval> Open(MortgageOperation operation)
        {
            // Always opens in insert mode with no item; the pledge being removed is passed as the
            // only property.
            return CreateEditViewModel(ExecuteType.Insert, null, new object[] { operation });
        }
    }

    /// <summary>The owner's cars on the pledges tab, its removal dialog saved by the test as opened; every question answered Yes.</summary>
    public class PledgeTabControl : ConstraintTabControl, ICarDataControlView
    {
        /// <summary>
        /// Counts how many times the removal form was asked to open, so a test can tell a removal
        /// from the cancel question that replaces it.
        /// </summary>
        public int RemovalsOpened { get; private set; }

        public PledgeTabControl()
        {
            // Starts on the same tab index that DeleteFromThePledgesTab sets on its plain control.
            SelectedTabIndex = 2;
        }

        /// <summary>
        /// A new instance is built on each read; hiding the base property through the re-listed
        /// ICarDataControlView makes the tab view model get this scripted form.
        /// </summary>
        public new IExecutableForm<MortgageRemoval> MortgageRemovalEditForm => new ScriptedForm<MortgageRemoval>((type, item, after, properties) =>
        {
            RemovalsOpened++;
            // The pledge comes in as the first property the tab passes, and the removal is saved
            // at once with no user input.
            var dialog = new MortgageRemovalWindow().Open((MortgageOperation)properties[0]);
            // The tab's after-action is chained to the dialog's finish, so the tab refreshes as it
            // would after a real save.
            dialog.ExecutionFinished += x => after(x);
            dialog.SaveAndExitCommand.Execute(null);
        });

        /// <summary>What the user does in the pledge dialog that the tab opens.</summary>
        public Action<MortgageOperationEditViewModel> PledgeScript { get; set; }

        /// <summary>
        /// Explicit implementation, so only calls made through IDataView&lt;MortgageOperation&gt;
        /// get this scripted pledge dialog.
        /// </summary>
        IExecutableForm<MortgageOperation> IDataView<MortgageOperation>.EditForm => new ScriptedForm<MortgageOperation>((type, item, after, properties) =>
        {
            var dialog = new MortgageWindow().Open(type, item, properties);
            dialog.ExecutionFinished += x => after(x);
            // PledgeScript must be set before the tab opens the pledge dialog; it alone decides
            // whether the dialog is saved, cancelled or left open.
            PledgeScript(dialog);
        });
    }

    /// <summary>
    /// Shares the Database collection with the other test classes, so xUnit does not run these
    /// tests in parallel with them.
    /// </summary>
    [Collection("Database")]
    public class MortgageTests
    {
        /// <summary>
        /// Starting blank number, ten times the last five digits of the clock ticks, shared by all
        /// tests in the class and raised by one per blank; for ticks ending in 12345 it starts at
        /// 123450 and the first two blanks are 123451 and 123452. Its largest start, 999990, fits
        /// easily in an int.
        /// </summary>
        private static int _blank = (int)(DateTime.Now.Ticks % 100000) * 10;

        /// <summary>A pledgee and two pledge certificate blanks in stock (the reference data has none).</summary>
        private static long Mortgagee(string name)
        {
            using (var context = new UnitOfWork())
            {
                // Reuses an existing blank subtype with that special document type id, adding one
                // only if none is found, so repeated runs do not pile up subtypes.
                var subtype = context.Set<Subtype>().FirstOrDefault(x => x.SpecialDocumentType_Id == 6)
                              ?? context.Set<Subtype>().Add(new Subtype { Name = "Свидетельство о залоге", SpecialDocumentType_Id = 6 });
                var block = context.Set<SpecialDocumentBlock>().Add(new SpecialDocumentBlock { Serie = "ЗЛ", Subtype = subtype });
                // Two blanks are stocked because a single pledge stores two blank links, as the
                // first test asserts; they need not be saved first, as one SaveChanges stores
                // block, blanks and company together.
                context.Set<Platform.Core.Data.SpecialDocument>().Add(new Platform.Core.Data.SpecialDocument { SpecialDocumentBlock = block, Number = ++_blank });
                context.Set<Platform.Core.Data.SpecialDocument>().Add(new Platform.Core.Data.SpecialDocument { SpecialDocumentBlock = block, Number = ++_blank });
                var company = context.Set<MortgageCompany>().Add(new MortgageCompany { Name = name, Address = "г. Тестов, ул. Банковская, 1", IsActive = true, Inspectorate_Id = 1 });
                context.SaveChanges();
                return company.Id;
            }
        }

        /// <summary>A car registered to an owner of its own, who has a number in the register of owners.</summary>
        private static RegisteredCar Car(string surname, string workNumber)
        {
            var car = new RegisteredCar(surname, workNumber);
            using (var context = new UnitOfWork())
            {
                // The owner gets register number 700000 plus its id, so person 42 becomes 700042
                // and no two test owners collide.
                context.Set<PhysicalPerson>().Find(car.Person.Id).Number = 700000 + car.Person.Id;
                context.SaveChanges();
            }
            return car;
        }

        /// <summary>A second car registered to the owner of the car given.</summary>
        private static CarView SecondCar(RegisteredCar car, string workNumber)
        {
            using (var context = new UnitOfWork())
            {
                var second = context.Set<Car>().Add(new Car { IssueYear = 2016, VIN = "VIN" + workNumber, Mark_Id = 1 });
                // Saved first so the car gets its generated id before the operation that links it
                // to the owner refers to it.
                context.SaveChanges();
                context.Set<CarOperation>().Add(new CarOperation
                {
                    OperationType_Id = 8, OperationDate = new DateTime(2026, 1, 16), Person_Id = car.Person.Id, Car_Id = second.Id,
                    Inspectorate_Id = 1, Inspector_Id = 1, Color = "СИНИЙ", WorkNumber = workNumber, PsmSerie = "ТС", PsmNumber = 124
                });
                context.SaveChanges();
                // The view is read through the same context that just saved the operation, so it
                // already shows the second car as registered.
                return new CarViewDAO(context).GetByCarId(second.Id);
            }
        }

        private static CarView View(long? carId)
        {
            // Reads a fresh view from a new unit of work, so tests see what the database holds now
            // and not a cached row; carId must have a value.
            return new CarViewDAO(new UnitOfWork()).GetByCarId(carId.Value);
        }

        private static void FillAgreement(MortgageOperationEditViewModel viewModel, long mortgagee, string number)
        {
            viewModel.Model.Mortgagee_Id = mortgagee;
            viewModel.Model.MortgageContractNumber = number;
            viewModel.Model.AgreementDate = new DateTime(2026, 2, 1);
            viewModel.Model.AgreementEndDate = new DateTime(2028, 2, 1);
            // Agreement date, end date, number, pledgee and price are set together, which every
            // test here needs before the dialog will save.
            viewModel.AgreementPrice = 1000000m;
        }

        /// <summary>The car pledged through the pledge dialog (OK twice), as the pledges tab then lists it.</summary>
        private static MortgageOperation Pledge(RegisteredCar car, long mortgagee, string number)
        {
            MortgageOperation saved = null;
            Printing.Run(() =>
            {
                // Opened in create mode with 32L, the owner and the car's registration operation,
                // the same arguments the first test uses for a single-car pledge.
                var viewModel = new MortgageWindow().Open(ExecuteType.Create, null, 32L, car.Person.Id, car.Operation.Id);
                viewModel.ExecutionFinished += x => saved = x;
                FillAgreement(viewModel, mortgagee, number);
                viewModel.SaveAndExitCommand.Execute(null);
                // Two OK presses as in the first test; saved stays null if the pledge was refused
                // and is only set once the dialog finishes.
                viewModel.SaveAndExitCommand.Execute(null);
            });
            return saved;
        }

        /// <summary>Clicks OK in the car removal dialog once it shows, with the date given.</summary>
        private static Timer AnswerCarRemoval(DateTime date)
        {
            // Polls every 50 ms; a Windows Forms timer ticks on the UI thread's message loop, so
            // it can answer a dialog that opens on that thread.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<MortgageCarRemovalEditWinForm>().FirstOrDefault();
                // Ticks that find no removal dialog yet do nothing and wait for the next tick.
                if (form == null) return;
                // Single throws unless the dialog has exactly one date editor among its direct
                // child controls.
                var edit = form.Controls.OfType<IS.DaldeNia.UI.Common.WinControls.CurrentDateEdit>().Single();
                edit.EditValue = date;
                // Stopped before the click so a later tick cannot press OK a second time.
                timer.Stop();
                form.AcceptButton.PerformClick();
            };
            return timer;
        }

        [Fact]
        public void Pledge_OfACar_PrintsItsCertificate_AndIsRemoved()
        {
            var car = Car("Залогов", "ЗЛ1001");
            var mortgagee = Mortgagee("БАНК ЗАЛОГОВЫЙ");
            MortgageOperation saved = null;
            MortgageWindow window = null;
            var certificate = Printing.One(() =>
            {
                window = new MortgageWindow();
                var viewModel = window.Open(ExecuteType.Create, null, 32L, car.Person.Id, car.Operation.Id);
                viewModel.ExecutionFinished += x => saved = x;
                FillAgreement(viewModel, mortgagee, "ДЗ-17");
                // The first OK stores the pledge and allows printing, the second closes the dialog.
                viewModel.SaveAndExitCommand.Execute(null);
                // The joined messages show why the first OK did not store the pledge when printing
                // is not allowed.
                Assert.True(viewModel.AllowPrint, string.Join("; ", window.Messages));
                viewModel.PrintMortgage();
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.Contains("ДЗ-17", certificate);
            Assert.Contains("БАНК ЗАЛОГОВЫЙ", certificate);
            Assert.Contains("ЗЛ1001", certificate);
            // The car view read again from the database must now count the car as pledged.
            Assert.True(View(car.View.Car_Id).IsInMortgage);
            var stored = new UnitOfWork().Set<MortgageOperation>().Single(x => x.Id == saved.Id);
            // Both blanks stocked by Mortgagee must be linked to the stored pledge.
            Assert.Equal(2, stored.OperationSpecialDocument.Count(x => x.SpecialDocument_Id != null));

            MortgageRemoval removal = null;
            Printing.Run(() =>
            {
                // Removal is opened on the pledge as freshly loaded from the database, not on the
                // object the dialog returned.
                var viewModel = new MortgageRemovalWindow().Open(stored);
                viewModel.ExecutionFinished += x => removal = x;
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.NotNull(removal);
            Assert.Equal(saved.Id, new UnitOfWork().Set<MortgageRemoval>().Single(x => x.Id == removal.Id).MortgageOperation_Id);
            // Once the removal is stored, the same car must no longer show as pledged.
            Assert.False(View(car.View.Car_Id).IsInMortgage);
        }

        [Fact]
        public void GroupPledge_RemovesOneCarFromThePledge_AndReturnsIt()
        {
            var car = Car("Группов", "ЗЛ2001");
            var second = SecondCar(car, "ЗЛ2002");
            var mortgagee = Mortgagee("БАНК ГРУППОВОЙ");
            MortgageOperation saved = null;
            MortgageWindow window = null;
            MortgageOperationEditViewModel viewModel = null;
            Printing.Run(() =>
            {
                window = new MortgageWindow();
                // 34L with only the owner and no car operation, so the cars come from the picker.
                viewModel = window.Open(ExecuteType.Create, null, 34L, car.Person.Id);
                viewModel.ExecutionFinished += x => saved = x;
                FillAgreement(viewModel, mortgagee, "ДЗ-34");
                window.Picked.Add(car.View);
                window.Picked.Add(second);
                var commands = viewModel.Bars[0].Commands;
                // commands[0] adds the picked cars through the re-implemented SelectedCars, so
                // both cars land in the pledge.
                commands[0].Execute(null);
                Assert.Equal(2, viewModel.MortgagedCarCollection.Count);

                viewModel.MortgagedCarCollection.MoveCurrentTo(viewModel.MortgagedCarCollection.Cast<CarView>().Single(x => x.Car_Id == second.Car_Id));
                // Started before commands[2] so it is already polling when the removal dialog
                // appears; the assertion after that call expects the removal date to be set by
                // then.
                var timer = AnswerCarRemoval(new DateTime(2026, 3, 1));
                timer.Start();
                commands[2].Execute(null);
                // Only the second car carries the removal date; the first stays in the pledge.
                Assert.Equal(new DateTime(2026, 3, 1), viewModel.Model.MortgagedCar.Single(x => x.CarOperation.Car_Id == second.Car_Id).MortgageRemovalDate);
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.True(saved != null, string.Join("; ", window.Messages));
            Assert.True(View(car.View.Car_Id).IsInMortgage);
            Assert.False(View(second.Car_Id).IsInMortgage);
            // The car view reports the same removal date that the dialog was given.
            Assert.Equal(new DateTime(2026, 3, 1), View(second.Car_Id).MortgageCarRemovalDate);

            // The same command on a removed car returns it to the pledge.
            Printing.Run(() =>
            {
                // Reopened in edit mode on the saved pledge with no extra properties.
                var edit = new MortgageWindow().Open(ExecuteType.Edit, saved);
                edit.MortgagedCarCollection.MoveCurrentTo(edit.MortgagedCarCollection.Cast<CarView>().Single(x => x.Car_Id == second.Car_Id));
                // The same command as the removal; on a car that already has a removal date it
                // puts the car back, as the final assertion checks.
                edit.Bars[0].Commands[2].Execute(null);
                edit.SaveAndExitCommand.Execute(null);
                edit.SaveAndExitCommand.Execute(null);
            });
            Assert.True(View(second.Car_Id).IsInMortgage);
        }

        /// <summary>Deletes the pledge from the pledges tab of the owner's cars, answering Yes; the messages shown.</summary>
        private static List<string> DeleteFromThePledgesTab(RegisteredCar car, MortgageOperation saved)
        {
            // A plain tab control with no scripted forms; its Messages property holds the
            // questions the delete asked.
            var control = new ConstraintTabControl { SelectedTabIndex = 2 };
            Printing.Run(() =>
            {
                var cars = new CarDataControlViewModel(control, new PersonViewDAO(new UnitOfWork()).GetById(car.Person.Id), x => { }, () => new PersonSummuryView());
                // Single fails unless the owner has exactly one car, which Car guarantees.
                cars.SelectedItem = cars.DataCollection.Cast<CarView>().Single();
                var pledges = cars.MortgageOperationDataModel;
                // The pledge is found by id, so other pledges in the list are never deleted.
                pledges.SelectedItem = pledges.DataCollection.Cast<MortgageOperation>().Single(x => x.Id == saved.Id);
                pledges.DeleteCommand.Execute(null);
            });
            return control.Messages;
        }

        [Fact]
        public void Pledge_DeletedFromThePledgesTab_GoesWithItsCarAndBlankLinks()
        {
            var car = Car("Раззалогов", "ЗЛ4001");
            var saved = Pledge(car, Mortgagee("БАНК УДАЛЁННЫЙ"), "ДЗ-28");
            // Exactly one question is asked before the delete, and no refusal message follows.
            Assert.Equal(new[] { "Удалить запись?" }, DeleteFromThePledgesTab(car, saved));
            var stored = new UnitOfWork();
            Assert.False(stored.Set<MortgageOperation>().Any(x => x.Id == saved.Id));
            Assert.False(stored.Set<MortgagedCar>().Any(x => x.MortgageOperation_Id == saved.Id));
            // The blank links stored with the pledge must go with it too.
            Assert.False(stored.Set<OperationSpecialDocument>().Any(x => x.Operation_Id == saved.Id));
        }

        [Fact]
        public void Pledge_Removed_IsDeletedFromThePledgesTabWithItsRemoval()
        {
            var car = Car("Снятозалогов", "ЗЛ6001");
            var saved = Pledge(car, Mortgagee("БАНК СНЯТЫЙ"), "ДЗ-35");
            // The removal is saved before the delete, so the delete must also take the removal
            // with it.
            Printing.Run(() => new MortgageRemovalWindow().Open(new UnitOfWork().Set<MortgageOperation>().Single(x => x.Id == saved.Id)).SaveAndExitCommand.Execute(null));
            Assert.True(new UnitOfWork().Set<MortgageRemoval>().Any(x => x.MortgageOperation_Id == saved.Id));
            Assert.Equal(new[] { "Удалить запись?" }, DeleteFromThePledgesTab(car, saved));
            var stored = new UnitOfWork();
            Assert.False(stored.Set<MortgageOperation>().Any(x => x.Id == saved.Id));
            Assert.False(stored.Set<MortgageRemoval>().Any(x => x.MortgageOperation_Id == saved.Id));
        }

        [Fact]
        public void PledgeRemoval_PressedAgain_OffersItsCancel_AndAfterTheCancelARemovalAgain()
        {
            var car = Car("Переснятов", "ЗЛ5001");
            var saved = Pledge(car, Mortgagee("БАНК ПОВТОРНЫЙ"), "ДЗ-51");
            // Uses the scripted tab so removal forms are saved at once and counted.
            var control = new PledgeTabControl();
            Printing.Run(() =>
            {
                var cars = new CarDataControlViewModel(control, new PersonViewDAO(new UnitOfWork()).GetById(car.Person.Id), x => { }, () => new PersonSummuryView());
                cars.SelectedItem = cars.DataCollection.Cast<CarView>().Single();
                var pledges = cars.MortgageOperationDataModel;
                // Finds the removal command by its caption, searching nested command groups too.
                var removal = OperationListTests.Command(pledges, "Снятие залога");
                for (var i = 0; i < 3; i++)
                {
                    // The pledge is looked up again by id on every pass so the selection points at
                    // a row of the current DataCollection.
                    pledges.SelectedItem = pledges.DataCollection.Cast<MortgageOperation>().Single(x => x.Id == saved.Id);
                    removal.Execute(null);
                }
            });
            // Three presses give open, cancel question, open: one question and two removal forms,
            // while only one removal stays stored because the cancel took the first one away.
            Assert.Equal(new[] { "Отменить снятие залога?" }, control.Messages);
            Assert.Equal(2, control.RemovalsOpened);
            Assert.Equal(1, new UnitOfWork().Set<MortgageRemoval>().Count(x => x.MortgageOperation_Id == saved.Id));
        }

        [Fact]
        public void Pledge_ClosedWithCancel_IsStoredOnlyAfterItsOk_AndThenShownOnThePledgesTab()
        {
            var car = Car("Отменов", "ЗЛ7001");
            var mortgagee = Mortgagee("БАНК ОТМЕНЁННЫЙ");
            var control = new PledgeTabControl();
            var shown = new List<int>();
            Printing.Run(() =>
            {
                // Built on the scripted tab so the pledge command opens MortgageWindow run by
                // PledgeScript.
                var cars = new CarDataControlViewModel(control, new PersonViewDAO(new UnitOfWork()).GetById(car.Person.Id), x => { }, () => new PersonSummuryView());
                cars.SelectedItem = cars.DataCollection.Cast<CarView>().Single();
                var pledges = cars.MortgageOperationDataModel;
                var pledge = OperationListTests.Command(pledges, "Выдача свидетельства о залоге на 1 машину");
                // Cancel right after filling in, so nothing is stored and the list stays empty.
                control.PledgeScript = x => { FillAgreement(x, mortgagee, "ДЗ-70"); x.CancelCommand.Execute(null); };
                pledge.Execute(null);
                shown.Add(pledges.DataCollection.Count);
                // OK stores the pledge and keeps the dialog open for its prints; Отмена then closes it.
                control.PledgeScript = x => { FillAgreement(x, mortgagee, "ДЗ-71"); x.SaveAndExitCommand.Execute(null); x.CancelCommand.Execute(null); };
                pledge.Execute(null);
                shown.Add(pledges.DataCollection.Count);
            });
            // Counts after each run must be 0 then 1, showing the list refreshes once the pledge
            // is stored even though the dialog was closed with Cancel.
            Assert.True(new[] { 0, 1 }.SequenceEqual(shown), string.Join("; ", control.Messages));
            // Only the second pledge, the one confirmed with OK, is in the database for this
            // owner.
            Assert.Equal(new[] { "ДЗ-71" }, new UnitOfWork().Set<MortgageOperation>().Where(x => x.Person_Id == car.Person.Id).Select(x => x.MortgageContractNumber).ToArray());
        }

        [Fact]
        public void PledgeDialogs_RefuseBeforeSaving()
        {
            var car = Car("Отказов", "ЗЛ3001");
            var mortgagee = Mortgagee("БАНК ОТКАЗНОЙ");
            var messages = new List<string>();
            Printing.Run(() =>
            {
                // A group pledge without cars; no car chosen for the removal.
                var group = new MortgageWindow();
                var viewModel = group.Open(ExecuteType.Create, null, 34L, car.Person.Id);
                FillAgreement(viewModel, mortgagee, "ДЗ-0");
                // commands[2] with no car selected should give the first expected message.
                viewModel.Bars[0].Commands[2].Execute(null);
                // Saving the group pledge with no cars gives the second.
                viewModel.SaveAndExitCommand.Execute(null);
                messages.AddRange(group.Messages);

                // A single pledge with its certificates switched off.
                var single = new MortgageWindow();
                viewModel = single.Open(ExecuteType.Create, null, 32L, car.Person.Id, car.Operation.Id);
                FillAgreement(viewModel, mortgagee, "ДЗ-1");
                // Both certificate blanks are switched off, which gives the third message.
                viewModel.DepositorSpecialDocument.HasSpecialDocument = false;
                viewModel.MortgageeSpecialDocument.HasSpecialDocument = false;
                viewModel.SaveAndExitCommand.Execute(null);
                messages.AddRange(single.Messages);
            });
            // Messages are compared in the order the steps above raise them.
            Assert.Equal(new[] { "Машина не выбрана.", "Не выбрано ни одной машины.", "Должен выдаваться хотя бы один бланк!" }, messages);
            // None of the refused dialogs may have left a pledge for this owner.
            Assert.False(new UnitOfWork().Set<MortgageOperation>().Any(x => x.Person_Id == car.Person.Id));
        }
    }
}
