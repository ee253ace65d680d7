/*
 * Drives the group check-up, group declaration and group act windows for machines temporarily
 * registered to one owner, through their view models and against the database. Each test stores
 * two machines with TemporarilyRegistered, opens a window subclass whose Open builds the view
 * model from the same arguments the lists pass, selects machines and presses commands inside
 * Printing.Run. The window subclasses record every message instead of showing it, so a test can
 * read them once Run returns. Results are checked either in the stored check-ups or in the printed
 * text that Run returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels.Checkup;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.UI.Registration.WinForms.Checkup;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The group check-up window of temporarily registered machines, its messages kept by the test.</summary>
    public class GroupCheckupWindow : CheckupOnGroupTempRegistrationDataWinForm, IView
    {
        /// <summary>
        /// Collects the text of every message the view model shows, in order, so a failing
        /// assertion can print them and a refusal can be matched exactly.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        public CheckupTempRegistrationCarOperationOnGroupEditViewModel Open(params object[] properties)
        {
            // Create mode is what makes the check-up command store new check-ups; the properties
            // are passed through unchanged, in the order the view model reads them.
            return (CheckupTempRegistrationCarOperationOnGroupEditViewModel)CreateEditViewModel(ExecuteType.Create, null, properties);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        /// <summary>
        /// Because the class names IView again, calls made through that interface with these
        /// signatures map to these methods rather than the base form's, so no box opens and every
        /// question is answered OK.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.OK;
        }
    }

    /// <summary>The group declarations window of temporarily registered machines, its messages kept by the test.</summary>
    public class GroupDeclarationWindow : PrintDeclarationOnMoreCarTempWinForm, IView
    {
        public List<string> Messages { get; } = new List<string>();

        public PrintDeclarartionOnMoreCarTempViewModel Open(params object[] properties)
        {
            return (PrintDeclarartionOnMoreCarTempViewModel)CreateEditViewModel(ExecuteType.None, null, properties);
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
    public class GroupCheckupTests
    {
        /// <summary>Two machines temporarily registered to the owner of a registered car; their rows of TempRegistrationView.</summary>
        private static List<TempRegistrationView> TemporarilyRegistered(RegisteredCar car, string plate)
        {
            // Ids are gathered while saving so the view rows of exactly these two machines can be
            // read back.
            var ids = new List<long>();
            using (var context = new UnitOfWork())
            {
                for (int i = 1; i <= 2; i++)
                {
                    var temp = new TempRegistrationOperation
                    {
                        OperationType_Id = 40, OperationDate = new DateTime(2026, 2, 1), Person_Id = car.Person.Id, MarkGroup_Id = 5,
                        Inspectorate_Id = 1, Inspector_Id = 1, Name = "Т-150", MarkName = "ХТЗ", GRZNumber = plate + i + " АВ 31",
                        WorkNumber = "ГР" + car.Person.Id + "-" + i, Color = "СИНИЙ"
                    };
                    context.Set<TempRegistrationOperation>().Add(temp);
                    // Saving inside the loop gives each operation its Id before the next one is
                    // built; both plates share the prefix and differ by i, e.g. "771" gives "7711
                    // АВ 31" and "7712 АВ 31".
                    context.SaveChanges();
                    ids.Add(temp.Id);
                }
            }
            // A fresh unit of work reads the view, and ordering by Id keeps the first machine
            // first.
            return new UnitOfWork().Set<TempRegistrationView>().Where(x => ids.Contains(x.Id)).OrderBy(x => x.Id).ToList();
        }

        [Fact]
        public void GroupCheckup_CreatesACheckupOfEachMachineAndPrintsThem()
        {
            var car = new RegisteredCar("Групповой", "ГТ1001");
            var machines = TemporarilyRegistered(car, "771");
            // The first Id of the blanks Stock.Add returns; the test offers it as the blank the
            // group starts from.
            var first = Stock.Add(4, 4)[0];
            GroupCheckupWindow window = null;
            Printing.Run(() =>
            {
                window = new GroupCheckupWindow();
                var viewModel = window.Open(1L, car.Person.Id, machines);
                // Each machine is selected the way its checkbox does it: SelectTempRegistration
                // decides, by the machine's mark group, whether the selection is accepted.
                foreach (var item in viewModel.TempRegistrationListBox)
                    item.IsSelected = viewModel.SelectTempRegistration(true, item.TempRegistration.MarkGroup_Id.Value);
                viewModel.SpecialDocument = viewModel.SpecialDocumentCollection.Cast<Platform.Core.Data.SpecialDocument>().Single(x => x.Id == first);
                viewModel.CreateCheckupCommand.Execute(null);
                // The messages become the failure text, so a refused creation shows why.
                Assert.True(viewModel.IsCreated, string.Join("\n", window.Messages));
            });
            var ids = machines.Select(x => (long?)x.Id).ToList();
            // Reads the check-ups stored for the two machines only, from a new unit of work so
            // nothing cached by the window is seen.
            var checkups = new UnitOfWork().Set<CheckupTempRegistrationCarOperation>().Where(x => ids.Contains(x.TempRegistrationOperation_Id)).ToList();
            Assert.Equal(2, checkups.Count);
            // Each machine gets its own paid actions, totalling 400 per check-up rather than being
            // shared across the group.
            Assert.All(checkups, x => Assert.Equal(400m, x.PaidAction.Sum(p => p.Price)));
            // Two distinct blanks across both check-ups show each machine took a blank of its own,
            // starting from the one picked.
            Assert.Equal(2, checkups.SelectMany(x => x.OperationSpecialDocument).Select(x => x.SpecialDocument_Id).Distinct().Count());
        }

        [Fact]
        public void GroupCheckup_PrintsTheCertificatesOfTheCheckupsCreated()
        {
            var car = new RegisteredCar("Печатный", "ГТ1002");
            var machines = TemporarilyRegistered(car, "772");
            var first = Stock.Add(4, 4)[0];
            // The files Printing.Run returns are joined into one text so every expected value can
            // be searched in it.
            var text = string.Join("\n", Printing.Run(() =>
            {
                var window = new GroupCheckupWindow();
                var viewModel = window.Open(1L, car.Person.Id, machines);
                // CheckAll selects every machine at once, the other way the window offers besides
                // the per-item selection.
                viewModel.CheckAll = true;
                viewModel.SpecialDocument = viewModel.SpecialDocumentCollection.Cast<Platform.Core.Data.SpecialDocument>().Single(x => x.Id == first);
                viewModel.CreateCheckupCommand.Execute(null);
                viewModel.PrintCheckUpCommand.Execute(null);
            }));
            // "7721" and "7722" come from plate "772" with i equal to 1 and 2, so both machines'
            // certificates were printed.
            Assert.Contains("7721", text);
            Assert.Contains("7722", text);
            Assert.Contains("ХТЗ", text);
        }

        [Fact]
        public void GroupCheckup_NeedsMachinesAndABlankBeforeItCreates()
        {
            var car = new RegisteredCar("Пустой", "ГТ1003");
            var machines = TemporarilyRegistered(car, "773");
            GroupCheckupWindow window = null;
            Printing.Run(() =>
            {
                window = new GroupCheckupWindow();
                var viewModel = window.Open(1L, car.Person.Id, machines);
                viewModel.CheckAll = true;
                // No blank is chosen here, so the command must refuse even though every machine is
                // selected.
                viewModel.CreateCheckupCommand.Execute(null);
                Assert.False(viewModel.IsCreated);
            });
            // The window was assigned inside the action so its messages can still be read after
            // Run returns.
            Assert.Contains("Не выбраны машины или бланки спецпродукции.", window.Messages);
            var ids = machines.Select(x => (long?)x.Id).ToList();
            // Nothing may be stored for either machine when creation is refused.
            Assert.False(new UnitOfWork().Set<CheckupTempRegistrationCarOperation>().Any(x => ids.Contains(x.TempRegistrationOperation_Id)));
        }

        [Fact]
        public void GroupDeclarations_ArePrintedForTheMachinesSelected()
        {
            var car = new RegisteredCar("Заявитель", "ГТ1004");
            var machines = TemporarilyRegistered(car, "774");
            var text = string.Join("\n", Printing.Run(() =>
            {
                var window = new GroupDeclarationWindow();
                var viewModel = window.Open(1L, car.Person.Id, machines, false);
                viewModel.CheckAll = true;
                viewModel.PrintDeclarationCommand.Execute(null);
            }));
            Assert.Contains("7741 АВ 31", text);
            Assert.Contains("7742 АВ 31", text);
        }

        [Fact]
        public void GroupAct_OfTheMachinesSelected_IsPrinted()
        {
            var car = new RegisteredCar("Актов", "ГТ1005");
            var machines = TemporarilyRegistered(car, "775");
            var text = string.Join("\n", Printing.Run(() =>
            {
                var window = new GroupActTempWindow();
                // The trailing false is passed through to the view model as the last property, the
                // same as for the declarations window.
                var viewModel = window.Open(1L, car.Person.Id, machines, false);
                viewModel.CheckAll = true;
                viewModel.PrintActCommand.Execute(null);
            }));
            Assert.Contains("Актов", text);
            Assert.Contains("ХТЗ", text);
        }
    }

    /// <summary>The group act window of temporarily registered machines, as the lists open it.</summary>
    public class GroupActTempWindow : ActCheckupOnMoreCarTempEditWinForm
    {
        public PrintActCheckupOnMoreCarTempEditViewModel Open(params object[] properties)
        {
            // Unlike the other two windows, this one does not name IView again, so its messages
            // are not collected and the test checks only the printed act.
            return (PrintActCheckupOnMoreCarTempEditViewModel)CreateEditViewModel(ExecuteType.Add, null, properties);
        }
    }
}
