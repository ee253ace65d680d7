/*
 * Drives the car register, the register of issued certificates, the car history and the filter-set
 * prompts through their real WinForms windows, with data seeded straight into the database. The
 * two window subclasses record every message in `Messages` instead of showing it, and give a fixed
 * answer. `CarRegisterWindow` also lets a test act inside the modal filter-set windows through
 * `PickSet` and `NameSet`. The helpers save cars and extra operations, each in its own
 * `UnitOfWork`, before a test opens any window. Each test then runs its UI steps inside
 * `Printing.Run` and checks the view-model collections and the grid bound to them. Work numbers
 * carry a fresh GUID fragment so that rows left by earlier runs never match a search.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Domain.NSI.Person.Views;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.NSI.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The car register, its messages recorded and its filter-set windows driven by the test.</summary>
    public class CarRegisterWindow : RegisterCarDataWinForm, IView
    {
        /// <summary>
        /// Every message the register would have shown, in order. Tests assert it is empty to prove
        /// that no warning or error came up on the way.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>What the user does in the list of saved sets (the real window is shown).</summary>
        public Action<SetOfParametersSelectionWinForm> PickSet { get; set; }

        /// <summary>What the user types into the name prompt (the real window is shown).</summary>
        public Action<SetOfParametersNameSelectionWinForm> NameSet { get; set; }

        /// <summary>
        /// Builds the view model the same way the form does, in Edit mode with no argument. The
        /// cast throws if the form ever creates another view-model type.
        /// </summary>
        public RegisterCarDataViewModel Open()
        {
            return (RegisterCarDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
        }

        /// <summary>
        /// The real selection window is created and shown modally. Its Shown handler runs `PickSet`
        /// while the window is open, so `PickSet` must be set before any command that reads this
        /// property.
        /// </summary>
        public override SetOfParameters SetOfParametersSelectionForm
        {
            get
            {
                var form = new SetOfParametersSelectionWinForm();
                form.Shown += (s, e) => PickSet(form);
                // Returns whatever set the window hands back once the test's actions have closed
                // it.
                return form.Execute(new List<string>());
            }
        }

        public override string[] SetOfParametersNameSelectionForm
        {
            get
            {
                // The `using` disposes the prompt after `Execute` returns its string array, so the
                // array is all the caller gets.
                using (var form = new SetOfParametersNameSelectionWinForm())
                {
                    // The handler is attached before `Execute`, so it fires only once the modal
                    // prompt is on screen; `NameSet` must be set by then.
                    form.Shown += (s, e) => NameSet(form);
                    return form.Execute();
                }
            }
        }

        /// <summary>
        /// These hide the base methods. The two short overloads forward to the full one, so every
        /// message, whatever overload is used, lands in `Messages`.
        /// </summary>
        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // Any question is answered with agreement, so a confirmation never blocks a test.
            return MessageBoxResult.Yes;
        }
    }

    /// <summary>The name prompt of a filter set, its questions answered by the test.</summary>
    public class SetNameWindow : SetOfParametersNameSelectionWinForm, IView
    {
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// The reply to every question. A test switches it to No to refuse an overwrite, then back
        /// to Yes.
        /// </summary>
        public MessageBoxResult Answer { get; set; } = MessageBoxResult.Yes;

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return Answer;
        }
    }

    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these tests never run in
    /// parallel with other tests of the "Database" collection that share the same tables.
    /// </summary>
    [Collection("Database")]
    public class CarRegisterTests
    {
        /// <summary>
        /// Searches every nested level, not just direct children. `Single` throws when a control is
        /// missing or its name is duplicated, which fails the test at once.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static long[] Ids(System.Collections.IEnumerable rows)
        {
            // Sorted ascending, so assertions compare which rows are present regardless of grid
            // order. A row that is not a `DomainObject` makes `Cast` throw.
            return rows.Cast<DomainObject>().Select(x => x.Id).OrderBy(x => x).ToArray();
        }

        /// <summary>A car registered with the work number, by the inspectorate given.</summary>
        private static RegisteredCar Car(string surname, string workNumber, long inspectorateId = 1)
        {
            var car = new RegisteredCar(surname, workNumber);
            // The car is written under inspectorate 1. Only another inspectorate costs a second
            // round trip that moves its operation.
            if (inspectorateId != 1)
            {
                using (var context = new UnitOfWork())
                {
                    // `Find` loads the tracked operation by key, so `SaveChanges` writes just the
                    // changed inspectorate column.
                    context.Set<CarOperation>().Find(car.Operation.Id).Inspectorate_Id = inspectorateId;
                    context.SaveChanges();
                }
            }
            return car;
        }

        private static void Add(Operation operation)
        {
            using (var context = new UnitOfWork())
            {
                // Each operation is committed in its own context, so the windows opened later,
                // which read through their own contexts, already see it.
                context.Set<Operation>().Add(operation);
                context.SaveChanges();
            }
        }

        private static CarDeregistrationOperation Deregistration(RegisteredCar car, DateTime date)
        {
            // A row tied to the car and its owner, dated as the caller asks. The caller must pass
            // it to `Add` to store it.
            return new CarDeregistrationOperation
            {
                OperationType_Id = 14, OperationDate = date, Car_Id = car.View.Car_Id, Person_Id = car.Person.Id,
                DeregistrationReason_Id = Core.Data.Consts.DeregistrationReasonConsts.Sale, Inspectorate_Id = 1, Inspector_Id = 1
            };
        }

        /// <summary>Another operation of the car on the date: a registration, or a change with operationType 25.</summary>
        private static CarOperation Registration(RegisteredCar car, DateTime date, long operationType = 8)
        {
            // Copies the work and engine numbers of the car's first operation, so a search by work
            // number finds the new row as the same machine.
            return new CarOperation
            {
                OperationType_Id = operationType, OperationDate = date, Person_Id = car.Person.Id, Car_Id = car.View.Car_Id,
                Inspectorate_Id = 1, Inspector_Id = 1, Color = "СИНИЙ", WorkNumber = car.Operation.WorkNumber, EngineNumber = car.Operation.EngineNumber
            };
        }

        [Fact]
        public void RegisteredCar_IsSeenInTheRegisterOpenedFromTheMenu()
        {
            // Eight hex characters of a new GUID make the work number unique to this run.
            var car = Car("Реестров", "РМ-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Printing.Run(() =>
            {
                using (var main = Program.CreateMainForm())
                {
                    main.Show();
                    // Menu items are found by caption. `Single` throws if a caption disappears or
                    // appears twice.
                    var registers = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(x => x.Text == "Реестры");
                    registers.DropDownItems.OfType<ToolStripMenuItem>().Single(x => x.Text == "Реестр машин").PerformClick();
                    // Clicking the item must have opened exactly one register as an MDI child of
                    // the main form.
                    var window = main.MdiChildren.OfType<RegisterCarDataWinForm>().Single();
                    var viewModel = window.RegisterViewModel;

                    // The cars of the inspectorate on the register are listed at once; the work number typed finds the one car.
                    Assert.Contains(car.View.Id, Ids(viewModel.DataCollection));
                    // The work number is unique, so after the search exactly one row is left, or
                    // `Single` throws.
                    viewModel.WorkNumber = car.Operation.WorkNumber;
                    ((DevExpress.XtraEditors.SimpleButton)Find<Control>(window, "btnFind")).PerformClick();
                    var row = viewModel.DataCollection.Cast<CarView>().Single();
                    Assert.Equal(new object[] { car.View.Id, "Реестров Иван Петрович", "0045 ТА 07" }, new object[] { row.Id, row.PersonName, row.IssuedGrz });
                    // `Same` proves the grid is bound to the very collection the view model
                    // refills, not to a copy of it.
                    Assert.Same(viewModel.DataCollection, Find<DataGridControl>(window, "gcData").DataCollection);
                    window.Close();
                }
            });
        }

        [Fact]
        public void SvrRegister_ListsAnotherInspectoratesCertificate_WhenItsInspectorateIsCleared()
        {
            // This car is placed under inspectorate 2, not the user's own.
            var car = Car("Соседов", "СС-" + Guid.NewGuid().ToString("N").Substring(0, 8), 2);
            var listed = new List<string>();
            Printing.Run(() =>
            {
                using (var main = Program.CreateMainForm())
                {
                    main.Show();
                    var registers = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(x => x.Text == "Реестры");
                    registers.DropDownItems.OfType<ToolStripMenuItem>().Single(x => x.Text == "Реестр выданных свидетельств о регистрации").PerformClick();
                    var window = main.MdiChildren.OfType<RegisterSvrDataWinForm>().Single();
                    var inspectorate = Find<InspectorateFilterControl>(window, "inspectorateFilter").Controls.OfType<InspectorateLookUpEdit>().Single();
                    // The start date is pinned, so both searches below cover the same period.
                    Find<CurrentDateEdit>(window, "edStartDate").EditValue = new DateTime(2026, 1, 1);
                    // The own inspectorate, by name, then cleared (its Minus button): all inspectorates.
                    listed.Add(inspectorate.Text);
                    // Two searches: first with the own inspectorate read from the lookup, then
                    // with it cleared. For a car of inspectorate 2 this adds the inspectorate's
                    // name, then "False" (not under the own inspectorate), then "True" (all
                    // inspectorates).
                    foreach (var picked in new[] { inspectorate.EditValue, null })
                    {
                        inspectorate.EditValue = picked;
                        Find<DevExpress.XtraEditors.SimpleButton>(window, "btnFind").PerformClick();
                        listed.Add(Find<DataGridControl>(window, "gcData").DataCollection.Cast<SvrRegisterView>().Any(x => x.Id == car.Operation.Id).ToString());
                    }
                    window.Close();
                }
            });
            Assert.Equal(new[] { "Инспекция гостехнадзора", "False", "True" }, listed);
        }

        [Fact]
        public void CarHistory_IsFoundByWorkNumberFromTheOwnersCars()
        {
            var car = Car("Историев", "ИС-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // A second operation of type 25 and a later deregistration give the car three
            // operations, the source of the three history rows checked below.
            Add(Registration(car, new DateTime(2026, 2, 10), 25));
            Add(Deregistration(car, new DateTime(2026, 3, 1)));
            // A car whose work number has the same prefix. The final check proves the history of
            // the first car does not take it in.
            var other = Car("Другов", "ИС-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            PersonView owner;
            using (var context = new UnitOfWork())
            {
                // The owner gets the next free `Number`, the highest stored value plus one. When
                // no person has a number yet, `?? 0` makes it 1.
                context.Set<Person>().Find(car.Person.Id).Number = (context.Set<Person>().Max(x => x.Number) ?? 0) + 1;
                context.SaveChanges();
                // The owner's view row is read only after the save, so it carries the new number.
                owner = context.Set<PersonView>().Find(car.Person.Id);
            }
            Printing.Run(() =>
            {
                using (var main = Program.CreateMainForm())
                {
                    main.Show();
                    var control = new OwnerCarsControl();
                    var summary = new PersonSummuryView();
                    // The summary lives in a captured local; the setter and getter lambdas are the
                    // view model's only access to it.
                    var cars = new CarDataControlViewModel(control, owner, x => summary = x, () => summary);
                    control.ViewModel = cars;
                    // The owner's list in archive mode must hold exactly this one car, or `Single`
                    // throws.
                    cars.IsArchive = true;
                    cars.SelectedItem = cars.DataCollection.Cast<CarView>().Single();
                    // The history command is found by its caption and run against the selected
                    // car.
                    OperationListTests.Command(cars, "История по ТС").Execute(null);

                    var window = main.MdiChildren.OfType<CarHistoryViewDataWinForm>().Single();
                    var rows = window.HistoryViewModel.DataCollection.Cast<CarHistoryView>().ToList();
                    // The rows follow the order of the operations: the registration, then the
                    // change, then the removal from the register.
                    Assert.Equal(new[] { "Регистрация", "Внесение изменений в регистрационные данные", "Снятие с учета" }, rows.Select(x => x.OperationName));
                    Assert.Equal(new[] { "0045 ТА 07", "0045 ТА 07", "0045 ТА 07" }, rows.Select(x => x.Grz));
                    Assert.All(rows, x => Assert.Equal(car.Operation.WorkNumber, x.WorkNumber));
                    Assert.Same(window.HistoryViewModel.DataCollection, Find<DataGridControl>(window, "gcData").DataCollection);
                    window.Close();
                }
            });
            // The DAO, queried directly with the work number, must not return the other car, even
            // though both work numbers share a prefix.
            Assert.DoesNotContain(other.View.Car_Id, new DAL.Registration.CarHistoryViewDAO(new UnitOfWork()).Get(car.Operation.WorkNumber, 2015).Select(x => x.Car_Id));
        }

        [Fact]
        public void FilterSet_SavedAndLoaded()
        {
            var car = Car("Наборов", "НБ-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // The set's name comes from the unique work number, so the list of sets holds exactly
            // one set with it.
            var name = "Набор " + car.Operation.WorkNumber;
            Printing.Run(() =>
            {
                // The window is never shown; the view model is opened directly and the prompts are
                // driven through the Shown handlers.
                var window = new CarRegisterWindow();
                var viewModel = window.Open();
                viewModel.WorkNumber = car.Operation.WorkNumber;
                viewModel.SelectType = 3;
                viewModel.RegistrationDateFrom = new DateTime(2026, 1, 1);
                viewModel.PersonGroupList.Single(x => x.Id == 1).IsChecked = true;

                // Saved under the name and note typed into the prompt.
                window.NameSet = form =>
                {
                    form.ViewModel.Name = name;
                    form.ViewModel.Note = "проверка";
                    ((DevExpress.XtraEditors.SimpleButton)Find<Control>(form, "btnOk")).PerformClick();
                };
                OperationListTests.Command(viewModel, "Сохранить набор параметров").Execute(null);
                Assert.Equal(name, viewModel.LoadedSetOfParameters.Name);
                // Once a set is loaded, the filter title carries its name.
                Assert.Equal("Фильтр: " + name, window.FilterTitle);

                // Cleared, then loaded from the list of sets: the filter is back and finds the car.
                viewModel.ClearFilter();
                // Clearing the filter also drops the loaded set's name from the title.
                Assert.Equal("Фильтр", window.FilterTitle);
                window.PickSet = form =>
                {
                    var sets = Find<DataGridControl>(form, "gcData").DataCollection;
                    // `MoveCurrentTo` makes the stored set the current row, which the OK button
                    // then returns.
                    sets.MoveCurrentTo(sets.Cast<SetOfParameters>().Single(x => x.Name == name));
                    ((DevExpress.XtraEditors.SimpleButton)Find<Control>(form, "btnOk")).PerformClick();
                };
                OperationListTests.Command(viewModel, "Выбрать набор параметров").Execute(null);
                // All four filter fields and the title must come back exactly as they were saved.
                Assert.Equal(new object[] { car.Operation.WorkNumber, 3, new DateTime(2026, 1, 1), true, "Фильтр: " + name },
                    new object[] { viewModel.WorkNumber, viewModel.SelectType, viewModel.RegistrationDateFrom, viewModel.PersonGroupList.Single(x => x.Id == 1).IsChecked, window.FilterTitle });
                viewModel.FindCommand.Execute(null);
                // Searching with the loaded filter finds just this car.
                Assert.Equal(new[] { car.View.Id }, Ids(viewModel.DataCollection));
                Assert.Empty(window.Messages);
                window.Close();
            });
        }

        [Fact]
        public void FilterSetName_NeededAndAnExistingSetOverwrittenOnlyWhenTheUserAgrees()
        {
            var name = "Набор " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var context = new UnitOfWork())
            {
                context.Set<SetOfParameters>().Add(new SetOfParameters { Name = name, Note = "старый", Parameters = "<Configurations />", Inspectorate_Id = 1 });
                context.SaveChanges();
            }
            Printing.Run(() =>
            {
                using (var form = new SetNameWindow())
                {
                    // No name: the prompt stays open.
                    Assert.False(form.Confirm());
                    // An empty name is refused with this single message.
                    Assert.Equal("Укажите наименование набора параметров.", form.Messages.Single());

                    // The name and note of a stored set: overwritten ("T") only when the user agrees.
                    form.ViewModel.Name = name;
                    form.ViewModel.Note = "старый";
                    // The name and note match the stored set. The first answer, No, keeps the
                    // prompt open; Yes then confirms with "T".
                    form.Answer = MessageBoxResult.No;
                    Assert.False(form.Confirm());
                    form.Answer = MessageBoxResult.Yes;
                    Assert.True(form.Confirm());
                    Assert.Equal(new[] { name, "старый", "T" }, form.Result);

                    // A new note makes a new set ("F"), asked nothing.
                    form.ViewModel.Note = "новый";
                    // The note no longer matches a stored set, so no question is asked: the result
                    // is "F" and the messages stay at the two recorded above plus the overwrite
                    // question, three in all.
                    Assert.True(form.Confirm());
                    Assert.Equal(new[] { name, "новый", "F" }, form.Result);
                    Assert.Equal(3, form.Messages.Count);
                }
            });
        }

        [Fact]
        public void Clear_UnticksThePersonGroupsTheWindowShows()
        {
            Printing.Run(() =>
            {
                using (var window = new CarRegisterWindow())
                {
                    var viewModel = window.Open();
                    // The window is shown so that the checked list box is filled from the view
                    // model's groups.
                    window.Show();
                    var groups = Find<CheckedListBox>(window, "clbPersonGroups");
                    // Ticking item 1 in the box must reach the view model.
                    groups.SetItemChecked(1, true);
                    Assert.True(viewModel.PersonGroupList[1].IsChecked);
                    ((DevExpress.XtraEditors.SimpleButton)Find<Control>(window, "btnClear")).PerformClick();
                    // Clear must untick group 1 both in the view model and in the box.
                    Assert.Equal(new[] { false, false }, new[] { viewModel.PersonGroupList[1].IsChecked, groups.GetItemChecked(1) });
                }
            });
        }

        [Fact]
        public void Register_ListsByInspectorateStateAndFilter_AndAllInspectoratesFindCurrentArchiveAndStolen()
        {
            long otherInspectorate;
            using (var context = new UnitOfWork())
            {
                // A new inspectorate with a new Id on every run keeps the foreign car apart from
                // anything stored before.
                var inspectorate = new Inspectorate { Name = "Другая инспекция", Code = 77, RegionCode = 31 };
                context.Set<Inspectorate>().Add(inspectorate);
                context.SaveChanges();
                otherInspectorate = inspectorate.Id;
            }
            // Six upper-case hex characters after the prefix. The five work numbers below all
            // start with this tag, so one search by the tag reaches them all.
            var tag = "ПР" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            var own = Car("Своев", tag + "-1");
            var foreign = Car("Чужов", tag + "-2", otherInspectorate);
            var archived = Car("Снятов", tag + "-3");
            Add(Deregistration(archived, new DateTime(2026, 2, 1)));
            var reregistered = Car("Вновьев", tag + "-4");
            // Removed from the register and then registered again, this car has two rows: its
            // first and its new registration.
            Add(Deregistration(reregistered, new DateTime(2026, 2, 1)));
            Add(Registration(reregistered, new DateTime(2026, 3, 1)));
            long reregistration;
            using (var context = new UnitOfWork())
            {
                // A stolen-car record with the fifth work number, with no registered car behind
                // it.
                context.Set<Core.Data.Stealing>().Add(new Core.Data.Stealing { WorkNumber = tag + "-5", Mark = "МТЗ", StealingDate = DateTime.Today, OwnerName = "Угнанов" });
                context.SaveChanges();
                // The highest `CarView` Id among this car's rows is taken as the row of its new
                // registration.
                reregistration = context.Set<CarView>().Where(x => x.Car_Id == reregistered.View.Car_Id).Max(x => x.Id);
            }

            Printing.Run(() =>
            {
                var window = new CarRegisterWindow();
                var viewModel = window.Open();
                viewModel.WorkNumber = tag;
                // Runs the search and returns the sorted Ids, so each assertion compares whole
                // result sets.
                Func<long[]> find = () => { viewModel.FindCommand.Execute(null); return Ids(viewModel.DataCollection); };

                // Own inspectorate: on the register, the archive (the latest registration of each car
                // unless the whole archive is asked for), both.
                Assert.Equal(new[] { own.View.Id, reregistration }, find());
                viewModel.SelectType = 2;
                // State 2 (archive) gives only the removed car. The reregistered car's first row
                // stays hidden because the car has a newer registration.
                Assert.Equal(new[] { archived.View.Id }, find());
                viewModel.LoadFullArchiveUS = true;
                // With the whole archive asked for, the first row of the reregistered car joins
                // the list.
                Assert.Equal(new[] { archived.View.Id, reregistered.View.Id }, find());
                viewModel.SelectType = 3;
                // State 3 combines both: four rows.
                Assert.Equal(new[] { own.View.Id, archived.View.Id, reregistered.View.Id, reregistration }, find());

                // All inspectorates take the foreign car in.
                viewModel.SelectType = 1;
                viewModel.AllInspectorateCommand.Execute(null);
                // All inspectorates add the foreign car to the cars on the register.
                Assert.Equal(new[] { own.View.Id, foreign.View.Id, reregistration }, find());

                // The filters: dates by day, owner's name, plate (spaces left aside), person group.
                viewModel.RegistrationDateFrom = new DateTime(2026, 3, 1);
                // Only the new registration falls on or after that day.
                Assert.Equal(new[] { reregistration }, find());
                viewModel.RegistrationDateFrom = null;
                viewModel.PersonName = "чужов";
                // The owner's name is matched in lower case.
                Assert.Equal(new[] { foreign.View.Id }, find());
                viewModel.PersonName = null;
                viewModel.Grz = "0045ТА";
                // The plate is typed without spaces and still matches; only containment is
                // asserted.
                Assert.Contains(own.View.Id, find());
                viewModel.PersonGroupList.Single(x => x.Id == 2).IsChecked = true;
                // The extra person group ticked on top of the plate filter leaves no rows.
                Assert.Empty(find());

                // The search in all inspectorates: on the register, the archive, the stolen cars.
                viewModel.NeededWorkNumber = tag;
                // The search across all inspectorates fills three separate collections: cars on
                // the register, the archive and stolen cars.
                window.FindAll();
                Assert.Equal(new[] { own.View.Id, foreign.View.Id, reregistration }, Ids(viewModel.DataCollectionAllInspectorates));
                Assert.Equal(new[] { archived.View.Id }, Ids(viewModel.DataCollectionAllInspectoratesArchive));
                Assert.Equal("Угнанов", viewModel.DataCollectionInStealing.Cast<Core.Data.Stealing>().Single().OwnerName);
                viewModel.SelectTop = 1;
                viewModel.LoadFullArchive = true;
                window.FindAll();
                // `SelectTop` 1 caps the register list at one row, while the archive, even when
                // loaded in full, still gives just the removed car.
                Assert.Single(Ids(viewModel.DataCollectionAllInspectorates));
                Assert.Equal(new[] { archived.View.Id }, Ids(viewModel.DataCollectionAllInspectoratesArchive));
                Assert.Empty(window.Messages);
                window.Close();
            });
        }
    }
}
