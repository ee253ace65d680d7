/*
 * Drives temporary registration, its deregistration and re-registration, check-ups of temporarily
 * registered cars, and other inspectorates' check-ups through the program's dialogs and lists. The
 * window subclasses record each message; TempRegistrationWindow answers with a settable result,
 * the others with OK. Helper methods open a dialog or list inside Printing.Run and let the test
 * fill the view model and press OK. They return what was saved, shown or printed. Tests then read
 * stored rows through new UnitOfWork contexts. Messages shown outside the windows go to
 * MdiManager.Answer, set by a test and reset to null in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The temporary-registration dialog as a person's temporary registrations open it, its messages answered by the test.</summary>
    public class TempRegistrationWindow : CarTempRegistrationOperationEditWinForm, IView
    {
        /// <summary>
        /// Each message in shown order; helpers return this list as failure text.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// Returned to every message, Yes unless changed.
        /// </summary>
        public MessageBoxResult Answer { get; set; } = MessageBoxResult.Yes;

        /// <summary>
        /// The properties pass to the form unchanged; Register gives the owner, a deregistration
        /// flag and a null.
        /// </summary>
        public CarTempRegistrationOperationEditViewModel Open(ExecuteType executeType, TempRegistrationOperation item, params object[] properties)
        {
            return (CarTempRegistrationOperationEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        /// <summary>
        /// Hides the base overload; calls through IView reach it because the class lists IView
        /// again.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // The same answer for any buttons, so a Yes/No question gets Yes by default.
            return Answer;
        }
    }

    /// <summary>The check-up dialog of a temporarily registered car, its messages answered by the test.</summary>
    public class TempCheckupWindow : CheckupTempRegistrationCarOperationEditWinForm, IView
    {
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// Checkup passes the operation type, the owner's id and the registration's id as
        /// properties.
        /// </summary>
        public CheckupTempRegistrationCarOperationEditViewModel Open(ExecuteType executeType, CheckupTempRegistrationCarOperation item, params object[] properties)
        {
            return (CheckupTempRegistrationCarOperationEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // Answers OK to every message, so no box blocks the thread.
            return MessageBoxResult.OK;
        }
    }

    /// <summary>
    /// The dialog of another inspectorate's check-up, its messages answered by the test; opened by
    /// the program, it lets the test fill it and presses OK until it closes (a new check-up saves
    /// first, then closes) instead of showing.
    /// </summary>
    public class OtherInspectorateCheckupWindow : CheckupOtherInspectorateEditWinForm, IView, IExecutableForm<TempRegistrationOperation>, ISpecialProductionWriteOffable, IEditOperationView
    {
        /// <summary>
        /// Messages in shown order, kept across both OK presses of Execute.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// Null unless a test sets it; the dialog reaches it through PaymentDocumentDataSelectForm
        /// below.
        /// </summary>
        public ReceiptPicker Receipts { get; set; }
        /// <summary>
        /// Explicit implementation, so only callers holding the window as IEditOperationView get
        /// the receipt picker.
        /// </summary>
        IExecutableDataForm<PersonPaymentView> IEditOperationView.PaymentDocumentDataSelectForm => Receipts;
        /// <summary>
        /// Runs on the view model before the first OK; OtherInspectorateCheckup wraps it with the
        /// car's fields.
        /// </summary>
        public Action<CheckupOtherInspectorateEditViewModel> Fill { get; set; } = x => { };
        /// <summary>
        /// Set when the view model finishes a save; stays null after a refusal.
        /// </summary>
        public TempRegistrationOperation Saved { get; private set; }
        /// <summary>The blanks the window handed to its write-off form.</summary>
        public RecordingForm<SurrenderedGrz> WriteOff { get; } = new RecordingForm<SurrenderedGrz>();

        /// <summary>
        /// Hides the base method with new, so the dialog hands blanks to WriteOff to be recorded.
        /// </summary>
        public new IExecutableForm<SurrenderedGrz> GetWriteOffForm() => WriteOff;

        public CheckupOtherInspectorateEditViewModel Open(ExecuteType executeType, TempRegistrationOperation item, params object[] properties)
        {
            return (CheckupOtherInspectorateEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        /// <summary>
        /// The class lists IExecutableForm&lt;TempRegistrationOperation&gt;, so a program that
        /// opens this dialog through that interface runs it here, filled and saved, without showing
        /// it.
        /// </summary>
        public new void Execute(ExecuteType executeType, TempRegistrationOperation item, AfterExecuteAction<TempRegistrationOperation> afterExecute = null, params object[] properties)
        {
            var viewModel = Open(executeType, item, properties);
            viewModel.ExecutionFinished += x => Saved = x;
            Fill(viewModel);
            viewModel.SaveAndExitCommand.Execute(null);
            // The first press of a new check-up only saves. A second press is needed to finish and
            // set Saved; after an edit that already finished, no second press is made.
            if (Saved == null)
                viewModel.SaveAndExitCommand.Execute(null);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.OK;
        }
    }

    [Collection("Database")]
    public class TempRegistrationTests
    {
        /// <summary>
        /// The work number takes the surname's hash code in hex, so different surnames get
        /// different numbers unless their hashes collide.
        /// </summary>
        private static PersonView Owner(string surname)
        {
            var car = new RegisteredCar(surname, "ВР" + surname.GetHashCode().ToString("X"));
            // Reads the owner's person view through a new context.
            return new PersonViewDAO(new UnitOfWork()).GetById(car.Person.Id);
        }

        /// <summary>Opens the temporary-registration dialog, lets the test fill it and presses OK twice (save, then save and close).</summary>
        private static (TempRegistrationOperation Saved, List<string> Messages) Register(ExecuteType executeType, TempRegistrationOperation item,
            object[] properties, Action<CarTempRegistrationOperationEditViewModel> fill)
        {
            // Created inside the run on the STA thread; read afterwards for its messages.
            TempRegistrationWindow window = null;
            TempRegistrationOperation saved = null;
            Printing.Run(() =>
            {
                window = new TempRegistrationWindow();
                var viewModel = window.Open(executeType, item, properties);
                // Only a finished save sets it, so a refusal returns null with its messages.
                viewModel.ExecutionFinished += x => saved = x;
                fill(viewModel);
                // The first OK saves; the second saves again and closes.
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            return (saved, window.Messages);
        }

        /// <summary>A new temporary registration of the owner, as the owner's temporary registrations' register command opens it (the owner, no deregistration).</summary>
        private static (TempRegistrationOperation Saved, List<string> Messages) RegisterNew(PersonView owner, string grz, int issueYear = 2018)
        {
            // Properties as the owner's list gives them: the owner, false for no deregistration,
            // then null.
            return Register(ExecuteType.Add, null, new object[] { owner, false, null }, viewModel =>
            {
                // Mark 1, the mark RegisteredCar gives its cars.
                viewModel.Mark = new MarkDAO(new UnitOfWork()).GetById(1);
                viewModel.Model.IssueYear = issueYear;
                viewModel.Model.GRZNumber = grz;
            });
        }

        private static TempRegistrationView View(long id)
        {
            // Null when no view row has the id.
            return new UnitOfWork().Set<TempRegistrationView>().SingleOrDefault(x => x.Id == id);
        }

        [Fact]
        public void TempRegistration_ThroughTheDialog_IsShown_AndTakenOffAsTheOwnersListDoes()
        {
            var owner = Owner("Временов");
            var (saved, messages) = RegisterNew(owner, "1234 ТА 77");
            Assert.True(saved != null, string.Join("; ", messages));
            var view = View(saved.Id);
            // By default the end date is a year from today and no deregistration date is set.
            Assert.Equal(new object[] { owner.Id, "1234 ТА 77", DateTime.Today.AddYears(1), null },
                new object[] { view.Person_Id, view.GRZNumber, view.EndDate, view.DeregistrationDate });

            // The owner's temporary registrations' TempDeregistrationCommand: the same dialog on the registration, with the owner and the deregistration flag.
            var (off, offMessages) = Register(ExecuteType.Update, new TempRegistrationOperation { Id = saved.Id }, new object[] { owner, true },
                viewModel => viewModel.Model.DeregistrationDate = DateTime.Today);
            Assert.True(off != null, string.Join("; ", offMessages));
            // Read back from the view.
            Assert.Equal(DateTime.Today, View(saved.Id).DeregistrationDate);
        }

        [Fact]
        public void TempRegistration_ShownWithItsBindings_StoresTheOwnerPickedInItsPicker()
        {
            var owner = Owner("Арендов");
            using (var context = new UnitOfWork())
            {
                // Next free id done by hand: on an empty table Max gives null through the long?
                // cast and the id becomes 0 + 1 = 1. With ids up to 41 it becomes 42.
                var id = (context.Set<TempRegistrationOwner>().Max(x => (long?)x.Id) ?? 0) + 1;
                // The id is part of the name, so the owner picked by name is this one.
                context.Set<TempRegistrationOwner>().Add(new TempRegistrationOwner { Id = id, Name = "ООО «Аренда-" + id + "»", IsActive = true, Inspectorate_Id = 1 });
                context.SaveChanges();
            }
            var window = new TempRegistrationWindow();
            TempRegistrationOperation saved = null;
            string picked = null;
            var errors = new List<string>();
            // Collects exceptions Windows Forms reports on the UI thread, which a binding error
            // would otherwise only show.
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception.Message);
            Printing.Run(() =>
            {
                // Attached inside the run, on the thread whose exceptions it should see, and
                // detached at the end of the run.
                Application.ThreadException += onError;
                var viewModel = window.Open(ExecuteType.Add, null, owner, false, null);
                viewModel.ExecutionFinished += x => saved = x;
                // The empty owner reaches the picker through its binding as the window shows.
                window.Show();
                // Picks the first owner in the picker and returns its name.
                picked = Picker.PickFirst(window, "tempRegistrationOwnerControl1");
                viewModel.Mark = new MarkDAO(new UnitOfWork()).GetById(1);
                viewModel.Model.IssueYear = 2018;
                viewModel.Model.GRZNumber = "6789 ТМ 77";
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
                window.Close();
                Application.ThreadException -= onError;
            });
            // No binding or UI-thread exception happened while the window showed or saved.
            Assert.Empty(errors);
            Assert.True(saved != null, string.Join("; ", window.Messages));
            // Include loads the owner; ?. turns no owner into null, which fails against the picked
            // name.
            Assert.Equal(picked, new UnitOfWork().Set<TempRegistrationOperation>().Include(x => x.TempRegistrationOwner).Single(x => x.Id == saved.Id).TempRegistrationOwner?.Name);
        }

        [Fact]
        public void ReRegistration_AsTheOwnersListDoes_MakesANewRegistration_AndKeepsTheArchivedOne()
        {
            var owner = Owner("Перерегистров");
            var (saved, _) = RegisterNew(owner, "5678 ТА 77");
            // Deregisters first, so the registration being cloned is archived.
            Register(ExecuteType.Update, new TempRegistrationOperation { Id = saved.Id }, new object[] { owner, true },
                viewModel => viewModel.Model.DeregistrationDate = DateTime.Today);

            // The owner's temporary registrations' TempReRegistrationCommand: the dialog cloning the registration, with the list's properties.
            var (again, messages) = Register(ExecuteType.Clone, new TempRegistrationOperation { Id = saved.Id }, new object[] { owner, false, null },
                viewModel => viewModel.Model.EndDate = DateTime.Today.AddYears(2));
            // Must be a new row, not the original saved again.
            Assert.True(again != null && again.Id != saved.Id, string.Join("; ", messages));
            // The old registration keeps its deregistration date, and the new one keeps the plate.
            // Its deregistration date follows the new end date two years ahead.
            Assert.Equal(new object[] { DateTime.Today, "5678 ТА 77", DateTime.Today.AddYears(2) },
                new object[] { View(saved.Id).DeregistrationDate, View(again.Id).GRZNumber, View(again.Id).DeregistrationDate });
        }

        [Theory]
        [InlineData(null, "Отсутствует дата снятия с учёта")]
        [InlineData(1, "Дата снятия с учёта не должна быть больше текущей даты")]
        public void Deregistration_WithoutADateOrADateAhead_IsRefused(int? daysAhead, string message)
        {
            // Each case makes a new owner under the same surname.
            var owner = Owner("Снятов");
            var registered = RegisterNew(owner, "2345 ТВ 77").Saved;
            var (off, messages) = Register(ExecuteType.Update, new TempRegistrationOperation { Id = registered.Id }, new object[] { owner, true },
                viewModel => viewModel.Model.DeregistrationDate = daysAhead == null ? (DateTime?)null : DateTime.Today.AddDays(daysAhead.Value));
            Assert.Null(off);
            // The first message is the refusal; later ones are not checked.
            Assert.Equal(message, messages.First());
            // The refused update left no date.
            Assert.Null(View(registered.Id).DeregistrationDate);
        }

        [Fact]
        public void TempRegistration_EndDateChanged_MovesTheDeregistrationDateWithIt()
        {
            var owner = Owner("Сроков");
            var (saved, messages) = Register(ExecuteType.Add, null, new object[] { owner, false, null }, viewModel =>
            {
                viewModel.Mark = new MarkDAO(new UnitOfWork()).GetById(1);
                viewModel.Model.IssueYear = 2018;
                viewModel.Model.GRZNumber = "3456 ТЕ 77";
                // Six months instead of the default year.
                viewModel.Model.EndDate = DateTime.Today.AddMonths(6);
            });
            Assert.True(saved != null, string.Join("; ", messages));
            var view = View(saved.Id);
            // The deregistration date moved with the end date to six months ahead.
            Assert.Equal(new DateTime?[] { DateTime.Today.AddMonths(6), DateTime.Today.AddMonths(6) }, new[] { view.EndDate, view.DeregistrationDate });
        }

        [Theory]
        [InlineData(null, 2018, "Не заполнено поле \"Гос. рег. знак\".")]
        [InlineData("4567 ТК 77", 1929, "Год выпуска машины не может быть меньше 1930-го года или больше текущего.")]
        public void TempRegistration_WithoutAPlateOrWithAYearOutOfRange_IsRefused(string grz, int issueYear, string message)
        {
            var owner = Owner("Пустых");
            // A null plate leaves GRZNumber empty.
            var (saved, messages) = RegisterNew(owner, grz, issueYear);
            Assert.Null(saved);
            Assert.Equal(message, messages.First());
            // Nothing stored for the owner.
            Assert.False(new UnitOfWork().Set<TempRegistrationOperation>().Any(x => x.Person_Id == owner.Id));
        }

        /// <summary>Opens the check-up dialog on the temporary registration as the checkups grid of the temporary registrations does, fills it, presses OK, prints, presses OK.</summary>
        private static (CheckupTempRegistrationCarOperation Saved, List<string> Messages, string[] Printed) Checkup(PersonView owner, long tempRegistrationId,
            Action<CheckupTempRegistrationCarOperationEditViewModel> fill, Action<CheckupTempRegistrationCarOperationEditViewModel> print = null)
        {
            // Created in the run so its messages can be returned after it.
            TempCheckupWindow window = null;
            CheckupTempRegistrationCarOperation saved = null;
            var printed = Printing.Run(() =>
            {
                window = new TempCheckupWindow();
                // Create with no item; properties are the check-up operation type, the owner's id
                // and the registration's id.
                var viewModel = window.Open(ExecuteType.Create, null, PlatformOperationTypeConsts.CheckupOperation, owner.Id, tempRegistrationId);
                viewModel.ExecutionFinished += x => saved = x;
                fill(viewModel);
                // The first OK saves. print then runs on the saved check-up, and the second OK
                // closes the dialog.
                viewModel.SaveAndExitCommand.Execute(null);
                print?.Invoke(viewModel);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            // printed holds the text of each file written during the run, ordered by file name.
            return (saved, window.Messages, printed);
        }

        [Fact]
        public void Checkup_OfATemporarilyRegisteredCar_IsSaved_AndItsActAndCouponArePrinted()
        {
            var owner = Owner("Осмотров");
            var registration = RegisterNew(owner, "6789 ТМ 77").Saved;
            var (saved, messages, printed) = Checkup(owner, registration.Id, viewModel => viewModel.Model.SpecialMarks = "ТО на выезде",
                viewModel =>
                {
                    // Prints the coupon and the act; each writes an output file.
                    viewModel.PrintCheckupNew(0);
                    viewModel.PrintCheckup();
                });
            Assert.True(saved != null, string.Join("; ", messages));
            var stored = new UnitOfWork().Set<CheckupTempRegistrationCarOperation>().Single(x => x.Id == saved.Id);
            // Without a result picked the check-up is stored as passed, with the next check-up a
            // year from today.
            Assert.Equal(new object[] { registration.Id, CheckupResultConsts.Passed, DateTime.Today.AddYears(1) },
                new object[] { stored.TempRegistrationOperation_Id, stored.CheckupResult_Id, stored.NextCheckupDate?.Date });
            // The registration's view shows the same next check-up date.
            Assert.Equal(DateTime.Today.AddYears(1), View(registration.Id).NextCheckupDate?.Date);
            // At least the two prints' files; the count is the failure text.
            Assert.True(printed.Length >= 2, printed.Length.ToString());
            // The plate appears in at least one printed text.
            Assert.Contains(printed, x => x.Contains("6789 ТМ 77"));
        }

        [Fact]
        public void Checkup_DeletedFromTheCheckupsGridAfterItsBlankLinksWereLoaded_GoesWithThemAndFreesTheCoupon()
        {
            var owner = Owner("Удалосмотров");
            using (var context = new UnitOfWork())
            {
                // Gives the owner a Number offset by its id, so owners of different tests differ.
                context.Set<Person>().Find(owner.Id).Number = 800000 + owner.Id;
                context.SaveChanges();
            }
            // Read again so the person view carries the new number.
            owner = new PersonViewDAO(new UnitOfWork()).GetById(owner.Id);
            var registration = RegisterNew(owner, "6789 ТУ 77").Saved;
            // Adds one free blank to block 4, which Stock lists as check-up coupons, for the
            // check-up below to take.
            Stock.Add(4);
            // An empty fill; the check-up takes a coupon by itself.
            var saved = Checkup(owner, registration.Id, viewModel => { }).Saved;
            // The coupon linked to the saved check-up; Single proves there is one.
            var coupon = new UnitOfWork().Set<OperationSpecialDocument>()
                .Single(x => x.Operation_Id == saved.Id && x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup).SpecialDocument_Id;
            var list = new TempRegistrationList();
            Printing.Run(() =>
            {
                var registrations = new CarTempRegistrationOperationDataViewModel(list, owner, x => { }, () => new PersonSummuryView());
                // The owner has a single temporary registration.
                registrations.SelectedItem = registrations.DataCollection.Cast<TempRegistrationView>().Single();
                var checkups = registrations.CheckupTempRegistrationCarOperationDataModel;
                checkups.SelectedItem = checkups.DataCollection.Cast<CheckupTempRegistrationCarOperation>().Single(x => x.Id == saved.Id);
                // The blank links are loaded before the delete, as the grid would have them.
                Assert.NotEmpty(checkups.SelectedItem.OperationSpecialDocument);
                // Deletes the selected check-up; its confirmation goes to the list's messages.
                checkups.DeleteCommand.Execute(null);
            });
            // Only the confirmation was shown.
            Assert.Equal(new[] { "Удалить запись?" }, list.Messages);
            var stored = new UnitOfWork();
            Assert.False(stored.Set<CheckupTempRegistrationCarOperation>().Any(x => x.Id == saved.Id));
            // Both the check-up's links and any link to its coupon are gone, so the coupon is free
            // again.
            Assert.False(stored.Set<OperationSpecialDocument>().Any(x => x.Operation_Id == saved.Id || x.SpecialDocument_Id == coupon));
            // Its paid actions went with it.
            Assert.False(stored.Set<PaidAction>().Any(x => x.Operation_Id == saved.Id));
        }

        [Fact]
        public void Checkup_WithACouponButAFailedResult_IsNotSaved()
        {
            var owner = Owner("Неисправов");
            var registration = RegisterNew(owner, "6789 ТН 77").Saved;
            var (saved, messages, _) = Checkup(owner, registration.Id, viewModel =>
            {
                // Not passed, while a coupon is still asked for.
                viewModel.CheckupResult = new CheckupResultDAO(new UnitOfWork()).GetById(CheckupResultConsts.NotPassed);
                viewModel.CheckupSpecialDocument.HasSpecialDocument = true;
            });
            Assert.Null(saved);
            // The refusal message is among the messages.
            Assert.Contains("Недопустима выдача талона при непрохождении ТО.", messages);
            // Nothing stored for the registration.
            Assert.False(new UnitOfWork().Set<CheckupTempRegistrationCarOperation>().Any(x => x.TempRegistrationOperation_Id == registration.Id));
        }

        [Fact]
        public void Checkup_WithItsFeeWaived_KeepsTheWaiverWhenItsCouponIsTakenAgainInEdit()
        {
            var owner = Owner("Льготов");
            var registration = RegisterNew(owner, "6791 ТМ 77").Saved;
            // Two coupons: one for the save, one for the refresh in the edit.
            Stock.Add(4, 4);
            // Waives the fee before saving.
            var (saved, messages, _) = Checkup(owner, registration.Id, viewModel => viewModel.IsNotGetTax = true);
            // The waiver was stored with the check-up.
            Assert.True(saved != null && saved.IsNotGetTax, string.Join("; ", messages));
            CheckupTempRegistrationCarOperationEditViewModel edited = null;
            Printing.Run(() =>
            {
                edited = new TempCheckupWindow().Open(ExecuteType.Edit, saved);
                // Takes a coupon again in edit, which reruns the check-up's charges.
                edited.CheckupSpecialDocument.RefreshCommand.Execute(null);
            });
            Assert.True(edited.IsNotGetTax);
            var types = new Platform.DAL.Common.PaidActionTypeDAO(new UnitOfWork());
            // No paid action of a type in the SpipdTAxPayment group came back with the coupon.
            Assert.DoesNotContain(edited.Model.PaidAction, x => types.GetById(x.PaidActionType_Id.Value).PaymentGroup_Id == PaymentGroupConsts.SpipdTAxPayment);
        }

        [Fact]
        public void OtherInspectorateCheckup_ThroughItsDialog_SavesTheCarWithItsCheckup()
        {
            var owner = Owner("Приезжев");
            TempRegistrationOperation saved = null;
            OtherInspectorateCheckupWindow window = null;
            Printing.Run(() =>
            {
                window = new OtherInspectorateCheckupWindow();
                // Add with the owner, false and null, as the owner's list opens it.
                var viewModel = window.Open(ExecuteType.Add, null, owner, false, null);
                viewModel.ExecutionFinished += x => saved = x;
                viewModel.Mark = new MarkDAO(new UnitOfWork()).GetById(1);
                viewModel.Model.IssueYear = 2017;
                viewModel.Model.GRZNumber = "7890 ТР 77";
                // The OSAGO series and the presented SVR, typed into their boxes.
                window.Show();
                var typed = new Dictionary<string, object> { { "edSerie", "ХХХ" }, { "specialDocumentSerieEdit3", "СА" }, { "specialDocumentNumberEdit3", 123456 },
                    { "autoCompleteEdit4", "Гостехнадзор Тестова" }, { "currentDateEdit3", new DateTime(2025, 5, 6) } };
                foreach (var box in typed)
                {
                    // Each box must exist exactly once in the window.
                    var edit = (BaseEdit)window.Controls.Find(box.Key, true).Single();
                    edit.EditValue = box.Value;
                    // WriteValue pushes the value into the bound model at once, without waiting
                    // for focus to leave the box.
                    edit.DataBindings["EditValue"].WriteValue();
                }
                // The first OK saves; the second closes.
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
                window.Close();
            });
            Assert.True(saved != null, string.Join("; ", window.Messages));
            // Include loads the check-up saved with the car.
            var stored = new UnitOfWork().Set<TempRegistrationOperation>().Include("CheckupTempRegistrationOperation").Single(x => x.Id == saved.Id);
            Assert.Equal(new object[] { owner.Id, "7890 ТР 77", true }, new object[] { stored.Person_Id, stored.GRZNumber, stored.IsCheckup });
            // The OSAGO series and the presented SVR's fields, as typed into their boxes.
            Assert.Equal(new object[] { "ХХХ", "СА", 123456, "Гостехнадзор Тестова", new DateTime(2025, 5, 6) },
                new object[] { stored.OsagoSerie, stored.DiscardSvrSerie, stored.DiscardSvrNumber, stored.DiscardSvrIssued, stored.DiscardSvrIssueDate });
            var checkup = stored.CheckupTempRegistrationOperation.Single();
            // The check-up passed and belongs to the owner.
            Assert.Equal(new object[] { CheckupResultConsts.Passed, owner.Id }, new object[] { checkup.CheckupResult_Id, checkup.Person_Id });
        }

        [Fact]
        public void OtherInspectorateCheckup_OfAnOnlineStatement_SavesTheStatementsCar()
        {
            var owner = Owner("Заявкин");
            // The statement's plate has no spaces.
            var car = new EPGUCheckupCar { Mark = "БЕЛАРУС-82.1", Grz = "7897ТР77", IssueYear = "2017" };
            using (var context = new UnitOfWork())
            {
                context.Set<EPGUCarCheckupStatement>().Add(new EPGUCarCheckupStatement { PguId = "ПГУ-7897", CheckupDate = DateTime.Today });
                context.Set<EPGUCheckupCar>().Add(car);
                context.SaveChanges();
            }
            // No coupon, so the stock's coupons stay free.
            var window = new OtherInspectorateCheckupWindow { Fill = x => x.CheckupSpecialDocument.HasSpecialDocument = false };
            // Executed as the program would, with AddByEPGU and properties of the statement id,
            // the car id and the owner.
            Printing.Run(() => window.Execute(ExecuteType.AddByEPGU, null, null, "ПГУ-7897", car.Id, owner));
            Assert.True(window.Saved != null, string.Join("; ", window.Messages));
            // The plate is stored spaced: "7897ТР77" becomes "7897 ТР 77".
            Assert.Equal("7897 ТР 77", new UnitOfWork().Set<TempRegistrationOperation>().Single(x => x.Id == window.Saved.Id).GRZNumber);
        }

        /// <summary>
        /// The owner's check-up of another inspectorate's car, saved through its dialog without a
        /// coupon (the stock's few coupons are kept for the tests that print them); returns its id.
        /// </summary>
        private static long OtherInspectorateCheckup(PersonView owner, string grz, OtherInspectorateCheckupWindow window = null)
        {
            window = window ?? new OtherInspectorateCheckupWindow();
            // The caller's Fill is kept and run last, so it can change what is set here.
            var fill = window.Fill;
            window.Fill = x =>
            {
                x.Mark = new MarkDAO(new UnitOfWork()).GetById(1);
                x.Model.IssueYear = 2017;
                x.Model.GRZNumber = grz;
                // No coupon: the few coupons in the stock are left for the tests that print them.
                x.CheckupSpecialDocument.HasSpecialDocument = false;
                fill(x);
            };
            // Add with the owner, false and null; the afterExecute action is null.
            Printing.Run(() => window.Execute(ExecuteType.Add, null, null, owner, false, null));
            // Fails with the window's messages if nothing saved.
            Assert.True(window.Saved != null, string.Join("; ", window.Messages));
            return window.Saved.Id;
        }

        /// <summary>Runs the command of the caption on the owner's only check-up of another inspectorate, whose dialog the window answers; what it printed.</summary>
        private static string[] RunOnOtherInspectorateCheckup(PersonView owner, string caption, OtherInspectorateCheckupWindow window = null)
        {
            var printed = Printing.Run(() =>
            {
                // Opens the dialogs of the list's commands through this window.
                var list = new OtherCheckupList { Window = window };
                // The owner as the person card gives it after the check-up (which gave the owner a number).
                var viewModel = new CheckupOtherInspectorateDataViewModel(list, new PersonViewDAO(new UnitOfWork()).GetById(owner.Id));
                // Set after creating the view model, which needs the list first.
                list.ViewModel = viewModel;
                // The owner has exactly one such check-up.
                viewModel.SelectedItem = viewModel.DataCollection.Cast<TempRegistrationView>().Single();
                // Finds the command by its caption and runs it once.
                OperationListTests.Command(viewModel, caption).Execute(null);
            });
            // With no window the command opens no dialog, so there is nothing to check; otherwise
            // the dialog must have saved.
            Assert.True(window == null || window.Saved != null, string.Join("; ", window?.Messages ?? new List<string>()));
            return printed;
        }

        [Fact]
        public void OtherInspectorateCheckup_CheckupFee_IsChargedForTheCategoryPickedInItsBox()
        {
            var owner = Owner("Платов");
            var messages = new List<string>();
            CheckupOtherInspectorateEditViewModel viewModel = null;
            // Messages shown through MdiManager are recorded and answered OK, so none blocks the
            // thread.
            MdiManager.Answer = (message, button) => { messages.Add(message); return MessageBoxResult.OK; };
            try
            {
                Printing.Run(() =>
                {
                    // Disposed at the end of the run; nothing is saved, only the view model is
                    // checked.
                    using (var window = new OtherInspectorateCheckupWindow())
                    {
                        viewModel = window.Open(ExecuteType.Add, null, owner, false, null);
                        window.Show();
                        var box = (ComboBoxEdit)window.Controls.Find("cbCategory", true).Single();
                        // Selecting "C" in the category box sets the category through its binding.
                        box.SelectedIndex = box.Properties.Items.IndexOf("C");
                        ((CheckEdit)window.Controls.Find("ceCheckupTax", true).Single()).EditValue = true;
                    }
                });
            }
            finally
            {
                // Reset even if the run failed, so later tests show messages normally.
                MdiManager.Answer = null;
            }
            // Ticking the fee with a category chosen raises no message.
            Assert.Empty(messages);
            // The check-up is charged the fee of category C's action type.
            Assert.Contains(viewModel.CheckupTempRegistrationCarOperation.PaidAction, x => x.PaidActionType.ActionType_Id == PlatformActionTypeConsts.GetCheckupByCategory("C"));
        }

        [Fact]
        public void Checkup_FeeBoxTickedWithoutACategory_IsUntickedWithItsMessage_AndWithOneChargesTheCategorysFee()
        {
            var owner = Owner("Бескатегорнов");
            var registration = RegisterNew(owner, "6790 ТМ 77").Saved;
            var messages = new List<string>();
            var tickedAfterTheMessage = true;
            CheckupTempRegistrationCarOperationEditViewModel viewModel = null;
            MdiManager.Answer = (message, button) => { messages.Add(message); return MessageBoxResult.OK; };
            try
            {
                Printing.Run(() =>
                {
                    using (var window = new TempCheckupWindow())
                    {
                        // Create with the operation type, the owner's id and the registration's
                        // id, as in Checkup.
                        viewModel = window.Open(ExecuteType.Create, null, PlatformOperationTypeConsts.CheckupOperation, owner.Id, registration.Id);
                        window.Show();
                        var box = (CheckEdit)window.Controls.Find("edCheckupTax", true).Single();
                        // With no category this tick shows the message and unticks the box.
                        box.EditValue = true;
                        // Read right after the message; expected false.
                        tickedAfterTheMessage = (bool)box.EditValue;
                        ((TextEdit)window.Controls.Find("edCategory", true).Single()).EditValue = "C";
                        // Ticked again with a category, the box stays ticked and charges the fee.
                        box.EditValue = true;
                    }
                });
            }
            finally
            {
                MdiManager.Answer = null;
            }
            // The message was shown once, for the first tick only.
            Assert.Equal(new[] { "Необходимо выбрать категорию." }, messages);
            Assert.False(tickedAfterTheMessage);
            Assert.True(viewModel.CheckupTax);
            // The fee is the first paid action type of category C's action.
            Assert.Contains(viewModel.Model.PaidAction, x => x.PaidActionType_Id == new Platform.DAL.Common.PaidActionTypeDAO(new UnitOfWork()).Get(PlatformActionTypeConsts.GetCheckupByCategory("C")).First().Id);
        }

        [Fact]
        public void OtherInspectorateCheckup_PaidWithAReceiptPickedInItsDialog_PaysTheCheckupsFees()
        {
            var owner = Owner("Квитанцев");
            // A receipt holding 5000.
            var window = new OtherInspectorateCheckupWindow { Receipts = new ReceiptPicker(5000m) };
            window.Fill = x =>
            {
                x.Category = "C";
                x.CheckupTax = true;
                // Picks the receipt after the category and the fee are set, so the fee is paid
                // from it.
                x.SelectPaymentDocumentCommand.Execute(null);
            };
            var id = OtherInspectorateCheckup(owner, "7895 ТР 77", window);
            var checkup = new UnitOfWork().Set<CheckupTempRegistrationCarOperation>().Include("PaidAction.Payment").Single(x => x.TempRegistrationOperation_Id == id);
            Assert.NotEmpty(checkup.PaidAction);
            // Each paid action has exactly one payment, from the picked receipt.
            Assert.All(checkup.PaidAction, x => Assert.Equal(window.Receipts.Receipt.Id, Assert.Single(x.Payment).PaymentDocument_Id));
            // The receipt's rest is 5000 less the prices; fees of 1200 would leave 3800.
            Assert.Equal(5000m - checkup.PaidAction.Sum(x => x.Price), window.Receipts.Rest);
            var act = Assert.Single(RunOnOtherInspectorateCheckup(owner, "Печать акта ТО на одну машину"));
            // The printed act names the receipt's number.
            Assert.Contains("Документы об оплате:  Квитанция № " + window.Receipts.Receipt.Number + " ", act);
        }

        [Fact]
        public void OtherInspectorateCheckup_EditedFromTheOwnersList_StoresTheChange()
        {
            var owner = Owner("Правкин");
            var id = OtherInspectorateCheckup(owner, "7892 ТР 77");
            // The window's fill changes the plate when the edit command opens it.
            RunOnOtherInspectorateCheckup(owner, "Изменить", new OtherInspectorateCheckupWindow { Fill = x => x.Model.GRZNumber = "7893 ТР 77" });
            // The same row holds the new plate.
            Assert.Equal("7893 ТР 77", new UnitOfWork().Set<TempRegistrationOperation>().Find(id).GRZNumber);
        }

        [Fact]
        public void OtherInspectorateCheckup_PlateTypedWithoutItsSpaces_IsTakenOnlyAsNotStandard()
        {
            var owner = Owner("Слитнов");
            object refused = null;
            var window = new OtherInspectorateCheckupWindow();
            window.Fill = x =>
            {
                // Shown so the plate box exists and is bound.
                window.Show();
                var box = (TextEdit)window.Controls.Find("edGrz", true).Single();
                // A standard plate typed without spaces is rejected by the box, leaving EditValue
                // null.
                box.Text = "7895ТР77";
                refused = box.EditValue;
                // Switching to a non-standard plate lets the same text through.
                x.NotStandartGrz = true;
                box.Text = "7895ТР77";
                // Pushes the text into the model at once.
                box.DataBindings["EditValue"].WriteValue();
            };
            // The helper first sets GRZNumber to null, then runs this fill, which types the plate.
            var id = OtherInspectorateCheckup(owner, null, window);
            Assert.Null(refused);
            Assert.Equal("7895ТР77", new UnitOfWork().Set<TempRegistrationOperation>().Find(id).GRZNumber);
            bool? notStandard = null;
            // Reading the flag as the edit opens shows what the stored plate is taken as.
            RunOnOtherInspectorateCheckup(owner, "Изменить", new OtherInspectorateCheckupWindow { Fill = x => notStandard = x.NotStandartGrz });
            // The plate without spaces is read back as non-standard.
            Assert.True(notStandard);
        }

        [Fact]
        public void OtherInspectorateCheckup_ReRegisteredFromTheOwnersList_IsANewCheckupOfTheCar()
        {
            var owner = Owner("Повторов");
            var id = OtherInspectorateCheckup(owner, "7894 ТР 77");
            var window = new OtherInspectorateCheckupWindow { Fill = x => x.CheckupSpecialDocument.HasSpecialDocument = false };
            // The re-registration command opens this window, which saves without a coupon.
            RunOnOtherInspectorateCheckup(owner, "Перерегистрация", window);
            var stored = new UnitOfWork().Set<TempRegistrationOperation>().Include("CheckupTempRegistrationOperation").Where(x => x.Person_Id == owner.Id).OrderBy(x => x.Id).ToList();
            // Two rows in id order: the first check-up and the new one.
            Assert.Equal(new[] { id, window.Saved.Id }, stored.Select(x => x.Id));
            // The new row copies the plate.
            Assert.Equal(new[] { "7894 ТР 77", "7894 ТР 77" }, stored.Select(x => x.GRZNumber));
            // Each row has exactly one check-up of its own.
            Assert.All(stored, x => Assert.Single(x.CheckupTempRegistrationOperation));
        }

        [Fact]
        public void OtherInspectorateCheckup_ColourAndIssuerListsOfferTheStoredValues_LeasingBoxesOpenWithLeasing()
        {
            var owner = Owner("Лизингов");
            // Each combo's name and the stored value it must offer.
            var stored = new Dictionary<string, string> { { "autoCompleteEdit1", "БИРЮЗОВЫЙ" }, { "acePsmIssued", "ГТН Тестовской обл" }, { "autoCompleteEdit4", "ГТН Пробной обл" } };
            var dao = new AutoCompleteDAO(new UnitOfWork());
            // Stores each value under its list type: colour, PSM issuer, SVR issuer.
            dao.AddValue(null, stored["autoCompleteEdit1"], AutoCompleteTypeConsts.Color, true);
            dao.AddValue(null, stored["acePsmIssued"], AutoCompleteTypeConsts.IssuedPsm, true);
            dao.AddValue(null, stored["autoCompleteEdit4"], AutoCompleteTypeConsts.IssuedSvr, true);
            Printing.Run(() =>
            {
                using (var window = new OtherInspectorateCheckupWindow())
                {
                    window.Open(ExecuteType.Add, null, owner, false, null);
                    window.Show();
                    foreach (var box in stored)
                        Assert.Contains(box.Value, ((ComboBoxEdit)window.Controls.Find(box.Key, true).Single()).Properties.Items.Cast<object>());
                    // The contract box stays hidden until the leasing button is clicked.
                    var contract = window.Controls.Find("textEdit1", true).Single();
                    Assert.False(contract.Visible);
                    ((SimpleButton)window.Controls.Find("btnLeasing", true).Single()).PerformClick();
                    // Processes pending window messages, so the click's visibility change is
                    // applied before the check.
                    Application.DoEvents();
                    Assert.True(contract.Visible);
                }
            });
        }

        [Fact]
        public void OtherInspectorateCheckup_MarkAndCategoryPickedInTheDialog_AreStored()
        {
            var owner = Owner("Категорийцев");
            TempRegistrationOperation saved = null;
            OtherInspectorateCheckupWindow window = null;
            string mark = null;
            Category category = null;
            Printing.Run(() =>
            {
                window = new OtherInspectorateCheckupWindow();
                var viewModel = window.Open(ExecuteType.Add, null, owner, false, null);
                viewModel.ExecutionFinished += x => saved = x;
                window.Show();
                // Picks the first mark in the mark picker and returns its name.
                mark = Picker.PickFirstMark(window, "edMark");
                var edit = (LookUpEdit)window.Controls.Find("dataLookUpEdit2", true).Single();
                // The last category of the box's data source, so the pick differs from the first
                // entry.
                category = ((BindingSource)edit.Properties.DataSource).Cast<Category>().Last();
                // Set on the editor, so the category reaches the model through its binding.
                edit.EditValue = category;
                viewModel.CheckupSpecialDocument.HasSpecialDocument = false;
                viewModel.Model.IssueYear = 2017;
                viewModel.Model.GRZNumber = "7891 ТР 77";
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
                window.Close();
            });
            Assert.True(saved != null, string.Join("; ", window.Messages));
            var stored = new UnitOfWork().Set<TempRegistrationOperation>().Single(x => x.Id == saved.Id);
            // The picked mark name and category id were stored.
            Assert.Equal(new object[] { mark, category.Id }, new object[] { stored.MarkName, stored.Category_Id });
        }
    }
}
