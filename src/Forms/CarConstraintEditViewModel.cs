/*
 * Edit card model for a car constraint that can carry either one constraint type or a list of type
 * rows, each of which can be partly removed. The constructor branches on the execute type: Add
 * seeds a new constraint from the passed car and person, while Parent and Edit load the existing
 * type rows and choose the single or multi-type mode from whether the model has a single type. The
 * toolbar commands work on the row selected in CarConstraintCarConstraintTypeList. ForAll,
 * ChangeAllSelection and SelectCars keep CarsToConstrainList in step with the person's
 * non-archived cars, using _forAllInternalChange to stop the ForAll setter from rebuilding the
 * selection. Save validates the form and may clone the constraint onto the other selected cars
 * (Add) or update matching constraints (Edit with ForAll) before calling the base save and
 * handling the images.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.Core.Data.Enum;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;
using PlatformCurrent = IS.DaldeNia.Platform.DAL.Common.Current;

namespace IS.DaldeNia.UI.Registration.Forms
{
    /// <summary>
    /// Модель представления для карточки "Ограничение по машине"
    /// </summary>
    public class CarConstraintEditViewModel : AbstractEditViewModel<CarConstraint, CarConstraintDAO, ICarConstraintEditView>
    {
        /// <summary>
        /// Holds the toolbar collection for the type rows. The default is null, so the constructor
        /// must assign a collection before CreateToolBarCarConstraintRemoval adds to it.
        /// </summary>
        public static readonly DependencyProperty BarForCarConstraintRemovalItemProperty = DependencyProperty.Register(
            "BarForCarConstraintRemovalItem", typeof(ObservableCollection<BarModel>), typeof(CarConstraintRemovalEditViewModel), new PropertyMetadata(null));

        private string _inspectorate;
        private DateTime _operationDate;
        private PersonView _currentPersonView;
        /// <summary>
        /// Pre-edit date, reason and type id, captured in Edit mode. Save uses them with ForAll to
        /// find the sibling constraints, because by then the model already holds the edited values.
        /// </summary>
        private DateTime _oldConstraintDate;
        private string _oldConstraintReason;
        /// <summary>
        /// Stays 0 when the edited constraint has no single type, that is, in multi-type mode.
        /// </summary>
        private long _oldCarConstraintTypeId;
        /// <summary>
        /// True only while SelectCars runs, so that assigning ForAll there does not call
        /// ChangeAllSelection and overwrite the user's choice.
        /// </summary>
        private bool _forAllInternalChange;
        private bool _isManyConstraintsOnCar;
        /// <summary>
        /// Cache behind PersonCars. It is reloaded whenever it is null or empty.
        /// </summary>
        private List<CarView> _personCars;

        public CarConstraintEditViewModel(ExecuteType executeType, CarConstraint item, object[] properties, ICarConstraintEditView view)
            : base(executeType, item, view)
        {
            // The region option switches on multi-type mode when its value is "1". In Parent and
            // Edit mode this value is then replaced by whether the model has a single
            // CarConstraintType.
            IsManyConstraintsOnCar = GetDAO<RegionOptionDAO>().Get(RegionOptionCode.UseTwoPartConstraint).ValueData == "1";
            // Stored before the toolbar is built, because CreateToolBarCarConstraintRemoval reads
            // _executeType to decide which commands to add.
            _executeType = executeType;
            if (_executeType == ExecuteType.Add)
            {
                _view.SetColumnsVisible(false);
            }

            // When the photocopy option is off, the image control is built with only a flag and no
            // object id, so no images are tied to this constraint.
            if (ClientOptionManager.UsePhotocopy)
                ImageControlModelConstraint = new ImageControlViewModel(ImageControlObjectTypes.CarConstraint, Model.Id, IsReadOnly);
            else
                ImageControlModelConstraint = new ImageControlViewModel(true);

            // The collection must exist before the next call, which adds a BarModel to it.
            BarForCarConstraintRemovalItem = new ObservableCollection<BarModel>();
            CreateToolBarCarConstraintRemoval();

            // Add mode expects exactly two properties: [0] the car id and [1] the PersonView of
            // the owner. The car id is cast with (long), so a different boxed type throws.
            if (executeType == ExecuteType.Add)
            {
                Trace.Assert(properties.Length == 2, "Передан неверный набор параметров.");
                Model.Car_Id = (long)properties[0];
                Model.Inspectorate_Id = PlatformCurrent.Inspectorate_Id;
                // A new constraint defaults to today's date and to the current session's
                // inspectorate and inspector.
                Model.ConstraintDate = DateTime.Today;
                Model.Inspector_Id = PlatformCurrent.Inspector_Id;
                _currentPersonView = properties[1] as PersonView;
                // A new constraint has no type rows yet, so the grid starts from an empty list.
                CarConstraintCarConstraintTypeList = new RangeListCollectionView(new List<CarConstraintCarConstraintType>());
            }
            if (executeType == ExecuteType.Parent)
            {
                // Parent mode loads the rows for display only: CreateToolBarCarConstraintRemoval
                // gives this mode an empty bar with no commands.
                CarConstraintCarConstraintTypeList = new RangeListCollectionView(GetDAO<CarConstraintCarConstraintTypeDAO>().Get(Model.Id));
                if (Model.CarConstraintType == null)
                    IsManyConstraintsOnCar = true;
                else if (Model.CarConstraintType != null)
                    IsManyConstraintsOnCar = false;
            }
            if (executeType == ExecuteType.Edit)
            {
                // Edit mode reads properties[1] without the length check that Add uses, so the
                // caller must still pass at least two entries.
                _currentPersonView = properties[1] as PersonView;
                CarConstraintCarConstraintTypeList = new RangeListCollectionView(GetDAO<CarConstraintCarConstraintTypeDAO>().Get(Model.Id));
                // Clears the current row so that SelectedItem returns null until the user picks a
                // row, and the commands then show the "not selected" message.
                CarConstraintCarConstraintTypeList.MoveCurrentTo(null);

                // ConstraintDate.Value throws if an edited constraint has no date.
                _oldConstraintDate = Model.ConstraintDate.Value;
                _oldConstraintReason = Model.ConstraintReason;

                if (Model.CarConstraintType != null)
                {
                    // Kept only for the single-type case. It feeds the sibling search in Save.
                    _oldCarConstraintTypeId = Model.CarConstraintType.Id;
                    IsManyConstraintsOnCar = false;
                }
                else
                {
                    IsManyConstraintsOnCar = true;
                }

            }

            if (Model != null)
            {
                if (Model.Inspectorate_Id.HasValue)
                {
                    Inspectorate nsiInspectorate = GetDAO<InspectorateDAO>().GetById(Model.Inspectorate_Id.Value);
                    // Builds the display text as "[code] short name". For example, code 12 with
                    // short name "North" gives "[12] North".
                    Inspectorate = string.Format("[{0}] {1}", nsiInspectorate.Code, nsiInspectorate.ShortPrintName);
                }
            }

        }

        /// <summary>
        /// Элемент ToolBar'а
        /// </summary>
        public ObservableCollection<BarModel> BarForCarConstraintRemovalItem
        {
            // Stored in a dependency property, so a binding to the toolbar sees the value when it
            // is replaced.
            get { return (ObservableCollection<BarModel>)GetValue(BarForCarConstraintRemovalItemProperty); }
            set { SetValue(BarForCarConstraintRemovalItemProperty, value); }
        }

        /// <summary>
        /// Создает Toolbar для снятия ограничения
        /// </summary>
        protected void CreateToolBarCarConstraintRemoval()
        {
            // Builds one bar whose commands depend on the mode. Add gets Add and Delete, Edit gets
            // Add, partial removal and Delete, and Parent gets none.
            BarModel barModel = new BarModel();
            BarForCarConstraintRemovalItem.Add(barModel);
            // Parent mode skips every command, so its type list cannot be changed from this
            // toolbar.
            if (_executeType != ExecuteType.Parent)
            {
                barModel.Commands.Add(AddCarConstraintTypeCommand);
                if (_executeType != ExecuteType.Add)
                {
                    barModel.Commands.Add(EditCarConstraintTypeCommand);
                }

                barModel.Commands.Add(DeleteCarConstraintTypeCommand);
            }
        }

        /// <summary>
        /// Добавление типа ограничения
        /// </summary>
        private void AddCarConstraintType()
        {
            // Opens the constraint type picker. The callback runs with the picked type and adds a
            // row for it to the model.
            _view.CarConstraintType.Execute(DataFormExecuteType.Add,
                                                    new AfterExecuteAction<CarConstraintType>(
                                                        item =>
                                                        {
                                                            //Проверяем, не выбран ли ранее данный вид ограничения
                                                            if (Model.CarConstraintCarConstraintType.Where(
                                                                x => x.CarConstraintType_Id == item.Id).ToList().Count > 0)
                                                            {
                                                                _view.ShowMessage(
                                                                    "Данный тип ограничения уже выбран",
                                                                    MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                                                return;
                                                            }

                                                            // The new row is linked to the current model and to
                                                            // the type entity loaded again by id through the
                                                            // DAO.
                                                            Model.CarConstraintCarConstraintType.Add(
                                                                new CarConstraintCarConstraintType(
                                                                    Model.Id, 
                                                                    item.Id, 
                                                                    false, 
                                                                    null, 
                                                                    null, 
                                                                    null, 
                                                                    Model,
                                                                    GetDAO<CarConstraintTypeDAO>().GetById(item.Id),
                                                                    null));
                                                            
                                                            // Rebuilds the grid's view from the model's row
                                                            // collection so that the new row appears.
                                                            CollectionHelper.Refresh(CarConstraintCarConstraintTypeList, 
                                                                                     Model.CarConstraintCarConstraintType.
                                                                                         ToList(), item);
                                                        }));
        }

        /// <summary>
        /// Удалить тип ограничения
        /// </summary>
        private void DeleteCarConstraintType()
        {
            if (SelectedItem != null)
            {
                // The row is matched by type id, which is unique because of the check in
                // AddCarConstraintType. It is first marked for deletion in the DAO's local context
                // and then removed from the model collection.
                GetDAO<CarConstraintCarConstraintTypeDAO>().DeleteFromLocal(
                    Model.CarConstraintCarConstraintType.Where(
                        x => x.CarConstraintType_Id == SelectedItem.CarConstraintType_Id).FirstOrDefault());

                Model.CarConstraintCarConstraintType.Remove(
                    Model.CarConstraintCarConstraintType.Where(
                        x => x.CarConstraintType_Id == SelectedItem.CarConstraintType_Id).FirstOrDefault());
                // Passes no item to select, so after the view is rebuilt the deleted row is not
                // current.
                CollectionHelper.Refresh(CarConstraintCarConstraintTypeList, 
                                         Model.CarConstraintCarConstraintType.ToList(), null);
            }
            else
            {
                _view.ShowMessage("Не выбран тип ограничения.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }
        
        /// <summary>
        /// Методо, осуществляющий снятие ограничения
        /// </summary>
        private void CarConstraintRemove()
        {
            // Toggles the partial removal of the selected row. A row that is not removed opens the
            // removal form, and a removed row asks for confirmation before the removal is undone.
            if (SelectedItem != null)
            {
                if (!SelectedItem.IsRemoved)
                {
                    // The removal form edits the selected row. Its result is copied back only when
                    // the form finishes through the callback.
                    _view.CarConstraintRemoval.Execute(ExecuteType.Edit, SelectedItem,
                        new AfterExecuteAction<CarConstraintCarConstraintType>(item =>
                        {
                            SelectedItem.IsRemoved = true;
                            SelectedItem.Inspector_Id = item.Inspector_Id;
                            // The inspector entity is loaded by the id the form returned.
                            // Inspector_Id.Value throws if the form came back without an
                            // inspector.
                            SelectedItem.Inspector = GetDAO<InspectorDAO>().GetById(item.Inspector_Id.Value);
                            SelectedItem.RemovalDate = item.RemovalDate;
                            SelectedItem.RemovalReason = item.RemovalReason;
                        })
                    );
                }
                else
                {
                    if (_view.ShowMessage("Отменить снятие ограничения?",
                                  MessageBoxButton.YesNo,
                                  MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // Each of the five assignments looks the row up again in the model
                        // collection by type id and clears one removal field, so the row is left
                        // as if it had never been removed.
                        Model.CarConstraintCarConstraintType.Where(
                                x => x.CarConstraintType_Id == SelectedItem.CarConstraintType_Id).FirstOrDefault
                                ().IsRemoved = false;

                        Model.CarConstraintCarConstraintType.Where(
                                x => x.CarConstraintType_Id == SelectedItem.CarConstraintType_Id).FirstOrDefault
                                ().RemovalDate =null;

                        Model.CarConstraintCarConstraintType.Where(
                                x => x.CarConstraintType_Id == SelectedItem.CarConstraintType_Id).FirstOrDefault
                                ().RemovalReason = null;

                        Model.CarConstraintCarConstraintType.Where(
                               x => x.CarConstraintType_Id == SelectedItem.CarConstraintType_Id).FirstOrDefault
                               ().Inspector = null;

                        Model.CarConstraintCarConstraintType.Where(
                               x => x.CarConstraintType_Id == SelectedItem.CarConstraintType_Id).FirstOrDefault
                               ().Inspector_Id = null;
                    }
                }
            }
            else
            {
                _view.ShowMessage("Не выбран тип ограничения.", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        #region Commands

        /// <summary>
        /// Команда добавления типа снятия ограничения
        /// </summary>
        private MyParentCommand AddCarConstraintTypeCommand
        {
            get
            {
                // Each access builds a new command object. CreateToolBarCarConstraintRemoval reads
                // each of these properties once, so every command exists once on the bar.
                return new MyParentCommand(MyParentCommandType.Edit, AddCarConstraintType)
                {
                    Caption = "Добавить",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/add2_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/add2_16.png")
                };
            }
        }


        /// <summary>
        /// Команда изменения типа снятия ограничения
        /// </summary>
        private MyParentCommand EditCarConstraintTypeCommand
        {
            get
            {
                // Despite the Edit name, this command runs CarConstraintRemove, which toggles the
                // partial removal of the selected row and does not change its type.
                return new MyParentCommand(MyParentCommandType.Edit, CarConstraintRemove)
                {
                    Caption = "Снять частичное ограничение",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/document_error_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/document_error_16.png")
                };
            }
        }

        /// <summary>
        /// Команда удаления типа снятия ограничения
        /// </summary>
        private MyParentCommand DeleteCarConstraintTypeCommand
        {
            get
            {
                return new MyParentCommand(MyParentCommandType.Edit, DeleteCarConstraintType)
                {
                    Caption = "Удалить",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/delete2_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/delete2_16.png")
                };
            }
        }
        #endregion

        /// <summary>
        /// Выбранная запись
        /// </summary>
        protected CarConstraintCarConstraintType SelectedItem
        {
            get
            {
                // Returns null when no row is current. Any other type of current item fails the
                // assertion.
                if (CarConstraintCarConstraintTypeList.CurrentItem != null)
                {
                    var item = CarConstraintCarConstraintTypeList.CurrentItem as CarConstraintCarConstraintType;
                    Trace.Assert(item != null, "Объект коллекции имеет неверный тип.");
                    return item;
                }
                return null;
            }
        }

        /// <summary>
        /// информация об инспекторате
        /// </summary>
        public string Inspectorate
        {
            get { return _inspectorate; }
            set
            {
                _inspectorate = value;
                OnPropertyChanged(() => Inspectorate);
            }
        }

        /// <summary>
        /// дата операции
        /// </summary>
        public DateTime OperationDate
        {
            get { return _operationDate; }
            set
            {
                _operationDate = value;
                OnPropertyChanged(() => OperationDate);
            }
        }

        /// <summary>
        /// Наличие снятий с ограничения
        /// </summary>
        public bool HasRemoval
        {
            // True only when the model has a removal collection with at least one entry.
            get { return Model.CarConstraintRemoval != null && Model.CarConstraintRemoval.Count > 0; }
        }

        /// <summary>
        /// Справочник видов ограничений
        /// </summary>
        public List<CarConstraintType> CarConstraintTypeCollection
        {
            // Filled by the LoadData override from the full list of constraint types.
            get; private set;
        }

        /// <summary>
        /// Список выбранных view-моделей видов снятия выбранного ограничения по машине
        /// </summary>
        public List<CarConstraintCarConstraintType> listCarConstraintTypes { get; set; }

        /// <summary>
        /// Число текущих видов снятия ограничений
        /// </summary>
        public RangeListCollectionView ConstraintTypesDisplayInformation { get; set; }

        /// <summary>
        /// Коллекция типов снятий выбранного ограничения
        /// </summary>
        public RangeListCollectionView CarConstraintCarConstraintTypeList { get; private set; }


        public ImageControlViewModel ImageControlModelConstraint { get; set; }

        /// <summary>
        /// Auto-property used as the backing store for ForAll.
        /// </summary>
        private bool _forAll { get; set; }
        /// <summary>
        /// флаг применение ко всем машинам, зарегистрированным на физическое лицо
        /// </summary>
        public bool ForAll
        {
            // An unchanged value returns early, with no notification and no change to the
            // selection.
            get { return _forAll; }
            set
            {
                if (value == _forAll)
                    return;

                _forAll = value;
                OnPropertyChanged(() => ForAll);

                // During SelectCars the flag is set, so only the value and its notification
                // change, and the selection the user just made is kept.
                if (_forAllInternalChange)
                    return;

                ChangeAllSelection(value);
            }
        }

        /// <summary>
        /// Sets the check mark of every other car of the person to the ForAll value and leaves the
        /// card's own car as it is, then rebuilds CarsToConstrainList from the checked cars. For
        /// example, with cars 1, 2 and 3 and the card opened for car 2, setting ForAll to true
        /// checks cars 1 and 3.
        /// </summary>
        private void ChangeAllSelection(bool value)
        {
            foreach (var pCar in PersonCars)
                if (pCar.Car_Id != Model.Car_Id)
                    pCar.IsChecked = value;

            // PersonCars loads on first use, and it is empty when no PersonView was passed, so in
            // that case the list stays empty apart from the card's own car.
            CarsToConstrainList = PersonCars.Where(x => x.IsChecked).ToList();

            // The car the card was opened for is always kept in the list, even when it is
            // unchecked or ForAll is cleared. If that car is missing from PersonCars, for example
            // because it is archived, nothing is added for it.
            var ownCar = PersonCars.FirstOrDefault(x => x.Car_Id == Model.Car_Id.Value);
            if (ownCar != null && !CarsToConstrainList.Any(x => x.Car_Id == Model.Car_Id.Value))
                CarsToConstrainList.Add(ownCar);
        }

        /// <summary>
        /// Источник данных для комбобоксов
        /// </summary>
        protected override void LoadData()
        {
            // Called by the base class to fill the combo box sources.
            CarConstraintTypeCollection = GetDAO<CarConstraintTypeDAO>().GetAll();
        }

        /// <summary>
        /// Разрешение использования чекбокса "для всех"
        /// </summary>
        public bool EnableForAllCheckbox
        {
            get
            {
                // The "for all" checkbox is enabled in every mode except Edit. In Edit, ForAll can
                // still change through SelectCars.
                return ExecuteType != ExecuteType.Edit;
            }
        }

        /// <summary>
        /// Starts empty. ChangeAllSelection and SelectCars replace it as a whole rather than
        /// editing it.
        /// </summary>
        private List<CarView> CarsToConstrainList
        {
            get;
            set;
        } = new List<CarView>(); 

        private void ShowMissingConstraintMessage()
        {
            _view.ShowMessage("Отсутствует вид ограничения", MessageBoxButton.OK,
                MessageBoxImage.Exclamation);
        }

        protected override bool Save(bool exit)
        {
            // Nothing is saved and false is returned when the base validation fails.
            if (IsValidate())
            {
                // Multi-type mode needs at least one type row, and single-type mode needs
                // CarConstraintType. Either gap shows the same message and returns false before
                // anything is written.
                if (IsManyConstraintsOnCar)
                {
                    if (Model.CarConstraintCarConstraintType.Count == 0)
                    {
                        ShowMissingConstraintMessage();
                        return false;
                    }
                }
                else if (Model.CarConstraintType == null)
                {
                    ShowMissingConstraintMessage();
                    return false;
                }

                AutoCompleteDAO autoCompleteDao = GetDAO<AutoCompleteDAO>();
                // When inspector autocomplete is off, the values are stored with a null inspector.
                long? inspectorId = ClientOptionManager.UseAutoCompleteInspector ? PlatformCurrent.Inspector_Id : default(long?);
                // The document type, organisation name and reason are recorded as autocomplete
                // values before the save, including when the stolen-car prompt later cancels the
                // save.
                autoCompleteDao.AddValue(inspectorId, Model.DocumentType,
                                 Core.Data.Consts.AutoCompleteTypeConsts.ConstraintDocumentType, true);
                autoCompleteDao.AddValue(inspectorId, Model.OrganisationName,
                                 Core.Data.Consts.AutoCompleteTypeConsts.ConstraintOrganisationName, true);
                autoCompleteDao.AddValue(inspectorId, Model.ConstraintReason,
                                 Core.Data.Consts.AutoCompleteTypeConsts.ConstraintReason, true);

                // Gathers the model and its clones. The photocopy step after the base save uses
                // it.
                var items = new List<CarConstraint>();
                if (_executeType == ExecuteType.Add)
                {
                    // Clones are made only in Add mode and only when ForAll is set or some cars
                    // are already chosen.
                    if (ForAll || CarsToConstrainList?.Count > 0)
                    {
                        using (var unitOfWork = new UnitOfWork(false))
                        {
                            var carViewDao = new CarViewDAO(unitOfWork);
                            if (CarsToConstrainList?.Any() != true)
                            {
                                CarsToConstrainList = CarsToConstrainList ?? carViewDao.Get(_currentPersonView.Number.Value, false, null);
                            }

                            // Cars in stealing get no clone. For example, with 5 cars chosen of
                            // which 2 are stolen, the prompt reads 5, 2 and 3, and answering No
                            // returns false before the base save.
                            int inStealingCount = CarsToConstrainList.Where(x => x.IsInStealing == true).Count();
                            if (inStealingCount > 0)
                            {
                                if (_view.ShowMessage(
                                        $"Выбрано машин для наложения ограничения: {CarsToConstrainList.Count()}.{Environment.NewLine}" +
                                        $"Из них находятся в угоне: {inStealingCount}. {Environment.NewLine}" +
                                        $"Ограничение будет наложено на следующее число машин: {CarsToConstrainList.Count - inStealingCount}.{Environment.NewLine}" +
                                        "Вы действительно хотите продолжить?",
                                        MessageBoxButton.YesNo,
                                        MessageBoxImage.Question) != MessageBoxResult.Yes)
                                {
                                    return false;
                                }
                            }

                            // The model goes first, and the loop skips the model's own car and
                            // every stolen car.
                            items.Add(Model);
                            foreach (CarView carView in CarsToConstrainList)
                            {
                                if (carView.Car_Id != Model.Car_Id && (carView.IsInStealing != true))
                                {
                                    // Each clone takes the session's inspectorate and inspector,
                                    // not the model's, and copies the date, organisation and
                                    // document fields.
                                    var newConstraint = Client.Create();
                                    newConstraint.Inspectorate_Id = PlatformCurrent.Inspectorate_Id;
                                    newConstraint.Inspector_Id = PlatformCurrent.Inspector_Id;
                                    newConstraint.ConstraintDate = Model.ConstraintDate;
                                    newConstraint.OrganisationName = Model.OrganisationName;
                                    newConstraint.DocumentType = Model.DocumentType;
                                    newConstraint.DocumentNumber = Model.DocumentNumber;
                                    newConstraint.Car_Id = carView.Car_Id.Value;

                                    // In single-type mode the clone shares the model's type.
                                    // Otherwise it gets a fresh copy of every type row with
                                    // IsRemoved false, and the removal data on the model's rows is
                                    // not copied.
                                    if (Model.CarConstraintType != null)
                                    {
                                        newConstraint.CarConstraintType = Model.CarConstraintType;
                                    }
                                    else
                                    {
                                        CarConstraintCarConstraintTypeDAO dao = GetDAO<CarConstraintCarConstraintTypeDAO>();
                                        foreach (CarConstraintCarConstraintType temp in Model.CarConstraintCarConstraintType)
                                        {
                                            CarConstraintCarConstraintType item = dao.Create();
                                            item.CarConstraint_Id = newConstraint.Id;
                                            item.CarConstraintType_Id = temp.CarConstraintType_Id;
                                            item.IsRemoved = false;

                                            newConstraint.CarConstraintCarConstraintType.Add(item);
                                        }
                                    }

                                    newConstraint.ConstraintReason = Model.ConstraintReason;
                                    items.Add(newConstraint);
                                }
                            }
                        }
                    }
                }

                if (_executeType == ExecuteType.Edit && ForAll)
                {
                    // Finds the constraints that share the pre-edit date, reason and type id, and
                    // gives every one except the model the new reason, date and type.
                    IList<CarConstraint> allByConstraintReason = Client.GetByDateAndReasonAndTypeId(_oldConstraintDate,
                                                                                                    _oldConstraintReason,
                                                                                                    _oldCarConstraintTypeId);

                    foreach (var constraint in allByConstraintReason)
                    {
                        if (constraint.Id != Model.Id)
                        {
                            Client.GetById(constraint.Id).ConstraintReason = Model.ConstraintReason;
                            Client.GetById(constraint.Id).ConstraintDate = Model.ConstraintDate;
                            Client.GetById(constraint.Id).CarConstraintType = Model.CarConstraintType;
                        }
                    }
                }

                // Its result is what Save returns, whatever the photocopy step that follows does.
                var save = base.Save(exit);
                // The photocopy branch runs only when ForAll is set and clones were gathered. Edit
                // with ForAll leaves items empty, and Add with chosen cars but no ForAll also
                // takes the else branch, so in both cases images are saved for the model alone.
                if (ForAll && items.Count > 0)
                {
                    var newPhotocopyList = new List<Photocopy>();
                    PhotocopyDAO practiceObjectRegistrationPhotocopyDAO = GetDAO<PhotocopyDAO>();
                    foreach (var item in items)
                    {
                        foreach (var temp in ImageControlModelConstraint.Images)
                        {
                            // For each constraint in items and each image, a new photocopy is
                            // created with Id 0 and the image's data, and Object_Id points it at
                            // that constraint.
                            var newPhotocopy = practiceObjectRegistrationPhotocopyDAO.Create();
                            newPhotocopy.Id = 0;
                            newPhotocopy.Image = temp.Image;
                            newPhotocopy.Inspectorate = temp.Inspectorate;
                            newPhotocopy.Inspectorate_Id = temp.Inspectorate_Id;
                            newPhotocopy.Number = temp.Number;
                            newPhotocopy.ObjectType = temp.ObjectType;
                            newPhotocopy.Object_Id = item.Id;
                            newPhotocopy.Path = temp.Path;
                            newPhotocopy.Type = temp.Type;
                        }
                    }
                    // A second save of the context runs after the photocopies have been created.
                    SaveChanges();
                }
                else
                {
                    // Points the image control at the model's id before saving, so the images are
                    // stored against this constraint.
                    ImageControlModelConstraint.CurrentObjectId = Model.Id;
                    ImageControlModelConstraint.SaveImages();
                }

                return save;
            }
            return false;
        }

        /// <summary>
        /// The removal date, reason and inspector are read from the model's current removal. Each
        /// returns null when there is no model or no current removal, and the inspector also
        /// returns null when the removal has no inspector.
        /// </summary>
        public DateTime? RemovalDate
        {
            get
            {
 
                if (Model != null && Model.CurrentRemoval != null)
                {
                    return Model.CurrentRemoval.RemovalDate;
                }
                return null;
            }
        }

        public string RemovalReason
        {
            get
            {
                if (Model != null && Model.CurrentRemoval != null)
                {
                    return Model.CurrentRemoval.RemovalReason;
                }
                return null;
            }
        }

        public string RemovalInspector
        {
            get
            {

                if (Model != null && Model.CurrentRemoval != null && Model.CurrentRemoval.Inspector != null)
                {
                    return Model.CurrentRemoval.Inspector.FullName;
                }
                return null;
            }
        }

        public bool IsManyConstraintsOnCar
        {
            get { return _isManyConstraintsOnCar; }
            set
            {
                _isManyConstraintsOnCar = value;
                OnPropertyChanged(() => IsManyConstraintsOnCar);
            }
        }

        /// <summary>
        /// Loads the person's cars lazily and drops archived ones. Because an empty result counts
        /// as "not loaded", a person with no active cars is queried again on every access.
        /// </summary>
        private List<CarView> PersonCars
        {
            get
            {
                if (_personCars?.Count == null || _personCars?.Count == 0)
                {
                    _personCars = GetPersonCars().Where(x => !x.IsArchive.GetValueOrDefault()).ToList();
                }

                return _personCars;
            }
        }
        /// <summary>
        /// Null when no PersonView was passed, as in Parent mode. GetPersonCars then returns an
        /// empty list.
        /// </summary>
        private Person GetPerson() => _currentPersonView == null ? null :  GetDAO<PersonDAO>().GetById(_currentPersonView.Id);
        private List<CarView> GetPersonCars() {
            Person person = GetPerson();
            // Requests the person's cars as of the current time, looked up by the person's number.
            return person != null ? GetDAO<CarViewDAO>().GetByPersonNumber(
                null, person.Number.Value, DateTime.Now, false, null) : new List<CarView>();
        }
       
        /// <summary>
        /// Opens the car selection form with the cars already chosen, plus the card's own car,
        /// checked in advance. It stores the returned cars and sets ForAll only when every active
        /// car of the person was chosen. For example, with 3 active cars, picking 3 sets ForAll to
        /// true and picking 2 sets it to false.
        /// </summary>
        public void SelectCars()
        {
            try
            {
                // Set before ForAll is assigned below, so the setter does not call
                // ChangeAllSelection. The finally block resets it even if the form throws.
                _forAllInternalChange = true;

                Person person = GetPerson();
                var cars = PersonCars;

                // Если у ограничения уже выбраны машины, выделяем их
                var selectedIds = CarsToConstrainList.Select(x => x.Car_Id).ToList();

                // При редактировании в список может попасть машина, по которой и открыта карточка, даже при том, что
                // она может быть неактивной
                if (Model.Car_Id.HasValue)
                    if (!selectedIds.Contains(Model.Car_Id.Value))
                        selectedIds.Add(Model.Car_Id.Value);

                // Only sets check marks and never clears them, so a car checked earlier through
                // ForAll stays checked when the form opens.
                foreach (var item in cars.Where(x => selectedIds.Contains(x.Car_Id)))
                    item.IsChecked = true;

                var selectedCars = new CarSelectionWinForm(person, Model.Car_Id, cars, false, false).Execute();

                CarsToConstrainList = selectedCars;
                // Compared against PersonCars, which contains only non-archived cars.
                ForAll = CarsToConstrainList.Count == PersonCars.Count;
            }
            finally
            {
                _forAllInternalChange = false;
            }
        }
    }
}
