using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>A list of a person's operations whose rows are the operations themselves.</summary>
    public abstract class AbstractOperationDataViewModel<T, TDAO, TView> : AbstractOperationDataViewModel<T, T, TDAO, TView>
        where T : DomainObject, new()
        where TDAO : AbstractDAO<T>
        where TView : IDataView<T>
    {
        protected AbstractOperationDataViewModel(TView view, PersonView person)
            : base(view, person)
        {
        }

        /// <summary>A list of operations of no particular person.</summary>
        protected AbstractOperationDataViewModel(TView view)
            : base(view, null)
        {
        }
    }

    /// <summary>
    /// A list of a person's operations (a tab of the person card): rows of TRow read through TDAO,
    /// the operation T opened in the view's edit window, with the operation bar (add, edit,
    /// delete, show, refresh) that the subclasses fill. The bar is built when it is first asked
    /// for (or when a subclass builds it), after the subclass's constructor has run.
    /// </summary>
    public abstract class AbstractOperationDataViewModel<TRow, T, TDAO, TView> : AbstractViewModel, IAbstractDataViewModel<TRow>
        where TRow : DomainObject
        where T : DomainObject, new()
        where TDAO : AbstractDAO<TRow>
        where TView : IDataView<T>
    {
        protected readonly TView _view;

        /// <summary>The person whose operations are listed (the checks of guard control and violations use it).</summary>
        protected long? _person_Id;

        protected bool _isEditing;

        private TDAO _client;
        private TRow _selectedItem;
        private readonly ObservableCollection<BarModel> _bars = new ObservableCollection<BarModel>();
        private bool _toolBarCreated;

        /// <summary>The caption of the edit command of the bar.</summary>
        protected const string EditCaption = "Изменить";

        /// <summary>The caption of the delete command of the bar.</summary>
        protected const string DeleteCaption = "Удалить";

        /// <summary>A list of operations of no particular person.</summary>
        protected AbstractOperationDataViewModel(TView view)
            : this(view, null)
        {
        }

        protected AbstractOperationDataViewModel(TView view, PersonView person)
        {
            _view = view;
            _person_Id = person?.Id;
            _isEditing = true;
            DataCollection = new RangeListCollectionView(new List<TRow>());
            DataCollection.CurrentChanged += (s, e) => SelectedItem = DataCollection.CurrentItem as TRow;
        }

        /// <summary>Raised when the operations of this list changed the rows of the list that owns it.</summary>
        public event Action RefreshParent;

        /// <summary>Raised when the operation bar has been built again.</summary>
        public event EventHandler ToolbarCreated;

        protected override IView View
        {
            get { return _view; }
        }

        protected override string TableName
        {
            get { return _context.GetTableName<T>(); }
        }

        /// <summary>The DAO of the rows, on the view model's unit of work.</summary>
        public TDAO Client
        {
            get { return _client ?? (_client = GetDAO<TDAO>()); }
        }

        public RangeListCollectionView DataCollection { get; private set; }

        /// <summary>The operation bar; built at the first request (unless the subclass has built it already).</summary>
        public ObservableCollection<BarModel> Bars
        {
            get
            {
                if (!_toolBarCreated && _bars.Count == 0)
                {
                    _toolBarCreated = true;
                    CreateToolBar();
                }
                return _bars;
            }
        }

        /// <summary>Whether the operations may be changed here (not only looked at); a change shows or hides the commands.</summary>
        public virtual bool IsEditing
        {
            get { return _isEditing; }
            set
            {
                if (_isEditing == value) return;
                _isEditing = value;
                ChangeToolbarVisibility();
            }
        }

        /// <summary>Properties handed to the edit window when an operation is added, edited or shown.</summary>
        protected virtual object[] EditFormProperties
        {
            get { return new object[] { _person_Id }; }
        }

        public TRow SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (_selectedItem == value) return;
                _selectedItem = value;
                if (DataCollection.CurrentItem != value) DataCollection.MoveCurrentTo(value);
                OnPropertyChanged("SelectedItem");
            }
        }

        object IEditableDataViewModel.SelectedObject
        {
            get { return SelectedItem; }
        }

        public string GetPropertyName<TProperty>(Expression<Func<TRow, TProperty>> property)
        {
            return GetPropertyName<TRow, TProperty>(property);
        }

        #region Commands

        private MyCommand _addCommand, _editCommand, _deleteCommand, _showCommand, _refreshCommand;

        public MyCommand AddCommand
        {
            get { return _addCommand ?? (_addCommand = new MyCommand(Add, UserHasRights("IN")) { Caption = "Добавить" }); }
        }

        public MyCommand EditCommand
        {
            get { return _editCommand ?? (_editCommand = CreateEditCommand(EditWithCheck, true)); }
        }

        ICommand IEditableDataViewModel.EditCommand
        {
            get { return EditCommand; }
        }

        public MyCommand DeleteCommand
        {
            get { return _deleteCommand ?? (_deleteCommand = CreateDeleteCommand(AskAndDeleteWithCheck, true)); }
        }

        /// <summary>The edit command of the bar (with its caption, or for a key or menu without it).</summary>
        protected virtual MyCommand CreateEditCommand(Action action, bool withCaption)
        {
            return new MyCommand(action, UserHasRights("UP")) { Caption = withCaption ? EditCaption : null };
        }

        /// <summary>The delete command of the bar (with its caption, or for a key or menu without it).</summary>
        protected virtual MyCommand CreateDeleteCommand(Action action, bool withCaption)
        {
            return new MyCommand(action, UserHasRights("DL")) { Caption = withCaption ? DeleteCaption : null };
        }

        /// <summary>Makes the add, edit and delete commands anew (for the rights of now); show and refresh stay.</summary>
        protected virtual void RefreshCommandsWithoutShowAndRefresh()
        {
            _addCommand = new MyCommand(Add, UserHasRights("IN")) { Caption = "Добавить" };
            _editCommand = CreateEditCommand(EditWithCheck, true);
            _deleteCommand = CreateDeleteCommand(AskAndDeleteWithCheck, true);
        }

        public MyCommand ShowCommand
        {
            get { return _showCommand ?? (_showCommand = new MyCommand(() => { if (SelectedItem != null) Show(); }, true) { Caption = "Просмотр" }); }
        }

        public MyCommand RefreshCommand
        {
            get { return _refreshCommand ?? (_refreshCommand = new MyCommand(() => { Client.Load(); RefreshCollection(); }, true) { Caption = "Обновить" }); }
        }

        /// <summary>The operation bar: add, edit, delete while editing; show and refresh always.</summary>
        protected virtual void CreateToolBar()
        {
            var toolBar = new BarModel();
            Bars.Clear();
            Bars.Add(toolBar);
            if (IsEditing)
            {
                toolBar.Commands.Add(AddCommand);
                toolBar.Commands.Add(EditCommand);
                toolBar.Commands.Add(DeleteCommand);
            }
            toolBar.Commands.Add(ShowCommand);
            toolBar.Commands.Add(RefreshCommand);
            ChangeToolbarVisibility();
        }

        /// <summary>Shows or hides the bar's commands for the list's current state; tells the bar it changed.</summary>
        protected virtual void ChangeToolbarVisibility()
        {
            OnToolbarCreated();
        }

        /// <summary>Tells the bar (and whoever listens) that the operation bar was built again.</summary>
        protected void OnToolbarCreated()
        {
            ToolbarCreated?.Invoke(this, EventArgs.Empty);
            OnPropertyChanged("Bars");
        }

        #endregion

        #region Actions

        protected virtual void Add()
        {
            _view.EditForm.Execute(ExecuteType.Create, null, AfterSave, EditFormProperties);
        }

        protected virtual void Edit()
        {
            _view.EditForm.Execute(ExecuteType.Update, new T { Id = SelectedItem.Id }, AfterSave, EditFormProperties);
        }

        protected virtual void Show()
        {
            _view.EditForm.Execute(ExecuteType.ReadOnly, new T { Id = SelectedItem.Id }, null, EditFormProperties);
        }

        /// <summary>Edits the selected operation when it is one of this inspectorate's.</summary>
        protected virtual void EditWithCheck()
        {
            if (SelectedItem != null && CheckCanEdit(SelectedItem))
                Edit();
        }

        protected virtual void AskAndDeleteWithCheck()
        {
            if (SelectedItem != null && CheckCanEdit(SelectedItem))
                AskAndDelete();
        }

        /// <summary>Asks whether to delete the selected operation and deletes it.</summary>
        protected virtual void AskAndDelete()
        {
            if (_view.ShowMessage("Удалить запись?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                Delete();
        }

        /// <summary>Deletes the selected operation (an operation with its fees, payments and blank links, the blanks back in stock).</summary>
        protected virtual void Delete()
        {
            try
            {
                var item = SelectedItem as T ?? _context.DbSet<T>().Find(SelectedItem.Id);
                if (item is Operation)
                {
                    new CarOperationDAO(_context).DeleteOperationAndCommit(item.Id);
                }
                else
                {
                    _context.DbSet<T>().Remove(_context.DbSet<T>().Find(item.Id));
                    _context.SaveChanges();
                }
            }
            catch (Exception e)
            {
                _view.ShowMessage(e.Message, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            RefreshCollection();
        }

        protected void AfterSave(T item)
        {
            Client.Load();
            RefreshCollectionById(item);
        }

        /// <summary>Tells the list that owns this one that its rows changed.</summary>
        protected void OnRefreshParent()
        {
            RefreshParent?.Invoke();
        }

        /// <summary>The list's keys: F4 edits, F8 deletes, F5 reads the rows again.</summary>
        public virtual void KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.F4:
                    EditCommand.Execute(null);
                    e.Handled = true;
                    break;
                case Keys.F8:
                    DeleteCommand.Execute(null);
                    e.Handled = true;
                    break;
                case Keys.F5:
                    RefreshCollection();
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>Lets go of the unit of work (the list is closed).</summary>
        public virtual void Dispose()
        {
            _context.Dispose();
        }

        #endregion

        #region Checks

        /// <summary>
        /// Whether the person may be served: when administrative violations of the person are
        /// recorded, the user is told their number and decides whether to go on.
        /// </summary>
        protected bool CheckPersonViolations()
        {
            return _person_Id == null || CheckPersonViolations(_person_Id.Value);
        }

        /// <summary>
        /// Whether the person of the id may be served: when administrative violations of the person
        /// are recorded, the user is told their number and decides whether to go on.
        /// </summary>
        protected bool CheckPersonViolations(long personId)
        {
            var count = _context.DbSet<Core.Data.AdministrativeViolation>().Count(x => x.Person_Id == personId);
            if (count == 0)
                return true;
            return _view.ShowMessage("За лицом числятся административные правонарушения (" + count + "). Продолжить?",
                MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.Yes;
        }

        /// <summary>
        /// Whether the selected operation may be deleted with its payments: when payment documents
        /// pay its fees, the user confirms that they are left without the operation.
        /// </summary>
        protected bool CheckCanDeletePaymentDocument()
        {
            if (SelectedItem == null)
                return false;
            var id = SelectedItem.Id;
            var count = _context.DbSet<Core.Data.Payment>().Count(x => x.PaidAction.Operation_Id == id && x.PaymentDocument_Id != null);
            if (count == 0)
                return true;
            return _view.ShowMessage("Пошлины операции оплачены платёжными документами. Удалить операцию?",
                MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        /// <summary>Whether the selected operation may be deleted as to its charges in GIS GMP.</summary>
        protected bool CheckGISGMPChargeReference()
        {
            return SelectedItem == null || CheckGISGMPChargeReference(SelectedItem.Id);
        }

        /// <summary>
        /// Whether the operation of the id may be deleted as to its charges in GIS GMP. Charges are
        /// made by an outside service and none is recorded here, so nothing holds an operation: true.
        /// </summary>
        protected bool CheckGISGMPChargeReference(long operationId)
        {
            return true;
        }

        #endregion

        #region Refresh

        /// <summary>Reads the rows again, keeping the selected one.</summary>
        public void RefreshCollection()
        {
            RefreshCollection(SelectedItem);
        }

        /// <summary>Reads the rows and selects the given one (by id).</summary>
        protected virtual void RefreshCollection(TRow item)
        {
            CollectionHelper.Refresh(DataCollection, Client.GetAll(), item, true);
        }

        /// <summary>Reads the rows and selects the one of the given id.</summary>
        protected virtual void RefreshCollectionById(DomainObject item)
        {
            RefreshCollection(null);
            if (item != null)
                SelectedItem = DataCollection.SourceCollection.Cast<TRow>().FirstOrDefault(x => x.Id == item.Id);
        }

        #endregion
    }
}
