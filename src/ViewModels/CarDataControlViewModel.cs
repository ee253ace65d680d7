/*
 * Drives the list of vehicles for one person: it loads them into DataCollection, builds ribbon
 * commands and a colour legend, and owns six child view models that each show details of the
 * selected car on their own tab. The constructor reads region options, creates the children,
 * subscribes to their RefreshParent events and only then loads the list. When the current item or
 * tab changes, only the child behind the visible tab receives SelectedItem, so a hidden tab keeps
 * the car it last saw until it is shown again. Dispose undoes the subscriptions before disposing
 * the children and the base.
 */
namespace IS.DaldeNia.UI.Registration.ViewModels
{
    using DevExpress.Data.Filtering;
    using DevExpress.XtraPrinting;
    using IS.DaldeNia.BLL.Common;
    using IS.DaldeNia.BLL.Operation;
    using IS.DaldeNia.BLL.Registration;
    using IS.DaldeNia.Core.Data;
    using IS.DaldeNia.DAL.Common;
    using IS.DaldeNia.DAL.EPGU;
    using IS.DaldeNia.DAL.GISGMP;
    using IS.DaldeNia.DAL.NSI;
    using IS.DaldeNia.DAL.Operation;
    using IS.DaldeNia.DAL.Payment;
    using IS.DaldeNia.DAL.Registration;
    using IS.DaldeNia.DAL.Stealing;
    using IS.DaldeNia.Platform.BLL;
    using IS.DaldeNia.Platform.Common;
    using IS.DaldeNia.Platform.Common.Delegates;
    using IS.DaldeNia.Platform.Core.Data;
    using IS.DaldeNia.Platform.Core.Data.Enum;
    using IS.DaldeNia.Platform.DAL.Common;
    using IS.DaldeNia.UI.AdministrativeViolation;
    using IS.DaldeNia.UI.Common;
    using IS.DaldeNia.UI.Common.ViewModels;
    using IS.DaldeNia.UI.EPGU;
    using IS.DaldeNia.UI.Payment;
    using IS.DaldeNia.UI.Registration.Views;
    using IS.DaldeNia.UI.SpecialDocument.ViewModels;
    using IS.DaldeNia.UI.Stealing;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;

    public partial class CarDataControlViewModel : AbstractOperationDataViewModel<CarView, CarViewDAO, ICarDataControlView>
    {
        #region Fields

        /// <summary>
        /// Person whose cars are listed. It is also exposed as Person, and its Number and
        /// Inspectorate_Id feed the search in SearchByGRZ.
        /// </summary>
        private readonly PersonView _currentPerson;

        /// <summary>
        /// Received in the constructor and handed only to OperationDataViewModel, together with the
        /// setter below.
        /// </summary>
        private GetPersonViewSummury _getPersonViewSummury;

        private SetPersonViewSummury _setPersonViewSummury;

        /// <summary>
        /// The group commands are built once per instance, and their icons load from image paths
        /// when the object is constructed.
        /// </summary>
        private MyGroupCommand ColorGroupCommand = new MyGroupCommand
        {
            Caption = "Статус транспортного средства",
            LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
            SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png")
        };
        private MyGroupCommand OperationGroupCommand = new MyGroupCommand
        {
            Caption = "Операции",
            LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_gear_32.png"),
            SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_gear_16.png")
        };
        private MyGroupCommand PrintGroupCommand = new MyGroupCommand
        {
            Caption = "Печать",
            LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
            SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png")
        };

        /// <summary>
        /// Cached command fields. In the shown code only _printCommand and
        /// _printRegistredAndRemovedCarByPersonCommand are filled, lazily, by their properties.
        /// </summary>
        private MyParentCommand _carAggregateOperationCommand;

        private MyParentCommand _carChangeLeasingOperationCommand;

        private MyParentCommand _carChangeOperationCommand;

        private MyParentCommand _carDeregistrationOperationCommand;

        private MyParentCommand _carDuplicateOperationCommand;

        private MyParentCommand _carRegistrationOperationCommand;
        private MyCommand _carHistoryCommand;
        private MyCommand _deleteOperationCommand;

        private MyCommand _editOperationCommand;
        /// <summary>
        /// Row limit passed to Client.Get. It starts at -1, becomes 100 when the client option asks
        /// for a limited selection, and GetAllCar sets it back to -1 before reloading.
        /// </summary>
        private int _selectTop;

        private MyParentCommand _issueTransitCommand;
        private MyParentCommand _printCheckupCommand;
        private MyParentCommand _printCommand;
        private MyParentCommand _printRegistredAndRemovedCarByPersonCommand;
        private MyParentCommand _printCarsWithOperationsByPersonCommand;

        private MyParentCommand _reregistrationCommand;

        private MyParentCommand _stealingCommand;

        private MyParentCommand _stolenCarDeregistrationOperationCommand;

        /// <summary>
        /// Passed to Client.Get as the archive flag of the search.
        /// </summary>
        private bool _isArchive;

        private bool isLeasingOperation;

        private bool _isNotAllowRegOperation;

        private bool _isNotLoadInformation;

        #endregion Fields

        #region Constructors

        public CarDataControlViewModel(ICarDataControlView view,
            PersonView currentPerson,
            SetPersonViewSummury setPersonViewSummury,
            GetPersonViewSummury getPersonViewSummury)
            : base(view, currentPerson)
        {
            // Default limit, kept unless the client option below overrides it.
            _selectTop = -1;
            _currentPerson = currentPerson;

            if(ClientOptionManager.IsSelectTopInRegistrationTab)
            {
                _selectTop = 100;
            }

            // Each region option counts as on only when its ValueData is exactly "1"; any other
            // value, including an empty one, leaves the property false.
            IsManyConstraintsOnCar = GetDAO<RegionOptionDAO>().Get(227L).ValueData == "1";
            ShowCheckupPerformedInspector = GetDAO<RegionOptionDAO>().Get(145L).ValueData == "1";
            IsBanDeregistrationWithoutPower = GetDAO<RegionOptionDAO>().Get(189L).ValueData == "1";

            // For group 2 the juridical person record is loaded by the person's Id. Every other
            // group reads the restriction straight from region option 78.
            if (currentPerson.PersonGroup_Id == 2)
            {
                var juridicalPerson = GetDAO<JuridicalPersonDAO>().GetById(currentPerson.Id);
                if (juridicalPerson.OrganizationTypeChange)
                {
                    // A pending organization type change lifts the registration restriction
                    // whatever option 78 says. Person returns the same object the caller passed
                    // in, so the ChangingOrganizationType flag is set on the caller's instance
                    // too.
                    _isNotAllowRegOperation = false;
                    Person.ChangingOrganizationType = true;
                }
                else
                {
                    _isNotAllowRegOperation = GetDAO<RegionOptionDAO>().Get(78L).ValueData == "1";
                }
            }
            else
            {
                _isNotAllowRegOperation = GetDAO<RegionOptionDAO>().Get(78L).ValueData == "1";
            }

            _setPersonViewSummury = setPersonViewSummury;
            _getPersonViewSummury = getPersonViewSummury;
            var x = currentPerson;

            // The sort is added before the first load, so rows arrive ordered by IssuedGrz
            // ascending.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<string>(c => c.IssuedGrz), ListSortDirection.Ascending));
            


            // Each child gets the same view and person. Its RefreshParent event calls
            // RefreshChild, which reloads this list with the current selection.
            CheckupRegisteredCarOperationDataModel = new CheckupRegisteredCarOperationDataViewModel(_view, x);
            CheckupRegisteredCarOperationDataModel.RefreshParent += RefreshChild;


            CarConstraintDataModel = new CarConstraintDataViewModel(_view, x);
            CarConstraintDataModel.RefreshParent += RefreshChild;


            MortgageOperationDataModel = new MortgageOperationDataViewModel(_view, x);
            MortgageOperationDataModel.RefreshParent += RefreshChild;


            LeasingDataModel = new LeasingDataViewModel(_view, x);
            LeasingDataModel.RefreshParent += RefreshChild;
            // Only the leasing child raises a property change here; the others are assigned
            // without notification.
            OnPropertyChanged(() => LeasingDataModel);


            OsagoDataModel = new OsagoDataViewModel(_view, x);
            OsagoDataModel.RefreshParent += RefreshChild;


            // The operations child alone also receives the summary getter and setter delegates.
            OperationDataModel = new OperationDataViewModel(_view, x, _getPersonViewSummury, _setPersonViewSummury);
            OperationDataModel.RefreshParent += RefreshChild;

            IsElectronicPassport = GetDAO<RegionOptionDAO>().Get(327L).ValueData == "1";

            // Loading runs after all six children exist. The checkup child then gets the loaded
            // collection for its car list box.
            RefreshCollection();
            CheckupRegisteredCarOperationDataModel.SetCarListBox(DataCollection);
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Handlers are removed before the children are disposed, and base.Dispose runs last.
        /// </summary>
        public override void Dispose()
        {
            CheckupRegisteredCarOperationDataModel.RefreshParent -= RefreshChild;
            CarConstraintDataModel.RefreshParent -= RefreshChild;
            MortgageOperationDataModel.RefreshParent -= RefreshChild;
            LeasingDataModel.RefreshParent -= RefreshChild;
            OsagoDataModel.RefreshParent -= RefreshChild;
            OperationDataModel.RefreshParent -= RefreshChild;

            CheckupRegisteredCarOperationDataModel.Dispose();
            CarConstraintDataModel.Dispose();
            MortgageOperationDataModel.Dispose();
            LeasingDataModel.Dispose();
            OsagoDataModel.Dispose();
            OperationDataModel.Dispose();

            DataCollection.CurrentChanged -= DataCollection_CurrentChanged;

            base.Dispose();
        }

        /// <summary>
        /// Drops the row limit and reloads the whole list.
        /// </summary>
        public void GetAllCar()
        {
            _selectTop = -1;
            RefreshCollection();
        }

        /// <summary>
        /// F2 starts a registration only if that command is enabled and present in the operations
        /// group. e.Handled is set either way, so the key never reaches the view. F4 and F8 are
        /// forwarded to the operations child. F3, F6, F7 and other keys leave e.Handled unchanged.
        /// </summary>
        public override void KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.F2:
                    if (CarRegistrationOperationCommand.IsEnabled 
                        && OperationGroupCommand != null 
                        && OperationGroupCommand.Commands.Contains(CarRegistrationOperationCommand))
                    {
                        CarRegistrationOperation();
                    }
                    e.Handled = true;
                    break;
                case Keys.F4:
                    OperationDataModel.KeyDown(sender, e);
                    e.Handled = true;
                    break;
                case Keys.F8:
                    OperationDataModel.KeyDown(sender, e);
                    e.Handled = true;
                    break;
                case Keys.F5:
                    RefreshCollection();
                    e.Handled = true;
                    break;
                case Keys.F3:
                case Keys.F6:
                case Keys.F7:
                    break;
                default:
                    break;
            }
        }

        public void SearchByGRZ()
        {
            // Number.Value requires the person to have a number, or it throws. The search text,
            // archive flag, inspectorate and row limit all go to Client.Get, and
            // CollectionHelper.Refresh replaces the collection contents with the result.
            CollectionHelper.Refresh(DataCollection, Client.Get(_currentPerson.Number.Value, _isArchive, GRZForSearch, _currentPerson.Inspectorate_Id, _selectTop), null);

            // Bindings re-read IsSelectTop after each search.
            OnPropertyChanged(() => IsSelectTop);
        }

        /// <summary>
        /// Re-runs the current-item handler so that the newly shown tab's child receives the
        /// selected car.
        /// </summary>
        public void SelectedTabIndexChanged()
        {
            DataCollection_CurrentChanged(null, null);
        }

        /// <summary>
        /// Passes the present SelectedItem to RefreshCollection when any child reports a change.
        /// </summary>
        private void RefreshChild()
        {
            RefreshCollection(SelectedItem);
        }

        /// <summary>
        /// Tab mapping: 0 checkup, 1 OSAGO, 2 mortgage, 3 constraints, 4 leasing, 5 operations.
        /// When IsNotLoadInformation is true, no child is updated, but toolbar visibility and
        /// IsSameVersion are still refreshed.
        /// </summary>
        private void DataCollection_CurrentChanged(object sender, EventArgs e)
        {
            if (!IsNotLoadInformation)
            {
                if (_view.SelectedTabIndex == 5 && OperationDataModel != null)
                {
                    OperationDataModel.CarView = SelectedItem;
                }
                if (_view.SelectedTabIndex == 0 && CheckupRegisteredCarOperationDataModel != null)
                {
                    CheckupRegisteredCarOperationDataModel.CarView = SelectedItem;
                    // The checkup child also gets the whole collection again, not just the
                    // selected car.
                    CheckupRegisteredCarOperationDataModel.SetCarListBox(DataCollection);
                }
                if (_view.SelectedTabIndex == 3 && CarConstraintDataModel != null)
                {
                    CarConstraintDataModel.CarView = SelectedItem;
                }
                if (_view.SelectedTabIndex == 2 && MortgageOperationDataModel != null)
                {
                    MortgageOperationDataModel.CarView = SelectedItem;
                }
                if (_view.SelectedTabIndex == 4 && LeasingDataModel != null)
                {
                    LeasingDataModel.CarView = SelectedItem;
                }
                if (_view.SelectedTabIndex == 1 && OsagoDataModel != null)
                {
                    OsagoDataModel.CarView = SelectedItem;
                }
            }
            ChangeToolbarVisibility();
            OnPropertyChanged(() => IsSameVersion);
        }

        private void OpenCarInfo()
        {
            if (SelectedItem != null)
            {
                // The view is cast to IDataView<CarView> to reach its edit form.
                var editForm = ((IDataView<CarView>)_view).EditForm;
                // Only the Id is copied, so the form opens a fresh CarView keyed by the selected
                // car's Id rather than the grid row itself.
                var car = new CarView { Id = SelectedItem.Id };
                editForm.Execute(ExecuteType.View, car, null, null);
            }
        }
        #endregion Methods

        #region Properties
        /// <summary>
        /// Exposes the same PersonView instance held in _currentPerson.
        /// </summary>
        public PersonView Person
        {
            get {
                return _currentPerson;
            }
        }

        #endregion Properties

        #region Commands

        /// <summary>
        /// Every read builds a new command instance. It is always enabled, and it does nothing when
        /// no car is selected.
        /// </summary>
        private MyCommand CarInfoCommand {
            get {
                return new MyCommand(OpenCarInfo, true) {
                    Caption = "Карточка машины",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/text_rich.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/text_rich.png")
                };
            }
        }

        /// <summary>
        /// Enabled only when the user holds the "UP" right, checked each time the property is read.
        /// </summary>
        private MyCommand IsGetByGRZCommand {
            get {
                return new MyCommand(IsGetByGRZ, UserHasRights("UP")) {
                    Caption = "Изъять ГРЗ/Вернуть ГРЗ",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/forbidden_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/forbidden_32.png")
                };
            }
        }

        /// <summary>
        /// The colour entries are legend items with no action (null). Each carries a colour from
        /// Options and a caption naming the vehicle state it marks, and is rebuilt on every read.
        /// </summary>
        private MyParentCommand DarkGrayColorCommand {
            get {
                return new MyParentCommand(MyParentCommandType.Colorer, null, Options.HasNoCheckupColor) {
                    Caption = "- Отсутствует ТО"
                };
            }
        }

        private MyParentCommand BlueColorCommand {
            get {
                return new MyParentCommand(MyParentCommandType.Colorer, null, Options.MortgageColor) {
                    Caption = "- В залоге"
                };
            }
        }

        private MyParentCommand GrayColorCommand {
            get {
                return new MyParentCommand(MyParentCommandType.Colorer, null, Options.LeasingColor) {
                    Caption = "- В лизинге"
                };
            }
        }

        private MyParentCommand GreenColorCommand {
            get {
                return new MyParentCommand(MyParentCommandType.Colorer, null, Options.ConstraintColor) {
                    Caption = "- Есть ограничение"
                };
            }
        }

        private MyParentCommand RedColorCommand {
            get {
                return new MyParentCommand(MyParentCommandType.Colorer, null, Options.StealingColor) {
                    Caption = "- В угоне"
                };
            }
        }

        private MyParentCommand IsGetByGRZColorCommand {
            get {
                return new MyParentCommand(MyParentCommandType.Colorer, null, Options.IsGetByGRZColor) {
                    Caption = "- Сдан ГРЗ"
                };
            }
        }

        /// <summary>
        /// Runs printActRevise. Like the command below, it is rebuilt on every read.
        /// </summary>
        private MyParentCommand PrintActReviseCommand {
            get {
                return new MyParentCommand(MyParentCommandType.Empty, printActRevise) {
                    Caption = "Печать акт сверки номерных агрегатов"
                };
            }
        }

        private MyParentCommand PrintActReviseEmptyCommand {
            get {
                return new MyParentCommand(MyParentCommandType.Empty, printActReviseEmpty) {
                    Caption = "Печать акт сверки номерных агрегатов (шаблон)"
                };
            }
        }

        /// <summary>
        /// Created on first read and cached, so later reads return the same instance.
        /// </summary>
        private MyParentCommand PrintCommand {
            get {
                return _printCommand ?? (_printCommand = new MyParentCommand(MyParentCommandType.Empty, Print){
                    Caption = "Печать техники на учете"   
                });
            }
        }

        /// <summary>
        /// Cached the same way as PrintCommand, and runs PrintRegistredAndRemovedCarByPerson.
        /// </summary>
        private MyParentCommand PrintRegistredAndRemovedCarByPersonCommand
        {
            get
            {
                return _printRegistredAndRemovedCarByPersonCommand ?? (_printRegistredAndRemovedCarByPersonCommand = new MyParentCommand(MyParentCommandType.Empty, PrintRegistredAndRemovedCarByPerson)
                {
                    Caption = "Печать зарегистрированной и снятой с учета техники"
                });
            }
        }
        #endregion Commands
    }
}
