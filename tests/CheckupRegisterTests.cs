/*
 * Drives the check-up register and the register of other inspectorates' checks through their real
 * windows. The window subclasses record every message and answer Yes. The helpers first create
 * check-ups through the real dialogs, one for a registered car and one for another inspectorate's
 * car, catching the saved operation through `ExecutionFinished`. Tests then open a register, find
 * the row by Id, run its print or delete command by caption, and check the printed text and the
 * stored rows afterwards. The blanks a check-up holds are captured before a deletion, so the tests
 * can prove afterwards that they were released.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The check-up register as the menu opens it, its messages answered by the test.</summary>
    public class CheckupRegisterWindow : RegisterCheckupOperationDataWinForm, IView
    {
        /// <summary>
        /// Every message the register shows, in order; the delete tests compare it with the one
        /// confirmation expected.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        public RegisterCheckupOperationDataViewModel Open()
        {
            // Creates the view model as the form does, in Edit mode with no argument; the cast
            // throws on any other type.
            return (RegisterCheckupOperationDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // Answering Yes confirms every deletion the tests ask for.
            return MessageBoxResult.Yes;
        }
    }

    /// <summary>The register of other inspectorates' checks as the menu opens it, its messages answered by the test.</summary>
    public class OtherInspectorateCheckupRegisterWindow : RegisterCheckupOtherInspectorateDataWinForm, IView
    {
        public List<string> Messages { get; } = new List<string>();

        public RegisterCheckupOtherInspectorateDataViewModel Open()
        {
            return (RegisterCheckupOtherInspectorateDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.Yes;
        }
    }

    [Collection("Database")]
    public class CheckupRegisterTests
    {
        private static MyCommand Command(IEditableDataViewModel viewModel, string caption)
        {
            // Gathers the commands of every bar and picks the one with the caption. `Single`
            // throws on a missing or duplicated caption, and `Cast` throws on a command that is
            // not a `MyCommand`.
            return viewModel.Bars.SelectMany(x => x.Commands).Cast<MyCommand>().Single(x => x.Caption == caption);
        }

        /// <summary>The car with a plate number of its own (the registered cars share one); its row of CarView.</summary>
        internal static CarView OwnPlate(RegisteredCar car, int grzNumber)
        {
            using (var context = new UnitOfWork())
            {
                // Gives the car's operation a plate number of its own.
                context.Set<CarOperation>().Find(car.Operation.Id).GrzNumber = grzNumber;
                context.SaveChanges();
                // `AsNoTracking` keeps the returned row detached, so it can still be used after
                // the context is disposed.
                return context.Set<CarView>().AsNoTracking().Single(x => x.Id == car.View.Id);
            }
        }

        /// <summary>
        /// A check-up of a registered car saved through its dialog. The car gets a plate of its own
        /// first: the dialog takes the last check-up of the plate too, and writes off its coupon. The test
        /// may change the dialog before the save.
        /// </summary>
        internal static CheckupRegisteredCarOperation Checkup(RegisteredCar car, int grzNumber, Action<CheckupRegisteredCarOperationEditViewModel> fill = null)
        {
            var view = OwnPlate(car, grzNumber);
            CheckupRegisteredCarWindow window = null;
            CheckupRegisteredCarOperation saved = null;
            Stock.Add(4);
            Printing.Run(() =>
            {
                window = new CheckupRegisteredCarWindow();
                // The dialog opens for the check-up operation type, with the owner, the car's row
                // Id and the row itself.
                var viewModel = window.Open(PlatformOperationTypeConsts.CheckupOperation, car.Person.Id, view.Id, view);
                // Subscribed before `fill` and the save, so the saved operation is caught whenever
                // the dialog finishes.
                viewModel.ExecutionFinished += x => saved = x;
                fill?.Invoke(viewModel);
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            // On failure, the dialog's recorded messages become the assertion text and show why
            // nothing was saved.
            Assert.True(saved != null, string.Join("; ", window.Messages));
            return saved;
        }

        [Fact]
        public void CheckupRegister_ListsTheCheckupOfARegisteredCar_PrintsItAndDeletesIt()
        {
            var car = new RegisteredCar("Реестров", "РТ5001");
            var checkup = Checkup(car, 5001);
            CheckupRegisterWindow window = null;
            RegisterCheckupOperationDataViewModel viewModel = null;
            var printed = Printing.Run(() =>
            {
                window = new CheckupRegisterWindow();
                viewModel = window.Open();
                Command(viewModel, "Печать").Execute(null);
            });

            // The row is looked up in the source collection, so no filter or sort of the view can
            // hide it.
            var row = viewModel.DataCollection.SourceCollection.Cast<CheckupOperationView>().Single(x => x.Id == checkup.Id);
            Assert.False(row.IsTempRegistration);
            // Printing gave exactly one document, and it names the owner.
            Assert.Contains("Реестров", Assert.Single(printed));

            Printing.Run(() =>
            {
                // The row must be selected first, because the delete command acts on the selected
                // item.
                viewModel.SelectedItem = row;
                Command(viewModel, "Удалить").Execute(null);
            });
            // A fresh context reads the database, so a deletion that only changed the view model
            // would fail here.
            Assert.False(new UnitOfWork().Set<CheckupRegisteredCarOperation>().Any(x => x.Id == checkup.Id), string.Join("; ", window.Messages));
            Assert.DoesNotContain(viewModel.DataCollection.SourceCollection.Cast<CheckupOperationView>(), x => x.Id == checkup.Id);
        }

        /// <summary>Another inspectorate's car checked up (with its coupon) through its dialog, as a person's list of them opens it.</summary>
        private static TempRegistrationOperation OtherCheckup(string surname, string workNumber, string grz, long markId = 1)
        {
            // A new registered car serves only to create the owner, who is then read back as a
            // `PersonView`.
            var owner = new PersonViewDAO(new UnitOfWork()).GetById(new RegisteredCar(surname, workNumber).Person.Id);
            TempRegistrationOperation saved = null;
            OtherInspectorateCheckupWindow dialog = null;
            Stock.Add(4);
            Printing.Run(() =>
            {
                dialog = new OtherInspectorateCheckupWindow();
                // The dialog is opened in Add mode for that owner, as the owner's list of
                // check-ups does.
                var dialogModel = dialog.Open(ExecuteType.Add, null, owner, false, null);
                dialogModel.ExecutionFinished += x => saved = x;
                // The mark is loaded by `markId`, 1 unless the caller asks for another.
                dialogModel.Mark = new MarkDAO(new UnitOfWork()).GetById(markId);
                dialogModel.Model.IssueYear = 2018;
                dialogModel.Model.GRZNumber = grz;
                dialogModel.SaveAndExitCommand.Execute(null);
                dialogModel.SaveAndExitCommand.Execute(null);
            });
            Assert.True(saved != null, string.Join("; ", dialog.Messages));
            return saved;
        }

        [Fact]
        public void OtherInspectorateCheckup_OfATrailer_ChargesTheTrailersCertificateFeeAlone()
        {
            var saved = OtherCheckup("Прицепов", "РТ5006", "5006 РТ 36", 2);
            var checkup = CheckupOf(saved).Checkup;
            // The fees are collected from the check-up operation, not from the record it belongs
            // to.
            var fees = new UnitOfWork().Set<PaidAction>().Where(x => x.Operation_Id == checkup).Select(x => x.PaidActionType.ActionType_Id).ToList();
            // Only this one action type may be charged.
            Assert.Equal(new long?[] { PlatformActionTypeConsts.IssueCheckupTrailer }, fees);
        }

        /// <summary>The check-up of another inspectorate's car (of its record) and the blanks it holds.</summary>
        private static (long Checkup, List<long?> Blanks) CheckupOf(TempRegistrationOperation record)
        {
            var context = new UnitOfWork();
            // Exactly one check-up must belong to the record, or `Single` throws.
            var checkup = context.Set<CheckupTempRegistrationCarOperation>().Single(x => x.TempRegistrationOperation_Id == record.Id).Id;
            // The blank Ids are read now, while they are still bound, so they can be checked after
            // the deletion.
            return (checkup, context.Set<OperationSpecialDocument>().Where(x => x.Operation_Id == checkup).Select(x => x.SpecialDocument_Id).ToList());
        }

        /// <summary>Neither the record nor its check-up is stored, and no blank is bound to an operation any more.</summary>
        private static void AssertGoneWithItsBlanks(TempRegistrationOperation record, (long Checkup, List<long?> Blanks) checkup)
        {
            var stored = new UnitOfWork();
            Assert.False(stored.Set<TempRegistrationOperation>().Any(x => x.Id == record.Id));
            Assert.False(stored.Set<CheckupTempRegistrationCarOperation>().Any(x => x.Id == checkup.Checkup));
            // None of the captured blanks may still be bound to any operation.
            Assert.False(stored.Set<OperationSpecialDocument>().Any(x => checkup.Blanks.Contains(x.SpecialDocument_Id)));
        }

        [Fact]
        public void CheckupRegister_ListsAnotherInspectoratesCheckupUnderItsOwnInspectorate()
        {
            var saved = OtherCheckup("Чужаков", "РТ5003", "5003 РТ 36");
            RegisterCheckupOperationDataViewModel viewModel = null;
            Printing.Run(() => viewModel = new CheckupRegisterWindow().Open());
            // The register opens on inspectorate 1, yet the other inspectorate's check-up is
            // listed under it.
            Assert.Equal(1L, viewModel.Inspectorate?.Id);
            Assert.Contains(viewModel.DataCollection.SourceCollection.Cast<CheckupOperationView>(), x => x.Id == CheckupOf(saved).Checkup);
        }

        [Fact]
        public void CheckupRegister_DeletesAnotherInspectoratesCheckupWithItsRecord()
        {
            var saved = OtherCheckup("Ушедших", "РТ5005", "5005 РТ 36");
            var checkup = CheckupOf(saved);
            var window = new CheckupRegisterWindow();
            Printing.Run(() =>
            {
                var viewModel = window.Open();
                viewModel.SelectedItem = viewModel.DataCollection.SourceCollection.Cast<CheckupOperationView>().Single(x => x.Id == checkup.Checkup);
                Command(viewModel, "Удалить").Execute(null);
            });
            // The deletion asks exactly one question, and it is answered Yes.
            Assert.Equal(new[] { "Вы уверены, что хотите удалить запись?" }, window.Messages);
            AssertGoneWithItsBlanks(saved, checkup);
        }

        [Fact]
        public void OtherInspectorateRegister_DeletesACheckupWithItsCoupon()
        {
            var saved = OtherCheckup("Талонов", "РТ5004", "5004 РТ 36");
            var checkup = CheckupOf(saved);
            // The check-up must hold blanks, or the release check in `AssertGoneWithItsBlanks`
            // would pass with nothing to check.
            Assert.NotEmpty(checkup.Blanks);
            var window = new OtherInspectorateCheckupRegisterWindow();
            Printing.Run(() =>
            {
                var viewModel = window.Open();
                viewModel.SelectedItem = viewModel.DataCollection.SourceCollection.Cast<TempRegistrationView>().Single(x => x.Id == saved.Id);
                Command(viewModel, "Удалить").Execute(null);
            });
            // This register asks its own confirmation question, once.
            Assert.Equal(new[] { "Удалить запись?" }, window.Messages);
            AssertGoneWithItsBlanks(saved, checkup);
        }

        [Fact]
        public void OtherInspectorateRegister_ListsTheCheckOfAnotherInspectoratesCar_AndPrintsIt()
        {
            var saved = OtherCheckup("Заезжев", "РТ5002", "5002 РТ 77");

            RegisterCheckupOtherInspectorateDataViewModel viewModel = null;
            var printed = Printing.Run(() =>
            {
                viewModel = new OtherInspectorateCheckupRegisterWindow().Open();
                Command(viewModel, "Печать").Execute(null);
            });

            var row = viewModel.DataCollection.SourceCollection.Cast<TempRegistrationView>().Single(x => x.Id == saved.Id);
            // The row shows the plate as entered in the dialog, and the printed document carries
            // the same plate.
            Assert.Equal("5002 РТ 77", row.GRZNumber);
            Assert.Contains("5002 РТ 77", Assert.Single(printed));
        }
    }
}
