/*
 * Tests the single-car check-up dialog and the deletion of check-ups from the owner's cars list,
 * all against the shared database. CheckupRegisteredCarWindow subclasses the real win form, so the
 * edit view model opens with that form's own wiring, while message boxes are recorded and answered
 * OK instead of shown. Checkup drives the dialog from open to the last OK inside Printing.Run and
 * returns the saved operation, the messages and what was printed. OpenCheckupsTab and
 * DeleteFromCheckupsTab open the owner's cars once, then select, act on and delete a check-up in
 * that list. Every result is read back through a new UnitOfWork, so the asserts see the database
 * and not the view model's objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.Views;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The check-up dialog of a registered car as the owner's cars open it, its messages kept by the test.</summary>
    public class CheckupRegisteredCarWindow : CheckupRegisteredCarOperationEditWinForm, IView, IEditOperationView
    {
        /// <summary>
        /// Every message the dialog would have shown, in order. Tests join it into failure text or
        /// assert that a given refusal appears in it.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();
        public ReceiptPicker Receipts { get; set; }
        /// <summary>
        /// Explicit interface member: when the dialog asks the view for its payment-document
        /// picker, it gets the test's ReceiptPicker, which is null when the test gave none.
        /// </summary>
        IExecutableDataForm<PersonPaymentView> IEditOperationView.PaymentDocumentDataSelectForm => Receipts;

        public CheckupRegisteredCarOperationEditViewModel Open(params object[] properties)
        {
            // ExecuteType.Add with a null item starts a new check-up. The properties go through
            // unchanged, so callers must pass them in the order the view model reads them; Checkup
            // passes operation type, owner id, plate view id and plate view.
            return (CheckupRegisteredCarOperationEditViewModel)CreateEditViewModel(ExecuteType.Add, null, properties);
        }

        /// <summary>
        /// The class lists IView again, so interface calls from the view model map to these public
        /// `new` methods and not to the base ones. All overloads funnel into the four-argument one,
        /// so each message is recorded exactly once.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // Every question, including Yes/No ones, gets OK back, and the tests depend on how the
            // view model treats that answer.
            return MessageBoxResult.OK;
        }
    }

    /// <summary>
    /// Tests in the "Database" collection run one at a time, so they never write to the shared
    /// database at the same moment.
    /// </summary>
    [Collection("Database")]
    public class CheckupRegisteredCarTests
    {
        /// <summary>
        /// Opens the dialog as the checkups tab of the owner's cars does (check-up, owner,
        /// registration, car), lets the test change it, presses OK (save), prints, presses OK again.
        /// The car gets a plate of its own (the number of its works number) first: the dialog takes
        /// the last check-up of the plate too, and offers to write off its coupon.
        /// </summary>
        private static (CheckupRegisteredCarOperation Saved, List<string> Messages, string[] Printed) Checkup(RegisteredCar car,
            Action<CheckupRegisteredCarOperationEditViewModel> fill, Action<CheckupRegisteredCarOperationEditViewModel> print, ReceiptPicker receipts = null)
        {
            // The plate number is the works number without its first two characters: "ТО4001"
            // gives 4001. A works number shorter than two characters, or one with non-digits after
            // them, throws here.
            var view = CheckupRegisterTests.OwnPlate(car, int.Parse(car.Operation.WorkNumber.Substring(2)));
            // Declared outside the lambda so that Printing.Run can fill them and they can still be
            // read after it returns.
            CheckupRegisteredCarWindow window = null;
            CheckupRegisteredCarOperation saved = null;
            var printed = Printing.Run(() =>
            {
                window = new CheckupRegisteredCarWindow { Receipts = receipts };
                var viewModel = window.Open(PlatformOperationTypeConsts.CheckupOperation, car.Person.Id, view.Id, view);
                // saved is set only when the view model raises ExecutionFinished, so it stays null
                // when the save is refused. The not-passed test relies on that.
                viewModel.ExecutionFinished += x => saved = x;
                fill(viewModel);
                // The first OK saves. Printing runs only if the view model then allows it, and the
                // second OK is the one that ends the dialog after printing.
                viewModel.SaveAndExitCommand.Execute(null);
                if (viewModel.AllowPrint)
                    print(viewModel);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            return (saved, window.Messages, printed);
        }

        [Fact]
        public void Checkup_OfARegisteredCar_IsSavedWithItsCertificateAndPrintsTheCoupon()
        {
            var car = new RegisteredCar("Осмотров", "ТО4001");
            // The empty fill keeps every default the dialog sets, so the result is Passed; the
            // print step asks for the newest coupon.
            var result = Checkup(car, x => { }, x => x.PrintCheckupNew(PrintTicketCheckupType.Newest));
            // The recorded messages become the failure text, so a refused save reports the
            // dialog's own reason.
            Assert.True(result.Saved != null, string.Join("; ", result.Messages));

            // Include loads the special-document links, which the Contains assert below needs.
            var checkup = new UnitOfWork().Set<CheckupRegisteredCarOperation>().Include("OperationSpecialDocument.SpecialDocument")
                .Single(x => x.Id == result.Saved.Id);
            Assert.Equal(CheckupResultConsts.Passed, checkup.CheckupResult_Id);
            Assert.Equal(car.Operation.Id, checkup.CarOperation_Id);
            // Only dates are compared. A check-up on 2027-03-15 must give 2028-03-15 as the next
            // check-up.
            Assert.Equal(checkup.OperationDate.Value.Date.AddYears(1), checkup.NextCheckupDate.Value.Date);
            Assert.Contains(checkup.OperationSpecialDocument, x => x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup);

            // Assert.Single also requires that exactly one document was printed.
            var coupon = Assert.Single(result.Printed);
            Assert.Contains("ТО4001", coupon);
        }

        [Fact]
        public void Checkup_WithTheMonthEndOption_RunsToTheLastDayOfTheMonthAYearOn()
        {
            CheckupRegisteredCarOperation saved = null;
            // Option 266 is set to "1" only while the check-up runs.
            CarDeregistrationTests.WithOption(266, "1", () => saved = CheckupRegisterTests.Checkup(new RegisteredCar("Месяцев", "ТО4011"), 4011, x =>
            {
                // 31 January 2027 is a month end, so the expected next date, 2028-01-31, is the
                // last day of the same month a year on.
                x.Model.OperationDate = new DateTime(2027, 1, 31);
                // Assigns the current result back to itself, so the property setter runs again
                // with the new operation date already in the model.
                x.CheckupResult = x.CheckupResult;
            }));
            var checkup = new UnitOfWork().Set<CheckupRegisteredCarOperation>().Single(x => x.Id == saved.Id);
            Assert.Equal(new DateTime(2028, 1, 31), checkup.NextCheckupDate.Value.Date);
        }

        [Fact]
        public void Checkup_Plain_StoresTheCertificateFee()
        {
            var saved = CheckupRegisterTests.Checkup(new RegisteredCar("Пошлинов", "ТО4003"), 4003);
            // PaidAction is fully qualified to pick the platform type. The assert below demands
            // exactly one fee row, of type IssueCheckup.
            var fees = new UnitOfWork().Set<IS.DaldeNia.Platform.Core.Data.PaidAction>().Where(x => x.Operation_Id == saved.Id)
                .Select(x => x.PaidActionType.ActionType_Id).ToList();
            Assert.Equal(new long?[] { PlatformActionTypeConsts.IssueCheckup }, fees);
        }

        [Fact]
        public void Checkup_ActTickedThenCertificate_StoresTheCertificateFeeAlone()
        {
            List<long?> actFees = null;
            // Maps each PaidActionType id to its ActionType_Id, loaded once, so the fees of the
            // unsaved model can be classified inside the fill lambda.
            var types = new UnitOfWork().Set<PaidActionType>().ToDictionary(x => x.Id, x => x.ActionType_Id);
            var saved = CheckupRegisterTests.Checkup(new RegisteredCar("Актов", "ТО4008"), 4008, x =>
            {
                x.ActCheckup.HasSpecialDocument = true;
                // Snapshot taken between the two ticks. Ticking the act alone must put four act
                // fees into the model.
                actFees = x.Model.PaidAction.Select(p => types[p.PaidActionType_Id.Value]).ToList();
                x.CheckupSpecialDocument.HasSpecialDocument = true;
            });
            // Ticking the certificate afterwards must leave only the certificate fee in the
            // database: the four act fees counted above are not stored.
            Assert.Equal(4, actFees.Count(x => x == PlatformActionTypeConsts.IssueOrContinueActOfCheckup));
            var fees = new UnitOfWork().Set<IS.DaldeNia.Platform.Core.Data.PaidAction>().Where(x => x.Operation_Id == saved.Id)
                .Select(x => x.PaidActionType.ActionType_Id).ToList();
            Assert.Equal(new long?[] { PlatformActionTypeConsts.IssueCheckup }, fees);
        }

        /// <summary>The owner's cars (an owner number given) on the checkups tab, the car selected.</summary>
        private static CarDataControlViewModel OpenCheckupsTab(RegisteredCar car, ConstraintTabControl control)
        {
            PersonView owner;
            using (var context = new UnitOfWork())
            {
                // The owner gets the number 900000 plus their id (id 17 gives 900017). It is saved
                // before PersonView is read, so the view carries the new number.
                context.Set<Person>().Find(car.Person.Id).Number = 900000 + car.Person.Id;
                context.SaveChanges();
                owner = context.Set<PersonView>().Find(car.Person.Id);
            }
            CarDataControlViewModel cars = null;
            Printing.Run(() =>
            {
                cars = new CarDataControlViewModel(control, owner, x => { }, () => new PersonSummuryView());
                // Single throws unless the owner has exactly one car.
                cars.SelectedItem = cars.DataCollection.Cast<CarView>().Single();
            });
            return cars;
        }

        /// <summary>Selects the check-up in the open checkups tab, runs the commands of the captions on it and deletes it; what was printed.</summary>
        private static string[] DeleteFromCheckupsTab(CarDataControlViewModel cars, long checkupId, params string[] captions)
        {
            return Printing.Run(() =>
            {
                var checkups = cars.CheckupRegisteredCarOperationDataModel;
                // The refresh makes a check-up saved after the tab was opened appear in the list.
                // Single then throws if its id is missing.
                checkups.RefreshCollection();
                checkups.SelectedItem = checkups.DataCollection.Cast<CheckupOperationView>().Single(x => x.Id == checkupId);
                // Each caption's command runs on the selected check-up, in the order given, before
                // the delete.
                foreach (var caption in captions)
                    OperationListTests.Command(checkups, caption).Execute(null);
                checkups.DeleteCommand.Execute(null);
            });
        }

        [Fact]
        public void Checkup_DeletedFromTheCheckupsTabAfterItsConclusionWasPrinted_GoesWithItsBlankLinksAndFreesTheCoupon()
        {
            var car = new RegisteredCar("Заключенов", "ТО4004");
            Stock.Add(4);
            var saved = Checkup(car, x => { }, x => { }).Saved;
            var coupon = new UnitOfWork().Set<OperationSpecialDocument>()
                .Single(x => x.Operation_Id == saved.Id && x.SpecialDocumentType_Id == PlatformSpecialDocumentTypeConsts.Checkup).SpecialDocument_Id;
            var control = new ConstraintTabControl { SelectedTabIndex = 0 };
            // Exactly one document must come from the conclusion print command, and the only
            // message the list may show is the delete confirmation.
            Assert.Single(DeleteFromCheckupsTab(OpenCheckupsTab(car, control), saved.Id, "Печать заключения о проведении ТО"));
            Assert.Equal(new[] { "Удалить запись?" }, control.Messages);
            var stored = new UnitOfWork();
            Assert.False(stored.Set<CheckupRegisteredCarOperation>().Any(x => x.Id == saved.Id));
            // No link row may remain, neither the check-up's own links nor any other link to its
            // coupon, so the coupon is no longer bound to any operation.
            Assert.False(stored.Set<OperationSpecialDocument>().Any(x => x.Operation_Id == saved.Id || x.SpecialDocument_Id == coupon));
        }

        [Fact]
        public void Checkups_PaidWithAReceiptAndDeletedOneAfterTheOtherFromOneOpenCheckupsTab_EachGiveTheirSumBackOnce()
        {
            var car = new RegisteredCar("Возвратов", "ТО4006");
            var receipts = new ReceiptPicker(5000m);
            // The tab is opened once, before the loop, so the second deletion runs in the same
            // open list as the first and still has to refund exactly once.
            var cars = OpenCheckupsTab(car, new ConstraintTabControl { SelectedTabIndex = 0 });
            for (var i = 0; i < 2; i++)
            {
                Stock.Add(4);
                // The fill runs the payment-document command, which draws the check-up's sum from
                // the picker, so the remaining sum drops below 5000.
                var saved = Checkup(car, x => x.SelectPaymentDocumentCommand.Execute(null), x => { }, receipts).Saved;
                Assert.True(receipts.Rest < 5000m);
                DeleteFromCheckupsTab(cars, saved.Id);
                Assert.False(new UnitOfWork().Set<CheckupRegisteredCarOperation>().Any(x => x.Id == saved.Id));
                // After each deletion the picker is back to the full 5000, not above it, so a
                // refund is never given twice.
                Assert.Equal(5000m, receipts.Rest);
            }
        }

        [Fact]
        public void Checkup_NotPassed_IsRefusedWhileTheCertificateIsIssued()
        {
            var car = new RegisteredCar("Неосмотров", "ТО4002");
            var result = Checkup(car, x =>
            {
                // Takes the first result from the database that is not Passed and ticks the
                // certificate, which the dialog must refuse: nothing saved, and the refusal
                // message recorded.
                x.CheckupResult = new CheckupResultDAO(new UnitOfWork()).GetAll().First(r => r.Id != CheckupResultConsts.Passed);
                x.CheckupSpecialDocument.HasSpecialDocument = true;
            }, x => { });
            Assert.Null(result.Saved);
            Assert.Contains("Недопустима выдача талона при непрохождении ТО.", result.Messages);
        }
    }
}
