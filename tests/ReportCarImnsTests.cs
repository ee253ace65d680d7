/*
 * Drives the tax-office export window through its view model the way a user would. Stored cars are
 * listed for a period, checked and exported by the bar commands, then the files and ImnsExport
 * records are read back. Open installs a hook on MdiManager.Answer that records and answers each
 * message, and each test clears it in its finally block. Work on the view model runs inside
 * Printing.Run. Refresh must follow any filter change before the rows show it. Each test exports
 * into a folder of its own, so a search there finds only that test's files.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Xml;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The tax-office export window as the menu opens it.</summary>
    public class ImnsExportWindow : ReportCarImnsWinForm
    {
        /// <summary>
        /// Creates the view model in edit mode through the window's own factory, as the menu does.
        /// </summary>
        public ReportCarImnsViewModel Open()
        {
            return (ReportCarImnsViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
        }
    }

    [Collection("Database")]
    public class ReportCarImnsTests
    {
        /// <summary>
        /// The day the fixture operations fall on; a period of exactly this day lists them.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 1, 15);

        /// <summary>The messages shown while the test runs: answered "yes" to questions, closed otherwise.</summary>
        private readonly List<string> _messages = new List<string>();

        /// <summary>A folder of the test's own for the exported files.</summary>
        private readonly string _folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ImnsExport", Guid.NewGuid().ToString("N"));

        /// <summary>A registered car of its own whose registration has an engine power of 55.5 kW.</summary>
        private static RegisteredCar Car(string surname, string workNumber, decimal? power = 55.5m)
        {
            var car = new RegisteredCar(surname, workNumber);
            using (var context = new UnitOfWork())
            {
                // The power is set on the stored operation in a unit of work of its own and saved,
                // so the window reads it from the database; null leaves the power empty.
                context.Set<CarOperation>().Find(car.Operation.Id).EnginePowerKW = power;
                context.SaveChanges();
            }
            return car;
        }

        /// <summary>Opens the window on the day of the test cars, the export going into the test's folder.</summary>
        private ReportCarImnsViewModel Open()
        {
            Directory.CreateDirectory(_folder);
            // An OK-only box is answered None, a yes/no question Yes, and any other set of buttons
            // OK; every message is kept so a failing assert can show it.
            MdiManager.Answer = (message, button) =>
            {
                _messages.Add(message);
                return button == MessageBoxButton.OK ? MessageBoxResult.None : button == MessageBoxButton.YesNo ? MessageBoxResult.Yes : MessageBoxResult.OK;
            };
            ReportCarImnsViewModel viewModel = null;
            Printing.Run(() =>
            {
                viewModel = new ImnsExportWindow().Open();
                // The export path and the one-day period are set before Refresh, which loads the
                // rows for them.
                viewModel.ExportPath = _folder;
                viewModel.BeginDate = Day;
                viewModel.EndDate = Day;
                viewModel.Refresh();
            });
            return viewModel;
        }

        private static IEnumerable<ICommand> All(IEnumerable<ICommand> commands)
        {
            // Flattens the commands depth first, each group before the commands inside it and
            // nested groups included, so a caption inside a drop-down can be found.
            return commands.SelectMany(x => new[] { x }.Concat(x is MyGroupCommand group ? All(group.Commands) : Enumerable.Empty<ICommand>()));
        }

        private static ICommand Command(ObservableCollection<BarModel> bars, string caption)
        {
            // Single fails when no command, or more than one, has the caption.
            return All(bars.SelectMany(x => x.Commands)).OfType<MyCommand>().Single(x => x.Caption == caption);
        }

        private static List<CarImnsView> Rows(ReportCarImnsViewModel viewModel)
        {
            // Reads the view model's underlying list rather than its view, so all loaded rows are
            // seen.
            return viewModel.DataCollection.SourceCollection.Cast<CarImnsView>().ToList();
        }

        /// <summary>Checks only the car's operation and runs the command.</summary>
        private static void ExportOnly(ReportCarImnsViewModel viewModel, RegisteredCar car, string caption)
        {
            Printing.Run(() =>
            {
                // Unsent operations are listed checked, so everything is unchecked first;
                // otherwise the command would also export other tests' cars.
                viewModel.UncheckAll();
                Rows(viewModel).Single(x => x.Id == car.Operation.Id).IsChecked = true;
                Command(viewModel.Bars, caption).Execute(null);
            });
        }

        private static ImnsExport LastExport(RegisteredCar car)
        {
            using (var context = new UnitOfWork())
                return context.Set<ImnsExport>().Where(x => x.CarOperation_Id == car.Operation.Id).OrderByDescending(x => x.Id).FirstOrDefault();
        }

        [Fact]
        public void TextExport_WritesTheCarsRegistrationIntoTheTaxOfficeFile_AndMarksItSent()
        {
            var car = Car("Налоговый", "НФ7001");
            try
            {
                var viewModel = Open();
                var row = Rows(viewModel).Single(x => x.Id == car.Operation.Id);
                // A stored operation that has never been sent is listed checked.
                Assert.True(row.IsChecked, "an operation not sent yet is checked");

                ExportOnly(viewModel, car, "Текстовый формат ФНС");

                // The folder belongs to this test, so it must hold exactly one text file, in any
                // subfolder.
                var file = Directory.GetFiles(_folder, "*.txt", SearchOption.AllDirectories).Single();
                // The file is read in code page 866; the Cyrillic field names below match only
                // when the file is decoded in that code page.
                var text = File.ReadAllText(file, Encoding.GetEncoding(866));
                Assert.Contains("КолДок:1", text);
                Assert.Contains("ФИОФЛ:Налоговый,Иван,Петрович", text);
                Assert.Contains("ИННФЛ:123456789012", text);
                // The power 55.5 is written with two decimals and a point, 55.50, followed by a
                // comma.
                Assert.Contains("МощДвиг:55.50,", text);
                Assert.Contains("ДатаРег:15.01.2026", text);
                Assert.Contains("ЗаводНомер:НФ7001", text);

                // The export must be stored as a file export, and the reloaded row must show the
                // operation as sent and no longer checked.
                var export = LastExport(car);
                Assert.NotNull(export);
                Assert.Equal(ImnsExportTypeConsts.File, export.ImnsExportType_Id);
                row = Rows(viewModel).Single(x => x.Id == car.Operation.Id);
                Assert.True(row.IsExported);
                Assert.False(row.IsChecked);
            }
            finally
            {
                MdiManager.Answer = null;
            }
        }

        [Fact]
        public void XmlExport2017_WritesTheValuesOfTheCar_UnderTheDocumentIdKeptWithTheExport()
        {
            var car = Car("Иксэмэлев", "НФ7002");
            try
            {
                var viewModel = Open();
                // The information type is set as the name of the enum value.
                Printing.Run(() => viewModel.InformationType = ФайлТипИнф.ОбычныеСведения.ToString());

                ExportOnly(viewModel, car, "XML формат ФНС 2017");

                var export = LastExport(car);
                // When no export was stored, the failure message lists the messages the window
                // showed.
                Assert.True(export != null, string.Join("; ", _messages));
                Assert.False(string.IsNullOrEmpty(export.Document_Id));
                // The file name kept with the export locates the XML in the test's folder.
                var file = Path.Combine(_folder, export.FileName);
                var xml = new XmlDocument();
                xml.Load(file);
                var root = xml.DocumentElement;
                Assert.Equal("Файл", root.Name);
                Assert.Equal("ОбычныеСведения", root.GetAttribute("ТипИнф"));
                // The reporting year is that of the operations' day.
                Assert.Equal("2026", root.GetAttribute("ГодПериодОтч"));
                Assert.Equal("1", root.GetAttribute("КолДок"));
                Assert.Equal("3123000000", ((XmlElement)root.SelectSingleNode("СвОргРег")).GetAttribute("ИННЮЛ"));
                // The document is found by the Document_Id saved with the export, so the record
                // and the file must agree.
                var document = (XmlElement)root.SelectSingleNode("Документ[@ИдДок='" + export.Document_Id + "']");
                Assert.NotNull(document);
                var transport = (XmlElement)document.SelectSingleNode("СвТрансп");
                Assert.Equal("11", transport.GetAttribute("КодОпер"));
                Assert.Equal("15.01.2026", transport.GetAttribute("ДатаОпер"));
                Assert.Equal("VINНФ7002", transport.GetAttribute("ИденНом"));
                Assert.Equal("55.50", transport.GetAttribute("МощДвКвт"));
                Assert.Equal("2015", transport.GetAttribute("ГодВып"));
                // The plate must equal the one the car view shows as issued.
                Assert.Equal(car.View.IssuedGrz, transport.GetAttribute("ГосРегЗн"));
                var person = (XmlElement)document.SelectSingleNode("СведФЛ");
                Assert.Equal("123456789012", person.GetAttribute("ИННФЛ"));
                Assert.Equal("Иксэмэлев", ((XmlElement)person.SelectSingleNode("ФИО")).GetAttribute("Фамилия"));
                Assert.True(Rows(viewModel).Single(x => x.Id == car.Operation.Id).IsExported);
            }
            finally
            {
                MdiManager.Answer = null;
            }
        }

        /// <summary>
        /// Which operations the list reports: those of the period, of the owner kind, with the
        /// engine power entered (unless asked for all), changes only when they changed what the tax
        /// office gets (unless all operations are asked for); the check group checks or unchecks
        /// the shown rows; a row once sent is listed unchecked.
        /// </summary>
        [Fact]
        public void CheckGroups_Periods_AndFilters_PickTheOperationsToReport()
        {
            var car = Car("Периодов", "НФ7003");
            var noPower = Car("Безмощный", "НФ7004", null);
            long change;
            using (var context = new UnitOfWork())
            {
                var registration = context.Set<CarOperation>().Find(car.Operation.Id);
                // A change on the same day that copies the registration's colour, numbers, power
                // and plate, so it changes nothing the tax office gets.
                var same = new CarOperation
                {
                    OperationType_Id = 25, OperationDate = Day, Person_Id = registration.Person_Id, Car_Id = registration.Car_Id,
                    Inspectorate_Id = 1, Inspector_Id = 1, Color = registration.Color, WorkNumber = registration.WorkNumber,
                    EngineNumber = registration.EngineNumber, EnginePowerKW = registration.EnginePowerKW,
                    GrzNumber = registration.GrzNumber, GrzSerie = registration.GrzSerie, GrzCode = registration.GrzCode
                };
                context.Set<CarOperation>().Add(same);
                context.SaveChanges();
                change = same.Id;
            }
            try
            {
                var viewModel = Open();
                Func<long, bool> listed = id => Rows(viewModel).Any(x => x.Id == id);
                // Every filter change is followed by Refresh, because the rows are reloaded only
                // there.
                Action<Action> run = action => Printing.Run(() => { action(); viewModel.Refresh(); });

                run(() => viewModel.IsAllOperation = false);
                Assert.True(listed(car.Operation.Id));
                Assert.False(listed(noPower.Operation.Id), "no engine power: not listed");
                Assert.False(listed(change), "a change that changed nothing the tax office gets");

                run(() => viewModel.IsAllOperation = true);
                Assert.True(listed(change));
                run(() => viewModel.IsPowerNotEmpty = false);
                Assert.True(listed(noPower.Operation.Id));

                // PersonType 2 lists organisations only, so the fixture's private owner drops out;
                // 1 brings it back.
                run(() => viewModel.PersonType = 2);
                Assert.False(listed(car.Operation.Id), "organisations only");
                run(() => viewModel.PersonType = 1);
                Assert.True(listed(car.Operation.Id));

                // An end on the day before excludes the car; the next steps move the whole period
                // one day later, then back to the day itself.
                run(() => viewModel.EndDate = Day.AddDays(-1));
                Assert.False(listed(car.Operation.Id), "the period ends the day before");
                run(() => { viewModel.BeginDate = Day.AddDays(1); viewModel.EndDate = Day.AddDays(1); });
                Assert.False(listed(car.Operation.Id), "the period starts the day after");
                run(() => { viewModel.BeginDate = Day; viewModel.EndDate = Day; });
                Assert.True(listed(car.Operation.Id), "the period's one day, its end taken whole");

                // Each command acts on every row: unchecking all, checking the visible rows, then
                // unchecking them again.
                Printing.Run(() => Command(viewModel.Bars, "Снять отметки со всех машин").Execute(null));
                Assert.DoesNotContain(Rows(viewModel), x => x.IsChecked);
                Printing.Run(() => Command(viewModel.Bars, "Отметить видимые машины").Execute(null));
                Assert.All(Rows(viewModel), x => Assert.True(x.IsChecked));
                Printing.Run(() => Command(viewModel.Bars, "Снять отметки с видимых машин").Execute(null));
                Assert.DoesNotContain(Rows(viewModel), x => x.IsChecked);

                using (var context = new UnitOfWork())
                {
                    // An export record added straight to the database marks the car's operation as
                    // sent.
                    context.Set<ImnsExport>().Add(new ImnsExport { CarOperation_Id = car.Operation.Id, ExportDate = DateTime.Now, ImnsExportType_Id = ImnsExportTypeConsts.File, Inspector_Id = 1 });
                    context.SaveChanges();
                }
                // An empty action still refreshes, reloading the rows together with the new
                // export.
                run(() => { });
                var sent = Rows(viewModel).Single(x => x.Id == car.Operation.Id);
                Assert.True(sent.IsExported);
                Assert.False(sent.IsChecked, "a sent operation is listed unchecked");
                // The car without power, unchecked above, is checked again after the reload, so
                // Refresh sets the marks anew: unsent rows checked, sent ones not.
                Assert.True(Rows(viewModel).Single(x => x.Id == noPower.Operation.Id).IsChecked);
            }
            finally
            {
                MdiManager.Answer = null;
            }
        }

        [Fact]
        public void Error_OfAnOperationSentAgain_KeepsItsMark_AndIsMarkedCorrected()
        {
            var car = Car("Переотправкин", "НФ7006");
            using (var context = new UnitOfWork())
            {
                // The first export carries an uncorrected error and the later one none, so the
                // operation was sent again after its error.
                context.Set<ImnsExport>().Add(new ImnsExport { CarOperation_Id = car.Operation.Id, ImnsExportType_Id = ImnsExportTypeConsts.File, Error = "Неверный ИНН", IsErrorCorrected = false });
                context.SaveChanges();
                context.Set<ImnsExport>().Add(new ImnsExport { CarOperation_Id = car.Operation.Id, ImnsExportType_Id = ImnsExportTypeConsts.File });
                context.SaveChanges();
            }
            try
            {
                var viewModel = Open();
                // The row is looked up again on each call, so it shows the list as it stands after
                // the command.
                Func<CarImnsViewError> row = () => viewModel.DataCollectionError.SourceCollection.Cast<CarImnsViewError>().Single(x => x.Id == car.Operation.Id);
                Printing.Run(() =>
                {
                    viewModel.BeginDateError = Day;
                    viewModel.EndDateError = Day;
                    viewModel.RefreshCollectionErrors();
                    // The earlier export's error still appears on the errors' tab, uncorrected,
                    // even though a later export followed.
                    Assert.False(row().IsErrorCorrected);
                    // Only this car's error row is checked, so the command toggles no other.
                    viewModel.DataCollectionError.SourceCollection.Cast<CarImnsViewError>().ToList().ForEach(x => x.IsChecked = x.Id == car.Operation.Id);
                    Command(viewModel.BarsError, "Исправлено/не исправлено").Execute(null);
                });
                Assert.True(row().IsErrorCorrected);
            }
            finally
            {
                MdiManager.Answer = null;
            }
        }

        /// <summary>
        /// The tax office's protocol marks its error on the sent operation: the errors' tab lists it
        /// as new, the XML export refuses it until it is marked corrected, the error print gives
        /// it, and the "corrected" command marks it corrected.
        /// </summary>
        [Fact]
        public void ErrorProtocol_MarksTheErrorOnTheOperation_PrintsIt_ThenItIsCorrected()
        {
            var car = Car("Ошибкин", "НФ7005");
            // A unique document id makes the protocol's error match this export alone.
            var documentId = "ТЕСТ-" + Guid.NewGuid().ToString("N");
            using (var context = new UnitOfWork())
            {
                context.Set<ImnsExport>().Add(new ImnsExport
                {
                    CarOperation_Id = car.Operation.Id, ExportDate = DateTime.Now, ImnsExportType_Id = ImnsExportTypeConsts.File,
                    Inspector_Id = 1, Document_Id = documentId, Error = string.Empty, FileName = "VO_GTNTS_TEST.xml"
                });
                context.SaveChanges();
            }
            Directory.CreateDirectory(_folder);
            var protocol = Path.Combine(_folder, "PR_VOGTNTS_TEST.xml");
            // The protocol names the export's file without its extension and holds two documents:
            // one with another id and no error, and this export's, with an error code and text.
            File.WriteAllText(protocol,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<Файл ИдФайл=\"PR_VOGTNTS_TEST\" ИдФайлИсх=\"VO_GTNTS_TEST\">" +
                "<Документ ИдДок=\"ДРУГОЙ\"/>" +
                "<Документ ИдДок=\"" + documentId + "\"><Ошибка КодОшибки=\"0400300003\" ТекстОшибки=\"Неверный ИНН владельца\"/></Документ>" +
                "</Файл>", Encoding.UTF8);
            try
            {
                var viewModel = Open();
                Printing.Run(() =>
                {
                    // The protocol the user picks in the open-file dialog, read as the import command reads it.
                    var import = typeof(ReportCarImnsViewModel).GetMethod("ImportXmlImnsProtocol", BindingFlags.Instance | BindingFlags.NonPublic);
                    // The method is invoked with the protocol's path, as the open-file dialog
                    // would supply it.
                    var imported = (List<ImnsExport>)import.Invoke(viewModel, new object[] { protocol });
                    // Only the document matching a stored export yields an updated record.
                    Assert.Single(imported);
                    viewModel.BeginDateError = Day;
                    viewModel.EndDateError = Day;
                    // Passing the imported ids lets the refreshed error rows mark them as new
                    // imports.
                    viewModel.RefreshCollectionErrors(imported.Select(x => x.Id).ToList());
                });
                var error = viewModel.DataCollectionError.SourceCollection.Cast<CarImnsViewError>().Single(x => x.Id == car.Operation.Id);
                // The shown error is the code, a space, then the text.
                Assert.Equal("0400300003 Неверный ИНН владельца", error.Error);
                Assert.False(error.IsErrorCorrected);
                Assert.True(error.IsNewImport);
                // The stored export is not marked corrected either.
                Assert.False(LastExport(car).IsErrorCorrected);

                // The XML export needs the information type, and Refresh reloads the rows before
                // exporting.
                Printing.Run(() => { viewModel.InformationType = ФайлТипИнф.ОбычныеСведения.ToString(); viewModel.Refresh(); });
                // Earlier messages are cleared, so the assertion below sees only those of this
                // export.
                _messages.Clear();
                ExportOnly(viewModel, car, "XML формат ФНС 2017");
                // The XML export refuses an operation whose error is not corrected, and says so.
                Assert.Contains("Выбраны записи с не исправленными ошибками.", _messages);

                var printed = Printing.Run(() =>
                {
                    viewModel.DataCollectionError.SourceCollection.Cast<CarImnsViewError>().ToList().ForEach(x => x.IsChecked = x.Id == car.Operation.Id);
                    Command(viewModel.BarsError, "Печать реестра ошибок").Execute(null);
                });
                // Printing the error register writes exactly one file, and it carries the error
                // text.
                Assert.Contains("Неверный ИНН владельца", Assert.Single(printed));

                Printing.Run(() => Command(viewModel.BarsError, "Исправлено/не исправлено").Execute(null));
                // The toggle stores the mark on the latest export as well as on the shown row.
                Assert.True(LastExport(car).IsErrorCorrected);
                Assert.True(viewModel.DataCollectionError.SourceCollection.Cast<CarImnsViewError>().Single(x => x.Id == car.Operation.Id).IsErrorCorrected);
            }
            finally
            {
                MdiManager.Answer = null;
            }
        }
    }
}
