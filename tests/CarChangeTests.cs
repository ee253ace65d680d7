/*
 * Drives the car change dialog without showing it, through ChangeWindow: a subclass of the real
 * form that records every message instead of displaying it, answers every question No, and
 * collects the blanks passed to its write-off form in WrittenOff. Each test first builds a
 * registered car with Car. It then runs Change, which opens the view model inside Printing.Run,
 * applies the test's edits, presses save-and-exit to store the operation, optionally prints, and
 * presses it again to close. ExecutionFinished hands the stored operation back to the test. The
 * tests then reread the car's view from a fresh UnitOfWork and compare stored data, printed text,
 * paid actions or written-off blanks.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.UI.SpecialDocument.ViewModels;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The change dialog as the owner's cars open it, its messages answered by the test.</summary>
    public class ChangeWindow : CarChangeOperationEditWinForm, IView, ISpecialProductionWriteOffable
    {
        /// <summary>
        /// Every text the dialog tried to show, in order. Tests join them into the failure text
        /// when nothing was saved, and one test compares them exactly.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>The texts of the documents printed while the window was open.</summary>
        public string[] Printed { get; set; }

        /// <summary>The blanks the window handed to its write-off form.</summary>
        public List<SurrenderedGrz> WrittenOff { get; } = new List<SurrenderedGrz>();

        /// <summary>
        /// Hides the base write-off form. Because the class lists ISpecialProductionWriteOffable
        /// again, calls made through that interface reach this method. Each call makes a new
        /// WriteOffForm, but all of them append to the same WrittenOff list.
        /// </summary>
        public new IExecutableForm<SurrenderedGrz> GetWriteOffForm() => new WriteOffForm(WrittenOff);

        /// <summary>
        /// Execute only appends the item and ignores the execute type, callback and properties, so
        /// afterExecute is never called.
        /// </summary>
        private class WriteOffForm : IExecutableForm<SurrenderedGrz>
        {
            private readonly List<SurrenderedGrz> _writtenOff;

            public WriteOffForm(List<SurrenderedGrz> writtenOff) { _writtenOff = writtenOff; }

            public void Execute(ExecuteType executeType, SurrenderedGrz item, AfterExecuteAction<SurrenderedGrz> afterExecute = null, params object[] properties)
            {
                _writtenOff.Add(item);
            }
        }

        /// <summary>
        /// Casts whatever view model the base form creates to the change view model. Any other type
        /// would throw InvalidCastException here.
        /// </summary>
        public CarChangeOperationEditViewModel Open(ExecuteType executeType, CarOperation item, params object[] properties)
        {
            return (CarChangeOperationEditViewModel)CreateEditViewModel(executeType, item, properties);
        }

        /// <summary>Clicks the window's button of the name, as the user does (the window is not shown, so the click is raised).</summary>
        public void Click(string name)
        {
            // Find searches child controls recursively, and Single throws unless exactly one
            // control has the name, so a renamed or duplicated button fails at once.
            var button = (Button)Controls.Find(name, true).Single();
            // A user cannot click a disabled button, so the test fails here rather than raise a
            // click the UI would not allow.
            Assert.True(button.Enabled, name + " is disabled");
            // OnClick is protected, so it is called through reflection. PerformClick does nothing
            // for a control that cannot be selected, which is the case on a form never shown.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>Ticks or clears the window's check box of the name, as the user does.</summary>
        public void Tick(string name, bool value)
        {
            ((CheckEdit)Controls.Find(name, true).Single()).EditValue = value;
        }

        /// <summary>Types the value into the window's editor of the name, as the user does (the window is shown).</summary>
        public void Type(string name, object value)
        {
            // The editor must have a data binding on EditValue. Otherwise the indexer on the next
            // line yields no binding and WriteValue throws.
            var edit = (BaseEdit)Controls.Find(name, true).Single();
            edit.EditValue = value;
            // Setting EditValue alone does not reach the bound model until the binding writes.
            // WriteValue pushes the value into the view model now, without moving focus.
            edit.DataBindings["EditValue"].WriteValue();
        }

        /// <summary>
        /// Both shorter overloads forward to the four-argument one, so a message is recorded
        /// whichever overload the dialog calls.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // No is returned for every message, so any branch that asks the user takes its
            // declining side.
            return MessageBoxResult.No;
        }
    }

    [Collection("Database")]
    public class CarChangeTests
    {
        /// <summary>
        /// A registered car with its owner as the owner's cars give it; the car has a mark and the
        /// owner the number that the registration dialog gives (the fixture gives neither).
        /// </summary>
        private static RegisteredCar Car(string surname, out PersonView owner)
        {
            // The work number is the surname's hash code in hex after a fixed prefix; for example,
            // a hash of 255 gives "ИЗFF". Within one run the same surname always yields the same
            // number.
            var car = new RegisteredCar(surname, "ИЗ" + surname.GetHashCode().ToString("X"));
            using (var context = new UnitOfWork())
            {
                // Find returns tracked entities, so the assignments on this line and the next are
                // written by SaveChanges.
                context.Set<Car>().Find(car.View.Car_Id).Mark_Id = 1;
                // Max over no numbered persons yields null, and ?? 0 then gives the first owner
                // number 1; otherwise the number is one above the highest, so 41 becomes 42.
                context.Set<Person>().Find(car.Person.Id).Number = (context.Set<Person>().Max(x => x.Number) ?? 0) + 1;
                context.SaveChanges();
                // The owner view is read after SaveChanges, so it carries the new number.
                owner = context.Set<PersonView>().Find(car.Person.Id);
            }
            return car;
        }

        /// <summary>
        /// Opens the change dialog (a change, 25, unless another operation type is given) on the car
        /// as the owner's cars do, lets the test type, presses OK (the operation is saved), prints
        /// what the test prints, and presses OK again (the window closes).
        /// </summary>
        private static ChangeWindow Change(RegisteredCar car, PersonView owner, Action<ChangeWindow, CarChangeOperationEditViewModel> type, out CarOperation saved,
            long operationType = 25, Action<CarChangeOperationEditViewModel> print = null)
        {
            // Declared outside the lambda so they can be read once Printing.Run has returned.
            ChangeWindow window = null;
            CarOperation result = null;
            // Printing.Run returns the texts printed during the lambda; they are stored on the
            // window afterwards.
            var printed = Printing.Run(() =>
            {
                window = new ChangeWindow();
                // The properties after the item are passed in order: operation type, owner, car
                // id, a null, and a list of initialisers that retitle the window.
                var viewModel = window.Open(ExecuteType.Create, null, operationType, owner, car.View.Car_Id.Value, null,
                    new List<Action<CarChangeOperationEditViewModel>> { x => x.ChangeViewTitle("Внесение изменений в регистрационные данные") });
                // When saving is refused this never sets result, and it stays null; the refusal
                // test relies on that.
                viewModel.ExecutionFinished += x => result = x;
                type(window, viewModel);
                viewModel.SaveAndExitCommand.Execute(null);
                // print is optional; without it the second save-and-exit follows the first
                // directly.
                print?.Invoke(viewModel);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            window.Printed = printed;
            saved = result;
            return window;
        }

        /// <summary>
        /// A new context with AsNoTracking reads what the database holds now rather than any cached
        /// entity. Single fails if the car has no view row or several.
        /// </summary>
        private static CarView View(RegisteredCar car)
        {
            return new UnitOfWork().Set<CarView>().AsNoTracking().Single(x => x.Car_Id == car.View.Car_Id);
        }

        [Fact]
        public void Change_OfTheColourAndEngineNumber_IsTheCarsNewData_OnTheNewSvrToo()
        {
            PersonView owner;
            var car = Car("Зуев", out owner);
            CarOperation saved;
            var window = Change(car, owner, (w, x) =>
            {
                x.Model.Color = "ЗЕЛЕНЫЙ";
                x.Model.EngineNumber = "ДВ-НОВЫЙ";
            }, out saved, print: x => x.PrintSvr(true));
            // The joined messages explain in the failure output why nothing was saved.
            Assert.True(saved != null, string.Join("; ", window.Messages));
            // Assert.Single requires exactly one printed document, the SVR printed by the print
            // step.
            Assert.Contains("Цвет: ЗЕЛЕНЫЙ", Assert.Single(window.Printed));
            var view = View(car);
            Assert.Equal("ЗЕЛЕНЫЙ", view.Color);
            Assert.Equal("ДВ-НОВЫЙ", view.EngineNumber);
        }

        [Fact]
        public void Change_OfATractor_KeepsItsEngineNumber()
        {
            PersonView owner;
            var car = Car("Тракторов", out owner);
            CarOperation saved;
            // Only the colour is edited, so the engine number from the registration must come
            // through the change untouched.
            var window = Change(car, owner, (w, x) => x.Model.Color = "ЖЕЛТЫЙ", out saved);
            Assert.True(saved != null, string.Join("; ", window.Messages));
            Assert.Equal(car.Operation.EngineNumber, View(car).EngineNumber);
        }

        [Fact]
        public void ReissueOfThePlate_ReplacesTheCarsPlate_AndChargesItsFeeWhenTicked()
        {
            PersonView owner;
            var car = Car("Жуков", out owner);
            CarOperation saved;
            var window = Change(car, owner, (w, x) =>
            {
                // The button is clicked before the new plate is typed, as a user would do it.
                w.Click("btnReissueGRZ");
                x.Model.ReissueGRZ = "0046 ТА 07";
                w.Tick("ceIsGetMoneyOnReissueGRZ", true);
            }, out saved);
            Assert.True(saved != null, string.Join("; ", window.Messages));
            var view = View(car);
            Assert.Equal("0046 ТА 07", view.IssuedGrz);
            // The typed plate is split into parts: "0046 ТА 07" gives series ТА, number 46 and
            // region 7.
            Assert.Equal(new object[] { "ТА", 46, 7 }, new object[] { view.GrzSerie, view.GrzNumber, view.GrzRegion });
            // With the fee box ticked, exactly one paid action of type 6 is stored.
            Assert.Equal(new long?[] { 6 }, saved.PaidAction.Select(x => x.PaidActionType_Id));
        }

        [Fact]
        public void AggregateRemoval_IssuesNoDocuments_AndWritesOffTheCarsBlanks()
        {
            PersonView owner;
            var car = Car("Пахомов", out owner);
            CarOperation saved;
            // A first colour change is stored so the car's view holds SVR data. That series and
            // number is what the second operation must write off.
            Change(car, owner, (w, x) => x.Model.Color = "СИНИЙ", out saved);
            var svr = View(car);
            // The second dialog opens as operation type 26 with the engine number cleared.
            var window = Change(car, owner, (w, x) => x.Model.EngineNumber = null, out saved, 26);
            Assert.True(saved != null, string.Join("; ", window.Messages));
            Assert.Empty(saved.OperationSpecialDocument);
            // The written-off blanks, each joined as series, a space and number, must be exactly
            // the SVR read before.
            Assert.Equal(new[] { svr.SvrSerie + " " + svr.SvrNumber }, window.WrittenOff.Select(x => x.Serie + " " + x.Number));
            Assert.Null(View(car).EngineNumber);
        }

        [Fact]
        public void LeasingRemovalWithReregistration_StoresTheRemovalDateAndReasonTypedInTheWindow()
        {
            PersonView owner;
            var car = Car("Лизингин", out owner);
            // The leasing's id is later used to find the removal record the dialog stores.
            var leasing = LeasingOsagoTests.Leased(car);
            CarOperation saved;
            var window = Change(car, owner, (w, x) =>
            {
                // No new SVR: the stock's few blanks are kept for the tests that print them.
                x.SvrSpecialDocument.HasSpecialDocument = false;
                // Show comes before Type, whose editors need the shown window.
                w.Show();
                w.Type("deLeasingRemovalDate", new DateTime(2026, 4, 10));
                w.Type("teRemovalReason", "ДОГОВОР ИСПОЛНЕН");
            }, out saved, 97);
            Assert.True(saved != null, string.Join("; ", window.Messages));
            // The removal is read by leasing id through a DAO on a fresh context, proving the
            // dialog stored the typed date and reason.
            var removal = new LeasingRemovalDAO(new UnitOfWork()).GetByLeasingId(leasing.Id);
            Assert.Equal(new object[] { new DateTime(2026, 4, 10), "ДОГОВОР ИСПОЛНЕН" }, new object[] { removal.RemovalDate, removal.RemovalReason });
        }

        [Fact]
        public void Change_IssuingALaminatingBagNoneInStock_IsRefused()
        {
            PersonView owner;
            var car = Car("Лыков", out owner);
            CarOperation saved;
            var window = Change(car, owner, (w, x) =>
            {
                x.Model.Color = "ЧЕРНЫЙ";
                // A laminating bag is requested while the stock has none.
                x.LaminatingBagSpecialDocument.HasSpecialDocument = true;
            }, out saved);
            Assert.Null(saved);
            // Two identical messages, one for each save-and-exit press in Change, and the car
            // keeps its earlier colour because nothing was stored.
            Assert.Equal(new[] { "Отсутствуют ламинационные пакеты!", "Отсутствуют ламинационные пакеты!" }, window.Messages);
            Assert.Equal("КРАСНЫЙ", View(car).Color);
        }
    }
}
