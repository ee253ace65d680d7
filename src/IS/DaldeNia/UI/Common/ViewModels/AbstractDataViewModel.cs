using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>What every list view model has: its rows (a picker list has no more).</summary>
    public interface IAbstractDataViewModel
    {
        RangeListCollectionView DataCollection { get; }
    }

    /// <summary>
    /// What a list window and its grid and toolbar see of a list view model whose rows are edited:
    /// its toolbars, the selected row and the edit command.
    /// </summary>
    public interface IEditableDataViewModel : IAbstractDataViewModel
    {
        ObservableCollection<BarModel> Bars { get; }
        object SelectedObject { get; }
        ICommand EditCommand { get; }
    }

    public interface IAbstractDataViewModel<T> : IEditableDataViewModel
    {
    }

    /// <summary>
    /// A list view model whose toolbar its window builds once the view model is made (a view model
    /// made with the constructor that takes only the view has none until then).
    /// </summary>
    public interface IToolBarOnOpenViewModel
    {
        /// <summary>Builds the toolbar unless the view model has one.</summary>
        void EnsureToolBar();
    }

    /// <summary>List view model whose rows are the edited entities themselves.</summary>
    public abstract class AbstractDataViewModel<T, TDAO, TView> : AbstractDataViewModel<T, T, TDAO, TView>
        where T : DomainObject, new()
        where TDAO : AbstractDAO<T>
        where TView : IDataView<T>
    {
        protected AbstractDataViewModel(TView view)
            : base(view)
        {
        }

        protected AbstractDataViewModel(DataFormExecuteType executeType, TView view)
            : base(executeType, view)
        {
        }

        protected AbstractDataViewModel(TView view, PersonView person)
            : base(view, person)
        {
        }
    }

    /// <summary>
    /// List view model: rows of TRow read through TDAO, edited as T in the view's edit window,
    /// with the toolbar's add, edit, delete, show and refresh commands.
    /// </summary>
    public abstract class AbstractDataViewModel<TRow, T, TDAO, TView> : AbstractViewModel, IAbstractDataViewModel<TRow>, IToolBarOnOpenViewModel
        where TRow : DomainObject
        where T : DomainObject, new()
        where TDAO : AbstractDAO<TRow>
        where TView : IDataView<T>
    {
        protected readonly TView _view;
        protected readonly DataFormExecuteType _executeType;

        /// <summary>The person whose records are listed (a tab of the person card); null for a dictionary.</summary>
        protected long? _person_Id;

        private TDAO _client;
        private TRow _selectedItem;
        protected bool _isEditing;

        /// <summary>Builds the list without a toolbar or rows: the caller adds them.</summary>
        protected AbstractDataViewModel(TView view)
        {
            _view = view;
            DataCollection = new RangeListCollectionView(new List<TRow>());
            Bars = new ObservableCollection<BarModel>();
        }

        /// <summary>
        /// Builds the list of a person's records (a tab of the person card), open for changes,
        /// without a toolbar or rows: the caller adds them.
        /// </summary>
        protected AbstractDataViewModel(TView view, PersonView person)
            : this(view)
        {
            _person_Id = person?.Id;
            _isEditing = true;
        }

        /// <summary>Builds the list with its toolbar and loads its rows.</summary>
        protected AbstractDataViewModel(DataFormExecuteType executeType, TView view)
            : this(view)
        {
            _executeType = executeType;
            _isEditing = executeType == DataFormExecuteType.Edit;
            CreateToolBar();
            RefreshCollection();
        }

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

        private RangeListCollectionView _dataCollection;

        /// <summary>The rows; a list that reads its rows into a new collection sets it anew (and calls OnCollectionRefreshed).</summary>
        public RangeListCollectionView DataCollection
        {
            get { return _dataCollection; }
            protected set
            {
                if (_dataCollection != null) _dataCollection.CurrentChanged -= OnDataCollectionCurrentChanged;
                _dataCollection = value;
                if (_dataCollection != null) _dataCollection.CurrentChanged += OnDataCollectionCurrentChanged;
            }
        }

        private void OnDataCollectionCurrentChanged(object sender, EventArgs e)
        {
            SelectedItem = DataCollection.CurrentItem as TRow;
        }

        /// <summary>Raised when the rows were read into a new collection (DataCollection set anew).</summary>
        public event EventHandler CollectionRefreshed;

        /// <summary>Tells the grid (and whoever listens) that DataCollection is a new collection of rows.</summary>
        protected void OnCollectionRefreshed()
        {
            SelectedItem = DataCollection.CurrentItem as TRow;
            CollectionRefreshed?.Invoke(this, EventArgs.Empty);
            OnPropertyChanged("DataCollection");
        }

        public ObservableCollection<BarModel> Bars { get; private set; }

        /// <summary>Whether the list is open for changes (not only to pick a row); a change shows or hides the commands.</summary>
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

        /// <summary>Properties handed to the edit window when a row is added or changed.</summary>
        protected virtual object[] EditFormProperties
        {
            get { return null; }
        }

        /// <summary>Raised when the records of this list changed the rows of the list that owns it.</summary>
        public event IS.DaldeNia.Platform.Common.Delegates.SimpleEventHandler RefreshParent;

        /// <summary>Raised when the toolbar has been built or shown anew.</summary>
        public event EventHandler ToolbarCreated;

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
            get { return _addCommand ?? (_addCommand = CreateAddCommand(Add)); }
        }

        public MyCommand EditCommand
        {
            get { return _editCommand ?? (_editCommand = CreateEditCommand(EditWithCheck)); }
        }

        ICommand IEditableDataViewModel.EditCommand
        {
            get { return EditCommand; }
        }

        public MyCommand DeleteCommand
        {
            get { return _deleteCommand ?? (_deleteCommand = CreateDeleteCommand(AskAndDeleteWithCheck)); }
        }

        public MyCommand ShowCommand
        {
            get { return _showCommand ?? (_showCommand = new MyCommand(() => { if (SelectedItem != null) Show(); }, true) { Caption = "Просмотр" }); }
        }

        public MyCommand RefreshCommand
        {
            get { return _refreshCommand ?? (_refreshCommand = new MyCommand(() => { Client.Load(); RefreshCollection(); }, true) { Caption = "Обновить" }); }
        }

        protected MyCommand CreateAddCommand(Action action)
        {
            return new MyCommand(action, UserHasRights("IN")) { Caption = "Добавить" };
        }

        protected MyCommand CreateEditCommand(Action action)
        {
            return CreateEditCommand(action, true);
        }

        protected virtual MyCommand CreateEditCommand(Action action, bool withCaption)
        {
            return new MyCommand(action, UserHasRights("UP")) { Caption = withCaption ? "Изменить" : null };
        }

        protected MyCommand CreateDeleteCommand(Action action)
        {
            return CreateDeleteCommand(action, true);
        }

        protected virtual MyCommand CreateDeleteCommand(Action action, bool withCaption)
        {
            return new MyCommand(action, UserHasRights("DL")) { Caption = withCaption ? "Удалить" : null };
        }

        /// <summary>Makes the add, edit and delete commands anew (for the rights of now); show and refresh stay.</summary>
        protected virtual void RefreshCommandsWithoutShowAndRefresh()
        {
            _addCommand = CreateAddCommand(Add);
            _editCommand = CreateEditCommand(EditWithCheck, true);
            _deleteCommand = CreateDeleteCommand(AskAndDeleteWithCheck, true);
        }

        /// <summary>Shows the add, edit and delete commands while the list is open for changes; tells the bar.</summary>
        protected virtual void ChangeToolbarVisibility()
        {
            AddCommand.IsVisible = IsEditing;
            EditCommand.IsVisible = IsEditing;
            DeleteCommand.IsVisible = IsEditing;
            OnToolbarCreated();
        }

        /// <summary>Tells the bar (and whoever listens) that the toolbar was built or shown anew.</summary>
        protected void OnToolbarCreated()
        {
            ToolbarCreated?.Invoke(this, EventArgs.Empty);
            OnPropertyChanged("Bars");
        }

        /// <summary>Builds the toolbar of a list made without one (by its window), unless it has one.</summary>
        public void EnsureToolBar()
        {
            if (Bars.Count == 0)
                CreateToolBar();
        }

        /// <summary>The toolbar: add, edit, delete for an editable list; show and refresh always.</summary>
        protected virtual void CreateToolBar()
        {
            var toolBar = new BarModel();
            Bars.Add(toolBar);
            if (IsEditing)
            {
                toolBar.Commands.Add(AddCommand);
                toolBar.Commands.Add(EditCommand);
                toolBar.Commands.Add(DeleteCommand);
            }
            toolBar.Commands.Add(ShowCommand);
            toolBar.Commands.Add(RefreshCommand);
        }

        #endregion

        #region Actions

        protected virtual void Add()
        {
            _view.EditForm.Execute(ExecuteType.Create, null, AfterSave, EditFormProperties);
        }

        protected virtual void Edit()
        {
            _view.EditForm.Execute(ExecuteType.Update, new T { Id = SelectedItem.Id }, AfterSave, EditFormProperties ?? new object[0]);
        }

        protected virtual void Show()
        {
            _view.EditForm.Execute(ExecuteType.ReadOnly, new T { Id = SelectedItem.Id });
        }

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

        protected virtual void AskAndDelete()
        {
            if (_view.ShowMessage("Удалить запись?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                Delete();
        }

        protected virtual void Delete()
        {
            try
            {
                Client.DeleteAndCommit(SelectedItem);
            }
            catch (Exception e)
            {
                _view.ShowMessage(e.Message, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            RefreshCollection();
        }

        private void AfterSave(T item)
        {
            Client.Load();
            RefreshCollectionById(item);
            OnRefreshParent();
        }

        /// <summary>Tells the list that owns this one that its rows changed.</summary>
        protected void OnRefreshParent()
        {
            RefreshParent?.Invoke();
        }

        /// <summary>Lets go of the unit of work (the list is closed).</summary>
        public virtual void Dispose()
        {
            _context.Dispose();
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
            RefreshCollection(item == null ? null : DataCollection.SourceCollection.Cast<TRow>().FirstOrDefault(x => x.Id == item.Id) ?? item as TRow);
        }

        #endregion
    }
}
