/*
 * Drives the registration user interface end to end and checks the text it prints. Each test opens
 * a real form, answers its dialogs from Shown handlers or a polling timer, and asserts on the
 * printed output captured by Printing. RegisterAndPrint is shared by the registration tests: it
 * saves a new car with one OK, runs the given print step, then closes with a second OK. The SVR
 * test also switches a region option on for its run and back off afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The registration dialog whose SVR parameter window (its own) is answered by the user: mass ticked, OK.</summary>
    public class SvrPrintingWindow : RegistrationWindow, ICarRegistrationOperationEditView
    {
        /// <summary>
        /// Each read attaches a fresh Shown handler to the form returned by the base property, so
        /// it ticks ceMass and clicks btnOk as soon as the form appears.
        /// </summary>
        public new SelectionParametrsPrintSVRWinForm SelectionParametrsPrintSVRForm
        {
            get
            {
                var form = base.SelectionParametrsPrintSVRForm;
                form.Shown += (s, e) =>
                {
                    ((DevExpress.XtraEditors.CheckEdit)form.Controls.Find("ceMass", true).Single()).Checked = true;
                    ((Button)form.Controls.Find("btnOk", true).Single()).PerformClick();
                };
                return form;
            }
        }
    }

    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, which matters here because they
    /// write shared database rows.
    /// </summary>
    [Collection("Database")]
    public class CarCardTests
    {
        /// <summary>
        /// Searches nested controls too; Single throws unless exactly one control has that name.
        /// </summary>
        private static Control Find(Control window, string name)
        {
            return window.Controls.Find(name, true).Single();
        }

        [Fact]
        public void CarCard_ShowsTheCarAndPrintsItsCard()
        {
            var car = new RegisteredCar("Карточкин", "КР1001");
            using (var context = new UnitOfWork())
            {
                // Setting the issue date and saving before the window opens is what lets the card
                // show it in day.month.year form, as the last assertion expects.
                context.Set<CarOperation>().Find(car.Operation.Id).PsmIssueDate = new DateTime(2025, 12, 1);
                context.SaveChanges();
            }
            // Captured inside the Shown handler because the fields can only be read while the
            // window is open.
            string shown = null;
            var card = Printing.One(() =>
            {
                var window = new CarInfoWinForm();
                window.Shown += (s, e) =>
                {
                    // Joins work number and person name with a bar, so the expected value is
                    // "КР1001|Карточкин Иван Петрович".
                    shown = Find(window, "edWorkNumber").Text + "|" + Find(window, "edPersonName").Text;
                    ((Button)Find(window, "btnPrintCard")).PerformClick();
                    // Closing right after the print click ends the window within the Printing.One
                    // call.
                    window.Close();
                };
                window.Execute(ExecuteType.Show, car.View);
            });
            Assert.Equal("КР1001|Карточкин Иван Петрович", shown);
            Assert.Contains("Последняя операция: Регистрация", card);
            Assert.Contains("Заводской номер: КР1001", card);
            Assert.Contains("Дата выдачи паспорта: 01.12.2025", card);
        }

        /// <summary>
        /// Registers a new car through the registration window as the owner's cars open it (the first
        /// OK saves it and allows printing), prints, and closes the window with the second OK.
        /// </summary>
        private static string[] RegisterAndPrint<TWindow>(string workNumber, Action<CarRegistrationOperationEditViewModel> print)
            where TWindow : RegistrationWindow, new()
        {
            // The owner's own car gets the prefix "ВЛ" so its work number differs from the one
            // being registered.
            var owner = new PersonViewDAO(new UnitOfWork()).GetById(new RegisteredCar("Печатин", "ВЛ" + workNumber).Person.Id);
            TWindow window = null;
            CarOperation saved = null;
            var files = Printing.Run(() =>
            {
                window = new TWindow();
                var viewModel = window.Open(ExecuteType.Insert, null, 8L, owner, null);
                // The saved operation is the only proof the insert finished; it is checked once
                // printing has run.
                viewModel.ExecutionFinished += x => saved = x;
                CarOperationTests.FillNewCar(viewModel, workNumber);
                // This power is what the PSM test expects as "60,00".
                viewModel.EnginePowerKW = 60;
                viewModel.SaveAndExitCommand.Execute(null);
                // Printing is allowed only after the first save succeeds; the window's messages
                // explain a failure.
                Assert.True(viewModel.AllowPrint, string.Join("; ", window.Messages));
                print(viewModel);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            Assert.True(saved != null, string.Join("; ", window.Messages));
            return files;
        }

        [Fact]
        public void Registration_PrintsTheSvrWithTheParametersPicked()
        {
            var options = new UnitOfWork();
            // Changes a shared row, so the finally block always resets it to "0", even when an
            // assertion fails.
            options.Set<RegionOption>().Find(168L).ValueData = "1";
            options.SaveChanges();
            try
            {
                var svr = Assert.Single(RegisterAndPrint<SvrPrintingWindow>("СВ2021", x => x.PrintSvr(false)));
                Assert.Contains("Заводской номер машины (рамы): СВ2021", svr);
                // Uses today's day and month, e.g. the 5th of March gives "« 05 » 03".
                Assert.Contains($"Дата выдачи: « {DateTime.Today:dd} » {DateTime.Today:MM}", svr);
                Assert.Contains("МАССА, КГ 4000", svr);
            }
            finally
            {
                options.Set<RegionOption>().Find(168L).ValueData = "0";
                options.SaveChanges();
            }
        }

        [Fact]
        public void Registration_PrintsThePsmAsCorrectedInItsCheckWindow()
        {
            // The PSM check form is opened inside PrintPsm, so a 50 ms timer polls the open forms
            // to find and answer it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<PrintPSMForm>().FirstOrDefault();
                if (form == null) return;
                // Stopped at once so the grid is edited and accepted only one time.
                timer.Stop();
                var grid = form.Controls.OfType<DataGridView>().Single();
                // Single throws unless exactly one row has "Цвет" in its first cell; the value in
                // its second cell is replaced.
                grid.Rows.Cast<DataGridViewRow>().Single(x => (string)x.Cells[0].Value == "Цвет").Cells[1].Value = "СЕРЫЙ";
                form.AcceptButton.PerformClick();
            };
            var psm = Assert.Single(RegisterAndPrint<RegistrationWindow>("ПС2021", x =>
            {
                // Started just before PrintPsm so the polling is already running when the form
                // opens.
                timer.Start();
                x.PrintPsm();
            }));
            Assert.Contains("Заводской номер машины (рамы): ПС2021", psm);
            Assert.Contains("Мощность двигателя, кВт (л. с.): 60,00", psm);
            Assert.Contains("Габаритные размеры, мм: 4120x1970x2800", psm);
            Assert.Contains("Цвет: СЕРЫЙ", psm);
        }

        [Fact]
        public void Registration_PrintsTheFinalDecision()
        {
            var final = Assert.Single(RegisterAndPrint<RegistrationWindow>("ФН2021", x => x.PrintFinal()));
            Assert.Contains("Решение: Зарегистрировать", final);
            Assert.Contains("Свидетельство о регистрации: СА 00", final);
        }
    }
}
