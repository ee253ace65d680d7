/*
 * Runs the car reports end to end against the database. Each test makes an inspectorate of its own
 * with a fresh code and registers cars on it with chosen dates through Car. It then runs a report
 * from its parameter window through Print, or runs the military office export through its view
 * model, and reads the tab-separated lines the run wrote with Row. Every window use is wrapped in
 * Printing.Run, whose returned strings are joined with newlines before parsing. The state the
 * tests share is the static code counter and the database, which other Database-collection tests
 * also write to, so assertions look only at the test's own inspectorate or compare counts taken
 * before and after a change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>
    /// The reports of the "Отчеты" menu run through their parameter window (or the export window)
    /// on cars of an inspectorate of the tests' own, so that other tests' cars don't change the figures.
    /// </summary>
    [Collection("Database")]
    public class ReportTests
    {
        /// <summary>
        /// Codes handed out by NewInspectorate. The counter is pre-incremented, so the first call
        /// gets 71, the next 72, and so on for the life of the process. Being static, it is shared
        /// by every test of the class.
        /// </summary>
        private static int nextCode = 70;

        /// <summary>An inspectorate of the current region of its own.</summary>
        private static Inspectorate NewInspectorate()
        {
            // The inspectorate is saved in a short-lived context and returned after that context
            // is disposed, so callers use only its scalar values, such as Id, Code and Name.
            using (var context = new UnitOfWork())
            {
                var code = ++nextCode;
                var inspectorate = new Inspectorate
                {
                    Name = "Инспекция отчетов " + code, Code = code, RegionCode = Platform.DAL.Common.Current.RegionCode,
                    ShortPrintName = "Инспекция отчетов " + code, LongPrintName = "Инспекция отчетов " + code
                };
                context.Set<Inspectorate>().Add(inspectorate);
                // SaveChanges fills inspectorate.Id, which Car, the deregistration move and the
                // report parameters all rely on.
                context.SaveChanges();
                return inspectorate;
            }
        }

        /// <summary>A car registered on the date by the inspectorate, with an 80 hp engine.</summary>
        private static RegisteredCar Car(string surname, string workNumber, Inspectorate inspectorate, DateTime date)
        {
            // The operation and the person of the RegisteredCar are reloaded by Id in a fresh
            // context and moved to the inspectorate, so that reports filtered by the inspectorate
            // see both the registration and the owner.
            var car = new RegisteredCar(surname, workNumber);
            using (var context = new UnitOfWork())
            {
                var operation = context.Set<CarOperation>().Find(car.Operation.Id);
                operation.Inspectorate_Id = inspectorate.Id;
                // This is the date that period and report-date filters compare against. For
                // example, 2025-02-10 falls outside a 2026 period.
                operation.OperationDate = date;
                // The engine power is the 80 that the transport tax test multiplies by its rate.
                operation.EnginePowerLS = 80;
                context.Set<PhysicalPerson>().Find(car.Person.Id).Inspectorate_Id = inspectorate.Id;
                context.SaveChanges();
            }
            return car;
        }

        private static CarReport Report(string caption)
        {
            // Single throws when a caption is missing from CarReports.All or is listed twice, so a
            // renamed report fails before any window opens.
            return CarReports.All.Single(x => x.Caption == caption);
        }

        /// <summary>The texts the report wrote, run from its parameter window with the values set.</summary>
        private static string Print(string caption, Action<ReportParameters> set)
        {
            // Inside the action, Assert.True fails the test when Print returns false. The result
            // is the pieces returned by Printing.Run, joined with a newline between them.
            return string.Join("\n", Printing.Run(() =>
            {
                using (var window = new ReportParametersWinForm(Report(caption)))
                {
                    set(window.Parameters);
                    Assert.True(window.Print());
                }
            }));
        }

        /// <summary>The cells of the line that starts with the given text.</summary>
        private static string[] Row(string text, string start)
        {
            // Leading tabs are ignored only for matching. The returned cells still begin with
            // empty strings when the line is indented: for "\t\tАПК\t0" and start "АПК", the cells
            // are "", "", "АПК", "0".
            var lines = text.Split('\n').Where(x => x.TrimStart('\t').StartsWith(start)).ToList();
            // The failure message includes the whole text, so a missing line shows what the report
            // actually printed.
            Assert.True(lines.Count > 0, "no line " + start + " in:\n" + text);
            // Only the first matching line is used. A trailing '\r' from a CRLF line ending is
            // removed so that the last cell compares cleanly.
            return lines[0].TrimEnd('\r').Split('\t');
        }

        [Fact]
        public void Menu_HasAnEntryPerReport_AndAnEntryOpensItsParameterWindowWithItsFieldsOnly()
        {
            Printing.Run(() =>
            {
                using (var form = Program.CreateMainForm())
                {
                    form.Show();
                    // Menus and entries are found by their visible text. Single fails if the
                    // "Отчеты" menu is absent or appears twice.
                    var reports = form.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(x => x.Text == "Отчеты");
                    var entries = reports.DropDownItems.OfType<ToolStripMenuItem>().Select(x => x.Text).ToList();
                    Assert.Contains("Выгрузка сведений для налоговой инспекции", entries);
                    Assert.Contains("Выгрузка сведений для военкомата", entries);
                    // The first two entries are the exports. All the remaining entries must be
                    // exactly the report captions, in CarReports.All order.
                    Assert.Equal(CarReports.All.Select(x => x.Caption), entries.Skip(2));

                    // The export window is opened first. The test therefore also shows that
                    // opening a report leaves the export window as an MDI child beside the
                    // parameter window.
                    reports.DropDownItems.OfType<ToolStripMenuItem>().Single(x => x.Text == "Выгрузка сведений для военкомата").PerformClick();
                    reports.DropDownItems.OfType<ToolStripMenuItem>().Single(x => x.Text == "Машины за период").PerformClick();
                    Assert.Contains(form.MdiChildren, x => x is ReportCarRectalWinForm);
                    var window = form.MdiChildren.OfType<ReportParametersWinForm>().Single();
                    Assert.Equal("Машины за период", window.Text);
                    // The search covers nested controls. Single fails if a panel name is absent or
                    // repeated.
                    Func<string, bool> shown = name => window.Controls.Find(name, true).Single().Visible;
                    Assert.True(shown("pnlPeriod"));
                    Assert.True(shown("pnlInspectorate"));
                    Assert.False(shown("pnlReportDate"));
                    Assert.False(shown("pnlYear"));
                    Assert.False(shown("pnlOkato"));
                    // Without any user choice, the window's inspectorate is the current one.
                    Assert.Equal(Platform.DAL.Common.Current.Inspectorate_Id, window.Parameters.Inspectorate_Id);
                    // The children are closed before the using block disposes the main form.
                    foreach (var child in form.MdiChildren) child.Close();
                }
            });
        }

        [Fact]
        public void MilitaryOfficeExport_ClosedAfterEscapeOnItsToolbarDropDown_LeavesNoClosedToolbarTakingTheKeys()
        {
            // The value is captured inside the run and asserted outside it.
            object receiver = null;
            Printing.Run(() =>
            {
                using (var main = Program.CreateMainForm())
                {
                    main.Show();
                    var reports = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(x => x.Text == "Отчеты");
                    reports.DropDownItems.OfType<ToolStripMenuItem>().Single(x => x.Text == "Выгрузка сведений для военкомата").PerformClick();
                    var window = main.MdiChildren.OfType<ReportCarRectalWinForm>().Single();
                    Func<Control, IEnumerable<Control>> all = null;
                    // all is declared null first so that the lambda can call itself. It yields
                    // every control of the window depth first, each parent before its children.
                    all = x => x.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(all(c)));
                    // This takes the first drop-down button found on any tool strip of the export
                    // window.
                    var dropDown = all(window).OfType<ToolStrip>().SelectMany(x => x.Items.OfType<ToolStripDropDownButton>()).First();
                    dropDown.ShowDropDown();
                    // A message carrying Escape is addressed to the open drop-down's handle and
                    // passed through PreProcessMessage, as keyboard input would be, before the
                    // window is closed.
                    var escape = Message.Create(dropDown.DropDown.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                    dropDown.DropDown.PreProcessMessage(ref escape);
                    window.Close();
                    // DoEvents runs the messages queued by the close, so the capture field is read
                    // only after they have been handled.
                    Application.DoEvents();
                    // The tool strip that Mono's message loop hands the next key or click to.
                    receiver = typeof(Application).GetField("keyboard_capture", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                }
            });
            // The test passes when nothing holds the capture, when the holder is not a Control, or
            // when it is still alive. It fails only if a disposed control holds the capture.
            Assert.False((receiver as Control)?.IsDisposed == true);
        }

        /// <summary>The texts of the military office export of the inspectorate's cars registered in 2026, run from its window.</summary>
        private static string MilitaryOfficeExport(Inspectorate office)
        {
            var files = Printing.Run(() =>
            {
                // As the menu opens it: a child of the main window.
                using (var main = Program.CreateMainForm())
                {
                // The window is constructed directly and executed in Edit mode, so its view model
                // exists before the fields are set.
                var window = new ReportCarRectalWinForm();
                window.Execute(DataFormExecuteType.Edit);
                var viewModel = (ReportCarRectalViewModel)window.ViewModel;
                // The inspectorate is matched by Id against the window's own list, because the
                // office object comes from another context; the selection is therefore an item of
                // that list.
                viewModel.Inspectorate = viewModel.InspectorateList.SourceCollection.OfType<Inspectorate>().Single(x => x.Id == office.Id);
                viewModel.BeginDate = new DateTime(2026, 1, 1);
                viewModel.EndDate = new DateTime(2026, 12, 31);
                // Refresh loads the cars for the chosen inspectorate and period before the export
                // runs.
                viewModel.Refresh();
                // The export command is found by its caption among the commands of every bar. The
                // cast expects every command to be a MyCommand.
                viewModel.Bars.SelectMany(x => x.Commands).Cast<MyCommand>().Single(x => x.Caption == "Выгрузить сведения для военкомата").Execute(null);
                window.Close();
                }
            });
            // The files the export wrote are returned as one text, one newline between each.
            return string.Join("\n", files);
        }

        [Fact]
        public void MilitaryOfficeExport_WritesTheTickedCarsOfTheInspectorateInThePeriod()
        {
            var office = NewInspectorate();
            Car("Военкоматов", "ВК7001", office, new DateTime(2026, 2, 10));
            Car("Прошлогодний", "ВК7002", office, new DateTime(2025, 2, 10));
            var text = MilitaryOfficeExport(office);
            // This is the first numbered row, dated 10.02.2026. The 2025 car must not appear
            // anywhere in the whole text.
            var row = Row(text, "1\t10.02.2026");
            Assert.Contains("ВК7001", row);
            // The owner cell begins with the name and number of the person created for the car.
            Assert.Contains(row, x => x.StartsWith("Военкоматов Иван Петрович, 123456789012"));
            // The last cell, once trimmed, is the inspectorate's code, for example 71.
            Assert.Equal(office.Code.ToString(), row.Last().Trim());
            Assert.DoesNotContain("ВК7002", text);
        }

        [Fact]
        public void MilitaryOfficeExport_ListsThePassportPresentedAtRegistration()
        {
            var office = NewInspectorate();
            var car = Car("Предъявлов", "ВК7003", office, new DateTime(2026, 2, 11));
            using (var context = new UnitOfWork())
            {
                var operation = context.Set<CarOperation>().Find(car.Operation.Id);
                // With the operation's own passport fields cleared, the export has to take the
                // passport recorded on the car instead.
                operation.PsmSerie = null;
                operation.PsmNumber = null;
                var presented = context.Set<Car>().Find(car.View.Car_Id);
                presented.DiscardPsmSerie = "ВЕ";
                presented.DiscardPsmNumber = 4321;
                context.SaveChanges();
            }
            // The series is followed by the number padded to six digits: 4321 becomes 004321.
            Assert.Contains("ВЕ 004321", Row(MilitaryOfficeExport(office), "1\t11.02.2026"));
        }

        [Fact]
        public void CarsInPeriod_CountsTheRegistrationsOfThePeriod_AndThoseBeforeAsRegisteredAtItsStart()
        {
            var office = NewInspectorate();
            Car("Периодов", "ПР7101", office, new DateTime(2026, 3, 1));
            // This car is registered before the period starts, so it is counted as on the register
            // at the start and not among the period's registrations.
            Car("Ранний", "ПР7102", office, new DateTime(2025, 6, 1));
            var text = Print("Машины за период", p =>
            {
                p.Inspectorate = office;
                p.BeginDate = new DateTime(2026, 1, 1);
                p.EndDate = new DateTime(2026, 12, 31);
            });
            Assert.Contains("Инспекция отчетов", text);
            // The count is in column 1. Column 4 of the registrations line is expected to show the
            // same single car.
            Assert.Equal("1", Row(text, "Состоит на учете на начало периода")[1]);
            Assert.Equal("1", Row(text, "Зарегистрировано за период")[1]);
            Assert.Equal("1", Row(text, "Зарегистрировано за период")[4]);
        }

        [Fact]
        public void Kch1_CountsTheRegisteredTractorsOfTheInspectorate()
        {
            var office = NewInspectorate();
            Car("Кэчеев", "КЧ7201", office, new DateTime(2026, 4, 1));
            Car("Кэчеева", "КЧ7202", office, new DateTime(2026, 5, 1));
            var text = Print("Отчет КЧ-1", p =>
            {
                p.Inspectorate = office;
                p.BeginDate = new DateTime(2026, 1, 1);
                p.EndDate = new DateTime(2026, 12, 31);
            });
            // Both cars fall within the period, so columns 2 and 7 of the registrations line read
            // 2. No checkup was recorded, so the checkup line reads 0.
            var row = Row(text, "Зарегистрировано машин");
            Assert.Equal("2", row[2]);
            Assert.Equal("2", row[7]);
            Assert.Equal("0", Row(text, "Проведено технических осмотров")[2]);
        }

        [Fact]
        public void CarsByOwnerGroup_WritesEachOwnerKindInItsRow()
        {
            var office = NewInspectorate();
            Car("Группов", "ГВ7901", office, new DateTime(2026, 2, 3));
            Car("Группова", "ГВ7902", office, new DateTime(2026, 2, 4));
            // This report takes a report date instead of a period and counts what is registered on
            // that day.
            var text = Print("Машины по группам владельцев", p => { p.Inspectorate = office; p.ReportDate = new DateTime(2026, 6, 30); });
            // Both owners are physical persons, so the АПК line shows zeros and the ФЛ line shows
            // 2 in both count columns.
            Assert.Equal(new[] { "АПК", "0", "0" }, Row(text, "АПК").Take(3));
            Assert.Equal(new[] { "ФЛ", "2", "2" }, Row(text, "ФЛ").Take(3));
        }

        [Fact]
        public void RegistrationDiagram_CountsTheRegistrationsByMonth()
        {
            var office = NewInspectorate();
            Car("Диаграммов", "ДГ7301", office, new DateTime(2026, 2, 3));
            Car("Диаграммова", "ДГ7302", office, new DateTime(2026, 2, 20));
            Car("Мартовский", "ДГ7303", office, new DateTime(2026, 3, 5));
            var text = Print("Диаграмма регистрации", p =>
            {
                p.Inspectorate = office;
                p.BeginDate = new DateTime(2026, 1, 1);
                p.EndDate = new DateTime(2026, 6, 30);
            });
            // Months are keyed as year/month: February has two cars, March one and January none.
            // Row asserts that the line for the empty month is printed too.
            Assert.Equal("2", Row(text, "2026/2")[1]);
            Assert.Equal("1", Row(text, "2026/3")[1]);
            Assert.Equal("0", Row(text, "2026/1")[1]);
        }

        [Theory]
        [InlineData("Сводный отчет о ТО (КЧ-1)", false)]
        [InlineData("Сводный отчет о ТО (КЧ-1)", true)]
        [InlineData("Сводный отчет о ТО (КЧ-1), вариант 3", false)]
        [InlineData("Сводный отчет о ТО (КЧ-1), вариант 3", true)]
        [InlineData("Сводный отчет о ТО (КЧ-1), вариант 2", false)]
        public void ConsolidatedCheckupReport_TotalsItsOfficeRows_WithAndWithoutDetails(string caption, bool withDetails)
        {
            var date = new DateTime(2024, 3, 3);
            using (var context = new UnitOfWork())
            {
                // All five theory cases use this date. Only a run that finds no checkup on it
                // inserts one, and later runs reuse that checkup.
                if (!context.Set<CheckupRegisteredCarOperation>().Any(x => x.OperationDate == date))
                {
                    var car = new RegisteredCar("Сводкин", "СК7301");
                    context.Set<CheckupRegisteredCarOperation>().Add(new CheckupRegisteredCarOperation
                    {
                        OperationType_Id = Core.Data.Consts.PlatformOperationTypeConsts.CheckupOperation, OperationDate = date, CarOperation_Id = car.Operation.Id,
                        Person_Id = car.Person.Id, Inspectorate_Id = 1, Inspector_Id = Platform.DAL.Common.Current.Inspector_Id, CheckupResult_Id = Core.Data.Consts.CheckupResultConsts.Passed
                    });
                    context.SaveChanges();
                }
            }
            var text = Print(caption, p =>
            {
                p.BeginDate = date;
                p.EndDate = date;
                p.WithDetails = withDetails;
            });
            // Lines made only of tabs are dropped, so the last remaining line is the total row.
            var lines = text.Split('\n').Select(x => x.TrimEnd('\r')).Where(x => x.Trim('\t').Length > 0).ToList();
            // The office row of the checkup (on the last sheet) under its code, then the total row
            // under the rows, equal to it: the only checkup of the period.
            var office = new UnitOfWork().Set<Inspectorate>().Find(1L);
            // Cell 1 holds the office name. The last matching line is taken, and Find is given the
            // long 1L to match the key type.
            var row = lines.Select(x => x.Split('\t')).Last(x => x.Length > 1 && x[1] == office.Name);
            Assert.Equal(office.Code.ToString(), row[0]);
            Assert.Contains("1", row.Skip(2));
            Assert.Equal(row.Skip(2), lines.Last().Split('\t').Skip(2));
        }

        [Fact]
        public void ConsolidatedReportOfTheInspectorates_ShowsTheChosenInspectorateWithItsCars()
        {
            var office = NewInspectorate();
            Car("Сводов", "СВ7401", office, new DateTime(2026, 2, 3));
            var text = Print("Сводный отчет по инспекциям (МО)", p =>
            {
                p.Inspectorate = office;
                p.BeginDate = new DateTime(2026, 1, 1);
                p.EndDate = new DateTime(2026, 12, 31);
            });
            // This is the inspectorate's own line, found by its unique name. Column 7 counts its
            // single car.
            var row = Row(text, office.Name);
            Assert.Equal("1", row[7]);
        }

        [Fact]
        public void OverdueCheckups_ListTheCarsWithNoCheckupInThePeriod()
        {
            var office = NewInspectorate();
            Car("Просрочкин", "ПС7501", office, new DateTime(2026, 2, 3));
            var text = Print("Машины с просроченным техосмотром по ОКТМО", p =>
            {
                p.Inspectorate = office;
                p.BeginDate = new DateTime(2026, 1, 1);
                p.EndDate = new DateTime(2026, 12, 31);
            });
            // A car registered in the period with no checkup recorded must be listed by its
            // surname and work number.
            Assert.Contains("Просрочкин", text);
            Assert.Contains("ПС7501", text);
        }

        [Fact]
        public void TransportTax_ListsTheCarWithItsRateAndMonths()
        {
            var office = NewInspectorate();
            Car("Налогов", "НЛ7601", office, new DateTime(2026, 3, 10));
            var text = Print("Транспортный налог", p =>
            {
                p.Inspectorate = office;
                p.BeginDate = new DateTime(2026, 1, 1);
                p.EndDate = new DateTime(2026, 12, 31);
            });
            // Single requires the work number to appear on exactly one line. The last four cells
            // are rate, power, months and tax: 25 × 80 = 2000 a year, and 2000 × 10 / 12 =
            // 1666.666…, printed with a comma and two decimals as 1666,67.
            var row = text.Split('\n').Single(x => x.Contains("НЛ7601")).TrimEnd('\r').Split('\t');
            Assert.Contains(row, x => x.StartsWith("Налогов"));
            // 80 hp at 25 a hp a year (the rate of up to 100 hp), owned from March: 10 months.
            Assert.Equal(new[] { "25,00", "80,00", "10", "1666,67" }, row.Skip(row.Length - 4));
        }

        [Fact]
        public void PledgeRegister_ListsThePledgesOfThePeriodWithTheirContract()
        {
            var office = NewInspectorate();
            var car = Car("Залогов", "ЗЛ7801", office, new DateTime(2026, 2, 3));
            // Adds a pledge of the car with the given date and contract. The operation is saved
            // first, so that its Id exists before the MortgagedCar row refers to it.
            Action<DateTime, string> pledge = (date, contract) =>
            {
                using (var context = new UnitOfWork())
                {
                    var operation = new MortgageOperation
                    {
                        OperationType_Id = Core.Data.Consts.PlatformOperationTypeConsts.MortgageOperation, OperationDate = date, Person_Id = car.Person.Id, Inspectorate_Id = office.Id,
                        Inspector_Id = 1, MortgageContractNumber = contract, AgreementDate = date, AgreementEndDate = date.AddYears(2)
                    };
                    context.Set<MortgageOperation>().Add(operation);
                    context.SaveChanges();
                    context.Set<MortgagedCar>().Add(new MortgagedCar { MortgageOperation_Id = operation.Id, CarOperation_Id = car.Operation.Id });
                    context.SaveChanges();
                }
            };
            pledge(new DateTime(2026, 3, 1), "ДЗ-7801");
            // This pledge lies in 2025, outside the printed period, so its contract must not
            // appear anywhere.
            pledge(new DateTime(2025, 3, 1), "ДЗ-7802");
            var text = Print("Реестр залогов", p =>
            {
                p.Inspectorate = office;
                p.BeginDate = new DateTime(2026, 1, 1);
                p.EndDate = new DateTime(2026, 12, 31);
            });
            // This is the first row of the register, dated 01.03.2026.
            var row = Row(text, "1\t01.03.2026");
            Assert.Contains(row, x => x.Contains("ДЗ-7801"));
            Assert.DoesNotContain("ДЗ-7802", text);
        }

        [Fact]
        public void Kch1Declaration_CountsACarRegisteredInThePeriodOnce()
        {
            // The report reads its template from the templates folder under
            // Application.StartupPath. The copy shipped with the tests is placed there,
            // overwriting any earlier copy.
            var layouts = Application.StartupPath + UI.Common.Helpers.ReportingHelper.PathReportingTemplates;
            Directory.CreateDirectory(layouts);
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + UI.Common.Helpers.ReportingHelper.PathReportingTemplates + CarReports.DeclarationTemplate,
                layouts + CarReports.DeclarationTemplate, true);
            Action<ReportParameters> period = p => { p.BeginDate = new DateTime(2026, 1, 1); p.EndDate = new DateTime(2026, 12, 31); };
            // Counts are taken before and after adding a car, with no inspectorate set. Other
            // tests' cars in the period cancel out, and only the difference of one is checked.
            var before = Print("Декларация КЧ-1", period);
            Car("Декларантов", "ДК7901", NewInspectorate(), new DateTime(2026, 2, 3));
            var after = Print("Декларация КЧ-1", period);
            // Parses the number after the label: "NUMBER1_RECORDS: 12" gives 12. int.Parse throws
            // if the rest of the cell is not a number.
            Func<string, int> records = text => int.Parse(Row(text, "NUMBER1_RECORDS: ")[0].Substring("NUMBER1_RECORDS: ".Length));
            Assert.Equal(records(before) + 1, records(after));
            // No '{' may remain in the output, and the heading must carry both period dates in
            // dd.MM.yyyy form.
            Assert.DoesNotContain("{", after);
            Assert.Contains("за период с 01.01.2026 по 31.12.2026", after);
        }

        [Fact]
        public void PeriodsAndInspectorates_ACarOutsideThePeriodOrOfAnotherInspectorateIsNotCounted()
        {
            var office = NewInspectorate();
            var other = NewInspectorate();
            Car("Свойский", "СВ7701", office, new DateTime(2026, 2, 1));
            Car("Чужаков", "СВ7702", other, new DateTime(2026, 2, 1));
            // This car is registered after the report date and after the period's end, but within
            // the same year.
            Car("Будущев", "СВ7703", office, new DateTime(2026, 11, 1));

            // On a date: the owners of the cars registered by then, of the chosen inspectorate or of all.
            Action<ReportParameters> own = p => { p.Inspectorate = office; p.ReportDate = new DateTime(2026, 6, 30); };
            var ownOwners = Print("Машины по владельцам", own);
            Assert.Contains("Свойский", ownOwners);
            Assert.DoesNotContain("Чужаков", ownOwners);
            Assert.DoesNotContain("Будущев", ownOwners);
            // A null inspectorate covers all inspectorates, so the other office's owner appears as
            // well.
            var allOwners = Print("Машины по владельцам", p => { p.Inspectorate = null; p.ReportDate = new DateTime(2026, 6, 30); });
            Assert.Contains("Свойский", allOwners);
            Assert.Contains("Чужаков", allOwners);

            // In a period: only the registrations from its first to its last day (both whole).
            var text = Print("Машины за период", p =>
            {
                p.Inspectorate = office;
                p.BeginDate = new DateTime(2026, 2, 1);
                p.EndDate = new DateTime(2026, 10, 31);
            });
            // Only the February car counts: the period starts on its registration day, and the
            // November car comes after the end.
            Assert.Equal("1", Row(text, "Зарегистрировано за период")[1]);

            // The year's checkups by owner: only the owners whose cars were registered by the year's end.
            var year = Print("Техосмотры по владельцам за год", p => { p.Inspectorate = office; p.Year = 2025; });
            // With year 2025, the office's cars, all dated 2026, leave no owner to list.
            Assert.DoesNotContain("Свойский", year);
            year = Print("Техосмотры по владельцам за год", p => { p.Inspectorate = office; p.Year = 2026; });
            Assert.Contains("Свойский", year);
            // Year 2026 includes the November car, because it was registered before the year's
            // end.
            Assert.Contains("Будущев", year);

            // A period that ends before it starts prints nothing.
            var window = Printing.Run(() =>
            {
                // The test subclass records messages instead of showing them.
                using (var form = new ReportParametersWinFormTest(Report("Машины за период")))
                {
                    form.Parameters.BeginDate = new DateTime(2026, 5, 1);
                    form.Parameters.EndDate = new DateTime(2026, 4, 1);
                    // The inverted period is rejected: Print returns false, exactly one message is
                    // recorded, and Printing.Run returns nothing written.
                    Assert.False(form.Print());
                    Assert.Single(form.Messages);
                }
            });
            Assert.Empty(window);
        }

        /// <summary>The deregistration dialog for the car (reason "other"), the transit question answered by the test, moved to the office.</summary>
        private static void Deregister(RegisteredCar car, System.Windows.MessageBoxResult transit, Inspectorate office)
        {
            Printing.Run(() =>
            {
                // The window's person and car views are loaded through this context.
                var context = new UnitOfWork();
                // Answer supplies the reply to the transit question, and Fill sets the destination
                // whenever a transit is filled in.
                var window = new TransitDeregistrationWindow { Answer = transit };
                window.Transit.Fill = x => x.Model.Destination = "г. Тестов";
                var viewModel = window.Open(ExecuteType.Insert, null, 14L, new DAL.NSI.PersonViewDAO(context).GetById(car.Person.Id),
                    car.View.Car_Id, new DAL.Registration.CarViewDAO(context).GetByCarId(car.View.Car_Id.Value), null);
                // The reason is matched by Id among the window's own reason items.
                viewModel.DeregistrationReason = viewModel.DeregistrationReasonCollection.Cast<DeregistrationReason>().Single(x => x.Id == Core.Data.Consts.DeregistrationReasonConsts.Other);
                viewModel.SaveAndExitCommand.Execute(null);
                viewModel.SaveAndExitCommand.Execute(null);
            });
            using (var context = new UnitOfWork())
            {
                // Single requires exactly one deregistration for the car. It is moved to the
                // office so that the office's reports count it.
                context.Set<CarDeregistrationOperation>().Single(x => x.Car_Id == car.View.Car_Id).Inspectorate_Id = office.Id;
                context.SaveChanges();
            }
        }

        [Fact]
        public void KhmaoReport_CountsTheDeregistrationWhoseWindowIssuedATransit_TheTemporaryRegistrationsButNotCheckups_AndTheProtocols()
        {
            var office = NewInspectorate();
            Stock.Add(5, 5);
            var withTransit = Car("Транзитов", "ХМ7101", office, new DateTime(2026, 1, 15));
            var refused = Car("Отказов", "ХМ7102", office, new DateTime(2026, 1, 15));
            // A transit issued from the owner's cars while the car was on the register, then its deregistration refuses one.
            Printing.Run(() => new TransitWindow { Fill = x => x.Model.Destination = "г. Тестов" }
                .Execute(ExecuteType.Update, null, null, refused.Person.Id, new DAL.Registration.CarViewDAO(new UnitOfWork()).GetByCarId(refused.View.Car_Id.Value)));
            // Both cars are deregistered. The OK answer goes with the deregistration whose window
            // issues a transit, and Cancel with the car that already holds one.
            Deregister(withTransit, System.Windows.MessageBoxResult.OK, office);
            Deregister(refused, System.Windows.MessageBoxResult.Cancel, office);
            using (var context = new UnitOfWork())
            {
                // A temporary registration, and an other inspectorate's checkup stored as one.
                foreach (var isCheckup in new bool?[] { null, true })
                    context.Set<TempRegistrationOperation>().Add(new TempRegistrationOperation
                    {
                        OperationType_Id = 40, OperationDate = DateTime.Today, Person_Id = withTransit.Person.Id, Inspectorate_Id = office.Id, Inspector_Id = 1,
                        Name = "Каток", GRZNumber = "7101 ХМ 86", IsCheckup = isCheckup
                    });
                // One protocol is added for the office.
                context.Set<Core.Data.AdministrativeViolation>().Add(new Core.Data.AdministrativeViolation { Person_Id = refused.Person.Id, ViolationAgent = 1, ProtocolDate = DateTime.Today, Inspectorate_Id = office.Id });
                context.SaveChanges();
            }
            // Only the inspectorate is set. The expected figures are two deregistrations, one of
            // them with a transit, one temporary registration (the entry stored with IsCheckup
            // true is left out), and one protocol.
            var rows = Print("Сводный отчет (ХМАО)", p => p.Inspectorate = office).Split('\n');
            // Lines are numbered from 1, so physical(8) reads cell 2 of rows[7].
            Func<int, string> physical = row => rows[row - 1].TrimEnd('\r').Split('\t')[2];
            // Deregistrations, those with a transit, temporary registrations, protocols.
            Assert.Equal(new[] { "2", "1", "1", "1" }, new[] { physical(8), physical(11), physical(20), physical(23) });
        }

        [Fact]
        public void ConsolidatedReports_CountTheProtocolsOfTheOfficeOfThisYearAndOfTheYearBefore()
        {
            var office = NewInspectorate();
            var car = Car("Протоколов", "ПР7201", office, new DateTime(2026, 1, 15));
            using (var context = new UnitOfWork())
            {
                var today = DateTime.Today;
                // Two protocols are dated today, one on 1 June of last year, and one two years
                // back, which must count in neither column.
                foreach (var date in new[] { today, today, new DateTime(today.Year - 1, 6, 1), new DateTime(today.Year - 2, 6, 1) })
                    context.Set<Core.Data.AdministrativeViolation>().Add(new Core.Data.AdministrativeViolation { Person_Id = car.Person.Id, ViolationAgent = 1, ProtocolDate = date, Inspectorate_Id = office.Id });
                // This one is dated today but belongs to inspectorate 1, not the office, so it is
                // excluded.
                context.Set<Core.Data.AdministrativeViolation>().Add(new Core.Data.AdministrativeViolation { Person_Id = car.Person.Id, ViolationAgent = 1, ProtocolDate = today, Inspectorate_Id = 1 });
                context.SaveChanges();
            }
            var medium = Row(Print("Сводный отчет (средний)", p => p.Inspectorate = office), office.Name);
            // Cells 32 and 33 of the office's line are this year's 2 and last year's 1.
            Assert.Equal(new[] { "2", "1" }, new[] { medium[32], medium[33] });
            var data = new UnitOfWork();
            // Both views are read directly by the office's Id and must give the same counts as the
            // printed report.
            var jnao = data.Set<ReportConsolidatedJNAOView>().Single(x => x.Id == office.Id);
            var yaroslavl = data.Set<ReferenceMaterialView>().Single(x => x.Id == office.Id);
            Assert.Equal(new int?[] { 2, 1, 2, 1 }, new[] { jnao.AdministrativeViolationCount, jnao.AdministrativeViolationLastYearCount,
                yaroslavl.AdministrativeViolationCount, yaroslavl.LastYearAdministrativeViolationCount });
        }
    }

    /// <summary>The parameter window with its messages answered by the test.</summary>
    public class ReportParametersWinFormTest : ReportParametersWinForm, UI.Common.ViewModels.IView
    {
        public ReportParametersWinFormTest(CarReport report) : base(report)
        {
        }

        /// <summary>
        /// Every message the window would have shown, in the order it was raised.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// new hides the base overloads. Because the class lists IView again, calls made through
        /// that interface map to these members instead of the base ones.
        /// </summary>
        public new System.Windows.MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.None);
        public new System.Windows.MessageBoxResult ShowMessage(string message, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image) => ShowMessage(message, "", button, image);
        /// <summary>
        /// Records the text and answers Yes without showing anything. The caption, buttons and
        /// image are ignored.
        /// </summary>
        public new System.Windows.MessageBoxResult ShowMessage(string message, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage image)
        {
            Messages.Add(message);
            return System.Windows.MessageBoxResult.Yes;
        }
    }
}
