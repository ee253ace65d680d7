/*
 * Covers the registers menu and each register list against the shared database: seized plates, the
 * vehicle journal, equipment certification, pledges, leasing and transit plates. The register
 * forms are subclassed so that their view models can be created without showing the forms. The
 * seized-plate and certification windows also record messages and supply their own edit forms, so
 * returning a plate, adding a certification and picking an owner all run without dialogs. Data is
 * seeded through UnitOfWork around RegisteredCar fixtures. Lists are opened and printed inside
 * Printing.Run, whose result the tests read as the printed sheets, one string each. ShowOwner and
 * OpenedRecord report which person card or edit dialog a command opened.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.UI.Registration.WinForms.Car;
using IS.DaldeNia.UI.Registration.WinForms.EquipmentCertification;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>The seized-plate register as the menu opens it; the plate dialog is run by the test (OK pressed).</summary>
    public class SeizedPlateRegisterWindow : RegisterGetByGZRDataWinFrom, IGetByGRZRegistered, IView
    {
        /// <summary>
        /// Records the message text; the tests put it only into assertion failure text, so a
        /// refused action explains itself.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        public RegisterGetByGZRDataViewModel Open()
        {
            // The form is never opened, so the toolbar is built explicitly; the tests look their
            // commands up on Bars by caption.
            var viewModel = (RegisterGetByGZRDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
            ((IToolBarOnOpenViewModel)viewModel).EnsureToolBar();
            return viewModel;
        }

        IExecutableForm<Core.Data.Car> IGetByGRZRegistered.GetByGRZEditForm
        {
            // Explicit implementation: when the register asks for the plate dialog, it gets a
            // TestView whose factory builds GetByGRZEditViewModel directly, with a second TestView
            // as that model's view, so no window appears.
            get { return new TestView<Core.Data.Car>((type, item, p) => new GetByGRZEditViewModel(type, item, new TestView<Core.Data.Car>())); }
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            // Answers Yes to everything, so any confirmation a command asks for is accepted.
            return MessageBoxResult.Yes;
        }
    }

    /// <summary>The vehicle journal as the menu opens it.</summary>
    public class JournalWindow : RegisterCarJournalDataWinForm
    {
        public RegisterCarJournalDataViewModel Open()
        {
            // Same pattern as the seized-plate window: Edit mode, no properties, and the toolbar
            // built explicitly.
            var viewModel = (RegisterCarJournalDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
            ((IToolBarOnOpenViewModel)viewModel).EnsureToolBar();
            return viewModel;
        }
    }

    /// <summary>
    /// The certification register as the menu opens it; its dialog is the certification view model
    /// run by the test: the person picker hands over Owner, Fill sets the equipment, OK is pressed.
    /// </summary>
    public class CertificationRegisterWindow : RegisterCertificationDataWinForm, IDataView<CertificationView>, IView, ICertificationView, IExecutableDataForm<PersonView>
    {
        public List<string> Messages { get; } = new List<string>();
        /// <summary>
        /// The person the owner picker returns; it must be set before the add command runs.
        /// </summary>
        public PersonView Owner { get; set; }
        /// <summary>
        /// Equipment fields applied to the new certification before it is saved; null skips this
        /// step.
        /// </summary>
        public Action<Certification> Fill { get; set; }

        public RegisterCertificationViewModel Open()
        {
            return (RegisterCertificationViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
        }

        /// <summary>A new certification is made by the test; a stored one opens in the program's dialog.</summary>
        IExecutableForm<CertificationView> IDataView<CertificationView>.EditForm
        {
            // A new dialog object on every request, tied to this window for Owner, Fill and
            // Messages.
            get { return new CertificationDialog(this); }
        }

        private class CertificationDialog : IExecutableForm<CertificationView>
        {
            private readonly CertificationRegisterWindow _owner;

            public CertificationDialog(CertificationRegisterWindow owner)
            {
                _owner = owner;
            }

            public void Execute(ExecuteType executeType, CertificationView item, AfterExecuteAction<CertificationView> afterExecute = null, params object[] properties)
            {
                // Only Create runs headless. Viewing or editing a stored row opens the program's
                // CertificationEditWinForm, which OpenedRecord finds and closes.
                if (executeType != ExecuteType.Create)
                {
                    new CertificationEditWinForm().Execute(executeType, item, afterExecute, properties);
                    return;
                }
                new TestView<CertificationView>((type, x, p) =>
                {
                    // The window is passed as the view, so the model's person picker is this
                    // window and its messages land in Messages.
                    var viewModel = new CertificationEditViewModel(type, x, _owner);
                    // The picker runs first and calls back with Owner, so the person is set before
                    // Fill changes the equipment fields and before the save.
                    viewModel.SelectPersonCommand.Execute(null);
                    _owner.Fill?.Invoke(viewModel.CertificationModel);
                    return viewModel;
                }).Execute(executeType, item, afterExecute, properties);
            }
        }

        IExecutableDataForm<PersonView> ICertificationView.SelectPersonDataForm => this;

        void IExecutableDataForm<PersonView>.Execute(DataFormExecuteType executeType, AfterExecuteAction<PersonView> afterExecute, params object[] properties)
        {
            // Hands Owner to the callback whatever the mode; afterExecute is expected to be
            // non-null, and a null Owner is passed on as it is.
            afterExecute(Owner);
        }

        public new MessageBoxResult ShowMessage(string message) => ShowMessage(message, "", MessageBoxButton.OK, MessageBoxImage.None);
        public new MessageBoxResult ShowMessage(string message, MessageBoxButton button, MessageBoxImage image) => ShowMessage(message, "", button, image);
        public new MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage image)
        {
            Messages.Add(message);
            return MessageBoxResult.Yes;
        }
    }

    /// <summary>The pledge register as the menu opens it.</summary>
    public class PledgeRegisterWindow : RegisterMortgageOperationDataWinForm
    {
        public RegisterMortgageOperationDataViewModel Open()
        {
            // Same pattern as the other register windows, without a toolbar step.
            return (RegisterMortgageOperationDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
        }
    }

    /// <summary>The leasing register as the menu opens it.</summary>
    public class LeasingRegisterWindow : RegisterLeasingDataWinForm
    {
        public RegisterLeasingDataViewModel Open()
        {
            return (RegisterLeasingDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
        }
    }

    /// <summary>The transit plate register as the menu opens it.</summary>
    public class TransitRegisterWindow : RegisterTransitIssuanceDataWinForm
    {
        public RegisterTransitIssuanceDataViewModel Open()
        {
            return (RegisterTransitIssuanceDataViewModel)CreateDataViewModel(DataFormExecuteType.Edit, null);
        }
    }

    [Collection("Database")]
    public class PlateAndPledgeRegisterTests
    {
        /// <summary>
        /// Code source for NewInspectorate. It is incremented before use, so the first code is 601
        /// and each later call in the run gets the next one.
        /// </summary>
        private static int nextCode = 600;

        private static IEnumerable<MyCommand> Commands(IEditableDataViewModel viewModel)
        {
            // Flattens the bars one level deep: a MyGroupCommand is replaced by its member
            // commands, so captions inside a drop-down group can be found. The group's own caption
            // is not in the result.
            return viewModel.Bars.SelectMany(x => x.Commands).Cast<MyCommand>()
                .SelectMany(x => x is MyGroupCommand ? ((MyGroupCommand)x).Commands.Cast<MyCommand>() : new[] { x });
        }

        private static MyCommand Command(IEditableDataViewModel viewModel, string caption)
        {
            // Single throws when no command, or more than one, has this caption.
            return Commands(viewModel).Single(x => x.Caption == caption);
        }

        private static List<TRow> Rows<TRow>(IAbstractDataViewModel viewModel)
        {
            // Copies the rows behind DataCollection into a list, so a later refresh of the view
            // model does not change what a test has already read.
            return viewModel.DataCollection.SourceCollection.Cast<TRow>().ToList();
        }

        /// <summary>Another inspectorate of the region.</summary>
        private static Inspectorate NewInspectorate()
        {
            using (var context = new UnitOfWork())
            {
                var code = ++nextCode;
                var inspectorate = new Inspectorate
                {
                    Name = "Инспекция реестров " + code, Code = code, RegionCode = Platform.DAL.Common.Current.RegionCode,
                    ShortPrintName = "Инспекция реестров " + code, LongPrintName = "Инспекция реестров " + code
                };
                context.Set<Inspectorate>().Add(inspectorate);
                // SaveChanges fills in the Id, which MoveTo and the register filters compare
                // against.
                context.SaveChanges();
                return inspectorate;
            }
        }

        /// <summary>The car's registration (and its owner) moved to the inspectorate, dated date.</summary>
        private static void MoveTo(RegisteredCar car, Inspectorate inspectorate, DateTime date)
        {
            using (var context = new UnitOfWork())
            {
                // Moves both the registration operation and the owner, so registers filtered by
                // inspectorate list the car under the new inspectorate. The date decides whether
                // the car falls inside a period filter.
                var operation = context.Set<CarOperation>().Find(car.Operation.Id);
                operation.Inspectorate_Id = inspectorate.Id;
                operation.OperationDate = date;
                // The owner is looked up as a PhysicalPerson, so this only works when the car's
                // owner is a physical person.
                context.Set<PhysicalPerson>().Find(car.Person.Id).Inspectorate_Id = inspectorate.Id;
                context.SaveChanges();
            }
        }

        private static void SeizePlate(RegisteredCar car)
        {
            using (var context = new UnitOfWork())
            {
                var row = context.Set<Core.Data.Car>().Find(car.View.Car_Id);
                // Marks the plate as seized directly in the database; the seized-plate register
                // lists cars with this flag set.
                row.IsGetByGRZ = true;
                row.GetByGRZReason = "Изъят по решению суда";
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Opens the owner of the selected row through the register's "Лицо" command, with the main
        /// window made as the program makes it; returns the page the person card opened at.
        /// </summary>
        /// <summary>
        /// Runs open (on the UI thread) and closes the edit dialog of type TForm that it shows;
        /// returns the id of the record the dialog was opened on and whether it was opened read-only.
        /// </summary>
        private static (long? Id, bool ReadOnly) OpenedRecord<TForm, T>(Action open)
            where TForm : UI.Common.WinForms.AbstractEditWinForm<T>
            where T : DomainObject
        {
            long? id = null;
            var readOnly = false;
            // A WinForms timer ticks on the UI thread's message loop, and a modal dialog keeps
            // that loop running while open() is blocked. Every 50 ms the timer looks for the
            // dialog.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var form = System.Windows.Forms.Application.OpenForms.OfType<TForm>().FirstOrDefault();
                    // Waits until the dialog is visible and has its view model, so the id read is
                    // the record it was opened on.
                    if (form == null || form.ViewModel == null || !form.Visible) return;
                    // Stopped first, so a later tick cannot read or close another dialog.
                    timer.Stop();
                    id = form.ViewModel.Model.Id;
                    readOnly = form.ViewModel.IsReadOnly;
                    // Setting DialogResult on a modal form closes it, which lets open() return.
                    form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                };
                timer.Start();
                open();
            }
            // If no dialog appeared, open() has already returned and the result is (null, false).
            return (id, readOnly);
        }

        private static PersonOperationPage ShowOwner(IEditableDataViewModel viewModel, Action select, long personId)
        {
            PersonOperationPage page = PersonOperationPage.Summary;
            Printing.Run(() =>
            {
                using (var main = Program.CreateMainForm())
                {
                    main.Show();
                    // The selection is made inside the same Printing.Run, just before the Лицо
                    // command, so the command acts on that row.
                    select();
                    Command(viewModel, "Лицо").Execute(null);
                    // The card is chosen by person id, so other open cards do not affect the
                    // result.
                    var card = PersonCardWinForm.OpenCards.Single(x => x.Person.Id == personId);
                    page = card.CurrentPage;
                    main.Close();
                }
            });
            return page;
        }

        [Fact]
        public void RegistersMenu_OpensEachRegisterAsAChildOfTheMainWindow_WithItsBarAndRows()
        {
            var car = new RegisteredCar("Менюшкин", "МН6801");
            SeizePlate(car);
            // Maps each menu caption to the form type it must open, in the order the menu must
            // list them.
            var expected = new Dictionary<string, Type>
            {
                { "Реестр изъятых ГРЗ", typeof(RegisterGetByGZRDataWinFrom) },
                { "Книга регистрации", typeof(RegisterCarJournalDataWinForm) },
                { "Реестр аттестации оборудования", typeof(RegisterCertificationDataWinForm) },
                { "Реестр техосмотров и талонов", typeof(RegisterCheckupOperationDataWinForm) },
                { "Реестр проверок техники других инспекций", typeof(RegisterCheckupOtherInspectorateDataWinForm) },
                { "Реестр залогов", typeof(RegisterMortgageOperationDataWinForm) },
                { "Реестр учета лизинга", typeof(RegisterLeasingDataWinForm) },
                { "Реестр выдачи транзитных номеров", typeof(RegisterTransitIssuanceDataWinForm) }
            };
            var opened = new List<string>();
            var plateRows = new List<long?>();
            Printing.Run(() =>
            {
                using (var main = Program.CreateMainForm())
                {
                    main.Show();
                    var menu = main.MainMenu.Items.OfType<System.Windows.Forms.ToolStripMenuItem>().Single(x => x.Text == "Реестры");
                    var captions = menu.DropDownItems.OfType<System.Windows.Forms.ToolStripMenuItem>().Select(x => x.Text).ToList();
                    // Keeping only the expected captions and comparing the lists checks both
                    // presence and order, while allowing other items in between.
                    Assert.Equal(expected.Keys.ToList(), captions.Where(expected.ContainsKey).ToList());
                    foreach (var entry in expected)
                    {
                        menu.DropDownItems.OfType<System.Windows.Forms.ToolStripMenuItem>().Single(x => x.Text == entry.Key).PerformClick();
                        // Each child is closed before the next click, so the last MDI child is
                        // always the form that was just opened.
                        var child = main.MdiChildren.Last();
                        Assert.IsType(entry.Value, child);
                        // The form is only known here as a Form, so its ViewModel property is read
                        // by reflection.
                        var viewModel = (IEditableDataViewModel)child.GetType().GetProperty("ViewModel").GetValue(child);
                        Assert.NotEmpty(Commands(viewModel));
                        if (child is RegisterGetByGZRDataWinFrom)
                            plateRows.AddRange(Rows<CarView>(viewModel).Select(x => x.Car_Id));
                        opened.Add(child.Text);
                        child.Close();
                    }
                    main.Close();
                }
            });
            Assert.Equal(expected.Count, opened.Count);
            Assert.Contains(car.View.Car_Id, plateRows);
        }

        [Fact]
        public void SeizedPlateRegister_ListsTheSeizedCar_PrintsIt_ShowsItsOwner_AndReturnsThePlate()
        {
            var car = new RegisteredCar("Изъятов", "ИГ6001");
            // This car's plate is not seized, so it must stay off the list.
            var other = new RegisteredCar("Неизъятов", "ИГ6002");
            SeizePlate(car);
            SeizedPlateRegisterWindow window = null;
            RegisterGetByGZRDataViewModel viewModel = null;
            var printed = Printing.Run(() =>
            {
                window = new SeizedPlateRegisterWindow();
                viewModel = window.Open();
                Command(viewModel, "Печать").Execute(null);
            });

            var row = Rows<CarView>(viewModel).Single(x => x.Car_Id == car.View.Car_Id);
            Assert.DoesNotContain(Rows<CarView>(viewModel), x => x.Car_Id == other.View.Car_Id);
            // Exactly one printed sheet, and it carries the seized car's plate.
            Assert.Contains("ИГ6001", Assert.Single(printed));

            // For a seized plate, the owner's card opens at the car page.
            Assert.Equal(PersonOperationPage.Car, ShowOwner(viewModel, () => viewModel.SelectedItem = row, car.Person.Id));

            Printing.Run(() =>
            {
                // The row is looked up again in the current rows rather than reusing the earlier
                // reference.
                viewModel.SelectedItem = Rows<CarView>(viewModel).Single(x => x.Car_Id == car.View.Car_Id);
                // The same command returns a seized plate. The Yes answer accepts any question,
                // and the headless plate dialog saves.
                Command(viewModel, "Изъять ГРЗ/Вернуть ГРЗ").Execute(null);
            });
            // Checked through a fresh context, so the value comes from the database; the window's
            // messages go into the failure text.
            Assert.False(new UnitOfWork().Set<Core.Data.Car>().Find(car.View.Car_Id).IsGetByGRZ, string.Join("; ", window.Messages));
            // The returned car must be gone from the list without any explicit refresh.
            Assert.DoesNotContain(Rows<CarView>(viewModel), x => x.Car_Id == car.View.Car_Id);
        }

        [Fact]
        public void VehicleJournal_ListsTheRegistration_PrintsBothLayouts_AndShowsTheOwner()
        {
            var car = new RegisteredCar("Журналов", "ЖР6101");
            RegisterCarJournalDataViewModel viewModel = null;
            var standard = Printing.Run(() =>
            {
                viewModel = new JournalWindow().Open();
                Command(viewModel, "Журнал регистрации").Execute(null);
            });
            // A second print on the same view model, using the layout that includes the year of
            // manufacture.
            var withYear = Printing.Run(() => Command(viewModel, "Журнал регистрации с годом выпуска").Execute(null));

            var row = Rows<CarView>(viewModel).Single(x => x.Car_Id == car.View.Car_Id);
            Assert.Contains("ЖР6101", Assert.Single(standard));
            // Only this car's line is checked, so another car's year cannot satisfy the assertion.
            var yearLine = Assert.Single(withYear).Split('\n').Single(x => x.Contains("ЖР6101"));
            Assert.Contains("2015", yearLine);

            Assert.Equal(PersonOperationPage.Car, ShowOwner(viewModel, () => viewModel.SelectedItem = row, car.Person.Id));
        }

        [Fact]
        public void CertificationRegister_AddsACertificationForThePickedOwner_ListsAndPrintsIt_AndDeletesIt()
        {
            var car = new RegisteredCar("Аттестатов", "АТ6201");
            var owner = new PersonViewDAO(new UnitOfWork()).GetById(car.Person.Id);
            // A second car of the owner, deregistered: it is not counted as on the register.
            var sold = new RegisteredCar("Аттестатов", "АТ6202");
            using (var context = new UnitOfWork())
            {
                // Moves the sold car's registration to the same owner and adds a sale
                // deregistration, so the owner has two cars and only one of them is still
                // registered.
                context.Set<CarOperation>().Find(sold.Operation.Id).Person_Id = car.Person.Id;
                context.Set<CarDeregistrationOperation>().Add(new CarDeregistrationOperation { OperationType_Id = 14, OperationDate = new DateTime(2026, 1, 25),
                    Car_Id = sold.View.Car_Id, Person_Id = car.Person.Id, DeregistrationReason_Id = DeregistrationReasonConsts.Sale, Inspectorate_Id = 1, Inspector_Id = 1 });
                context.SaveChanges();
            }
            CertificationRegisterWindow window = null;
            RegisterCertificationViewModel viewModel = null;
            var printed = Printing.Run(() =>
            {
                window = new CertificationRegisterWindow
                {
                    Owner = owner,
                    Fill = x =>
                    {
                        x.NameEquipment = "Бульдозерный отвал";
                        x.EquipmentType_Id = 1;
                        x.EnginePowerKW = 55.5m;
                        x.FactoryInventoryNumber = "ИНВ-6201";
                    }
                };
                viewModel = window.Open();
                Command(viewModel, "Добавить").Execute(null);
                Command(viewModel, "Печать").Execute(null);
            });

            var row = Rows<CertificationView>(viewModel).Single(x => x.FactoryInventoryNumber == "ИНВ-6201");
            // Messages go into the failure text, so a refused save shows its reason.
            Assert.True(row.Person_Id == car.Person.Id, string.Join("; ", window.Messages));
            Assert.Equal("Бульдозерный отвал", row.NameEquipment);
            // The type name the list shows for the type id set in Fill.
            Assert.Equal("Навесное оборудование", row.NameEquipmentType);
            Assert.Equal(DateTime.Today, row.CreationDate.Value.Date);
            // Only the car that is still registered is counted; the sold one is left out.
            Assert.Equal(1, row.RegisteredCarCount);
            Assert.Contains("ИНВ-6201", Assert.Single(printed));

            long? shown = null;
            Printing.Run(() =>
            {
                viewModel.SelectedItem = row;
                // Просмотр is not Create, so the program's dialog opens; OpenedRecord reads the id
                // of its record and closes it.
                shown = OpenedRecord<CertificationEditWinForm, CertificationView>(() => Command(viewModel, "Просмотр").Execute(null)).Id;
            });
            Assert.Equal(row.Id, shown);

            Printing.Run(() =>
            {
                viewModel.SelectedItem = row;
                // Any confirmation the delete asks for gets Yes from ShowMessage.
                Command(viewModel, "Удалить").Execute(null);
            });
            Assert.False(new UnitOfWork().Set<Certification>().Any(x => x.Id == row.Id), string.Join("; ", window.Messages));
            Assert.DoesNotContain(Rows<CertificationView>(viewModel), x => x.Id == row.Id);
        }

        [Fact]
        public void PledgeRegister_ListsThePledgedCar_PrintsItsOwnSheet_AndShowsThePledger()
        {
            var car = new RegisteredCar("Залогодателев", "ЗР6301");
            long operationId;
            using (var context = new UnitOfWork())
            {
                var operation = new MortgageOperation
                {
                    OperationType_Id = PlatformOperationTypeConsts.MortgageOperation, OperationDate = DateTime.Today, Person_Id = car.Person.Id,
                    Inspectorate_Id = 1, Inspector_Id = 1, MortgageContractNumber = "ДЗ-6301", AgreementDate = DateTime.Today, AgreementEndDate = DateTime.Today.AddYears(2)
                };
                // The pledge is saved first to get its Id, then linked to the car's registration
                // operation through MortgagedCar.
                context.Set<MortgageOperation>().Add(operation);
                context.SaveChanges();
                context.Set<MortgagedCar>().Add(new MortgagedCar { MortgageOperation_Id = operation.Id, CarOperation_Id = car.Operation.Id });
                context.SaveChanges();
                operationId = operation.Id;
            }
            RegisterMortgageOperationDataViewModel viewModel = null;
            var printed = Printing.Run(() =>
            {
                viewModel = new PledgeRegisterWindow().Open();
                Command(viewModel, "Печать").Execute(null);
            });

            var row = Rows<MortgageOperationView>(viewModel).Single(x => x.Operation_Id == operationId);
            Assert.Equal("ДЗ-6301", row.MortgageContractNumber);
            var sheet = Assert.Single(printed);
            // The header's period runs from the first day of the current month to today. For
            // example, when today is the 15th of March, the header reads from 01.03 to 15.03 of
            // the current year.
            Assert.Contains("Реестр выдачи залога c 01." + DateTime.Today.ToString("MM.yyyy") + " по " + DateTime.Today.ToString("dd.MM.yyyy"), sheet);
            // One line of the sheet must hold the contract, the plate and the pledger together.
            Assert.Contains(sheet.Split('\n'), x => x.Contains("ДЗ-6301") && x.Contains("ЗР6301") && x.Contains("Залогодателев"));

            Assert.Equal(PersonOperationPage.Car, ShowOwner(viewModel, () => viewModel.SelectedItem = row, car.Person.Id));

            // A row is a pledged car: show and edit open the dialog of its pledge, show read-only.
            (long? Id, bool ReadOnly) shown = (null, false), edited = (null, false);
            Printing.Run(() =>
            {
                viewModel.SelectedItem = Rows<MortgageOperationView>(viewModel).Single(x => x.Operation_Id == operationId);
                shown = OpenedRecord<MortgageOperationEditWinForm, MortgageOperation>(() => Command(viewModel, "Просмотр").Execute(null));
                edited = OpenedRecord<MortgageOperationEditWinForm, MortgageOperation>(() => Command(viewModel, "Изменить").Execute(null));
            });
            // Both commands open the same pledge; only Просмотр opens it read-only.
            Assert.Equal(((long?)operationId, true), shown);
            Assert.Equal(((long?)operationId, false), edited);
        }

        [Fact]
        public void LeasingRegister_ListsTheLeasedCar_PrintsIt_AndShowsTheLessee()
        {
            var car = new RegisteredCar("Лизингов", "ЛЗ6401");
            using (var context = new UnitOfWork())
            {
                // The lease is stored first, then linked to the car, so the register finds the car
                // through its lease.
                var leasing = new Leasing { ContractNumber = "Л-6401", StartDate = DateTime.Today, EndDate = DateTime.Today.AddYears(3) };
                context.Set<Leasing>().Add(leasing);
                context.SaveChanges();
                context.Set<Core.Data.Car>().Find(car.View.Car_Id).Leasing_Id = leasing.Id;
                context.SaveChanges();
            }
            RegisterLeasingDataViewModel viewModel = null;
            var printed = Printing.Run(() =>
            {
                viewModel = new LeasingRegisterWindow().Open();
                Command(viewModel, "Печать").Execute(null);
            });

            var row = Rows<LeasingView>(viewModel).Single(x => x.ContractNumber == "Л-6401");
            // The lessee shown is the car's owner.
            Assert.Equal(car.Person.Id, row.Person_Id);
            Assert.Contains("Изменить", Commands(viewModel).Select(x => x.Caption));
            Assert.Contains(Assert.Single(printed).Split('\n'), x => x.Contains("Л-6401") && x.Contains("ЛЗ6401"));

            Assert.Equal(PersonOperationPage.Car, ShowOwner(viewModel, () => viewModel.SelectedItem = row, car.Person.Id));

            // The row's operation is the car's registration: shown in the registration dialog.
            long? shown = null;
            Printing.Run(() =>
            {
                viewModel.SelectedItem = Rows<LeasingView>(viewModel).Single(x => x.ContractNumber == "Л-6401");
                shown = OpenedRecord<CarRegistrationOperationEditWinForm, CarOperation>(() => Command(viewModel, "Просмотр").Execute(null)).Id;
            });
            Assert.Equal(car.Operation.Id, shown);
        }

        [Fact]
        public void TransitRegister_ListsTheIssuedTransitPlate_PrintsIt_AndShowsTheOwnersTransitPage()
        {
            var car = new RegisteredCar("Транзитов", "ТР6501");
            long id;
            using (var context = new UnitOfWork())
            {
                var transit = new TransitIssuance
                {
                    OperationType_Id = PlatformOperationTypeConsts.IssueTransit, OperationDate = DateTime.Today, Person_Id = car.Person.Id, Inspectorate_Id = 1, Inspector_Id = 1,
                    Name = "Погрузчик", WorkNumber = "ТР6501", EndDate = DateTime.Today.AddDays(20), Destination = "г. Транзитск"
                };
                context.Set<TransitIssuance>().Add(transit);
                context.SaveChanges();
                id = transit.Id;
            }
            RegisterTransitIssuanceDataViewModel viewModel = null;
            var printed = Printing.Run(() =>
            {
                viewModel = new TransitRegisterWindow().Open();
                Command(viewModel, "Печать").Execute(null);
            });

            var row = Rows<TransitIssuanceView>(viewModel).Single(x => x.Id == id);
            Assert.Equal("ТР6501", row.WorkNumber);
            Assert.Contains("ТР6501", Assert.Single(printed));

            // For a transit row, the owner's card opens at its transit page rather than at the car
            // page.
            Assert.Equal(PersonOperationPage.TransitIssuance, ShowOwner(viewModel, () => viewModel.SelectedItem = row, car.Person.Id));
        }

        [Fact]
        public void Registers_ListTheirOwnInspectorateAndPeriod_AllInspectoratesOnAsk()
        {
            var office = NewInspectorate();
            var ownCar = new RegisteredCar("Своев", "СВ6601");
            var farCar = new RegisteredCar("Чужаков", "ЧЖ6602");
            // This car is registered and owned in the other inspectorate.
            MoveTo(farCar, office, new DateTime(2026, 2, 10));
            SeizePlate(ownCar);
            SeizePlate(farCar);
            var oldCar = new RegisteredCar("Давнов", "ДВ6603");
            // This car stays in the own inspectorate but is dated long ago, so only a period
            // filter leaves it out.
            MoveTo(oldCar, Platform.DAL.Common.Current.Inspectorate, new DateTime(2024, 5, 5));

            RegisterGetByGZRDataViewModel plates = null;
            RegisterCarJournalDataViewModel journal = null;
            List<long?> platesOwn = null, platesAll = null, journalOwn = null, journalFrom2025 = null, journalAll = null, journalOffice = null;
            Printing.Run(() =>
            {
                plates = new SeizedPlateRegisterWindow().Open();
                platesOwn = Rows<CarView>(plates).Select(x => x.Car_Id).ToList();
                // Clears the inspectorate filter; the assertions below expect Inspectorate to be
                // null afterwards.
                plates.AllInspectorateCommand.Execute(null);
                platesAll = Rows<CarView>(plates).Select(x => x.Car_Id).ToList();

                journal = new JournalWindow().Open();
                journalOwn = Rows<CarView>(journal).Select(x => x.Car_Id).ToList();
                // A new start date takes effect only when FindCommand runs.
                journal.StartDate = new DateTime(2025, 1, 1);
                journal.FindCommand.Execute(null);
                journalFrom2025 = Rows<CarView>(journal).Select(x => x.Car_Id).ToList();
                // Switches to all inspectorates and keeps the start date, then searches again.
                journal.AllInspectorateCommand.Execute(null);
                journal.FindCommand.Execute(null);
                journalAll = Rows<CarView>(journal).Select(x => x.Car_Id).ToList();
                // Picks the other inspectorate and sets RegisteredUniversal before searching.
                journal.SelectedInspectorate = journal.InspectorateList.Single(x => x.Id == office.Id);
                journal.RegisteredUniversal = true;
                journal.FindCommand.Execute(null);
                journalOffice = Rows<CarView>(journal).Select(x => x.Car_Id).ToList();
            });

            // Seized plates: the own inspectorate's car only, both on "all inspectorates".
            Assert.Contains(ownCar.View.Car_Id, platesOwn);
            Assert.DoesNotContain(farCar.View.Car_Id, platesOwn);
            Assert.Contains(ownCar.View.Car_Id, platesAll);
            Assert.Contains(farCar.View.Car_Id, platesAll);
            Assert.Null(plates.Inspectorate);

            // Journal: of all time for the own inspectorate at first, then the period, then all
            // inspectorates, then the registrations the other inspectorate made.
            Assert.Contains(ownCar.View.Car_Id, journalOwn);
            Assert.Contains(oldCar.View.Car_Id, journalOwn);
            Assert.DoesNotContain(farCar.View.Car_Id, journalOwn);
            Assert.Contains(ownCar.View.Car_Id, journalFrom2025);
            Assert.DoesNotContain(oldCar.View.Car_Id, journalFrom2025);
            Assert.Contains(farCar.View.Car_Id, journalAll);
            Assert.Contains(ownCar.View.Car_Id, journalAll);
            Assert.Equal(new long?[] { farCar.View.Car_Id }, journalOffice);
        }

        [Fact]
        public void PeriodRegisters_ListOnlyTheRecordsOfThePeriodAndOfTheOwnInspectorate()
        {
            var office = NewInspectorate();
            var car = new RegisteredCar("Периодов", "ПР6701");
            // Adds a transit issuance for this test's car at the given date and inspectorate, and
            // returns its id.
            Func<DateTime, long, long> transit = (date, inspectorateId) =>
            {
                using (var context = new UnitOfWork())
                {
                    var item = new TransitIssuance
                    {
                        OperationType_Id = PlatformOperationTypeConsts.IssueTransit, OperationDate = date, Person_Id = car.Person.Id, Inspectorate_Id = inspectorateId,
                        Inspector_Id = 1, Name = "Каток", WorkNumber = "ПР6701", EndDate = date.AddDays(20)
                    };
                    context.Set<TransitIssuance>().Add(item);
                    context.SaveChanges();
                    return item.Id;
                }
            };
            var thisMonth = transit(DateTime.Today, 1);
            var lastYear = transit(DateTime.Today.AddYears(-1), 1);
            var otherOffice = transit(DateTime.Today, office.Id);

            List<long> current = null, wide = null;
            Printing.Run(() =>
            {
                var viewModel = new TransitRegisterWindow().Open();
                current = Rows<TransitIssuanceView>(viewModel).Select(x => x.Id).ToList();
                // Widens the period to two years back; RefreshCollection reloads the rows with the
                // new start date.
                viewModel.StartDate = DateTime.Today.AddYears(-2);
                viewModel.RefreshCollection();
                wide = Rows<TransitIssuanceView>(viewModel).Select(x => x.Id).ToList();
            });
            Assert.Contains(thisMonth, current);
            Assert.DoesNotContain(lastYear, current);
            Assert.DoesNotContain(otherOffice, current);
            Assert.Contains(lastYear, wide);
            // The other inspectorate's issuance stays out even in the wider period.
            Assert.DoesNotContain(otherOffice, wide);
        }
    }
}
