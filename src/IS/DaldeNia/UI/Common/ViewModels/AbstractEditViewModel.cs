using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>What an edit window and its OK/Cancel buttons see of an edit view model.</summary>
    public interface IAbstractEditViewModel
    {
        bool IsReadOnly { get; }
        ICommand SaveAndExitCommand { get; }
        ICommand CancelCommand { get; }
        event Action Cancelled;
    }

    public interface IAbstractEditViewModel<T> : IAbstractEditViewModel
    {
        T Model { get; }
        event AfterExecuteAction<T> ExecutionFinished;
    }

    /// <summary>
    /// Edit view model: the item loaded in the view model's own unit of work (a new one for
    /// Create), saved through TDAO on OK.
    /// </summary>
    public abstract class AbstractEditViewModel<T, TDAO, TView> : AbstractViewModel, IAbstractEditViewModel<T>
        where T : DomainObject, new()
        where TDAO : AbstractDAO<T>
        where TView : IEditView
    {
        protected TView _view;
        /// <summary>The mode the window was opened in (a derived constructor may set it again).</summary>
        protected ExecuteType _executeType;
        private TDAO _client;
        private T _model;

        /// <summary>
        /// A dialog that edits no stored item (a print dialog): an empty model outside the unit of
        /// work; the view is set by the derived constructor.
        /// </summary>
        protected AbstractEditViewModel()
        {
            _executeType = ExecuteType.None;
            Model = new T();
        }

        protected AbstractEditViewModel(ExecuteType executeType, T item, TView view)
        {
            _executeType = executeType;
            _view = view;
            IsReadOnly = executeType == ExecuteType.ReadOnly;
            if (executeType == ExecuteType.Create)
                Model = item ?? new T();
            // A clone is a new record, which the window fills from the stored item.
            else if (executeType == ExecuteType.Clone)
                Model = new T();
            else
                ReloadAndFill(item);
            LoadData();
        }

        public event AfterExecuteAction<T> ExecutionFinished;

        public event Action Cancelled;

        protected override IView View
        {
            get { return _view; }
        }

        protected override string TableName
        {
            get { return _context.GetTableName<T>(); }
        }

        public TDAO Client
        {
            get { return _client ?? (_client = GetDAO<TDAO>()); }
        }

        public T Model
        {
            get { return _model; }
            protected set
            {
                _model = value;
                OnPropertyChanged("Model");
            }
        }

        public bool IsReadOnly { get; protected set; }

        /// <summary>The toolbars of the window's own lists (for example the cars of a pledge), empty by default.</summary>
        public ObservableCollection<BarModel> Bars { get; } = new ObservableCollection<BarModel>();

        /// <summary>The mode the window was opened in.</summary>
        public ExecuteType ExecuteType
        {
            get { return _executeType; }
        }

        public ICommand SaveAndExitCommand
        {
            get { return new MyCommand(SaveAndExit, !IsReadOnly) { Caption = "OK" }; }
        }

        public virtual ICommand CancelCommand
        {
            get { return new MyCommand(Cancel, true) { Caption = "Отмена" }; }
        }

        /// <summary>Reads the item to edit from the view model's unit of work.</summary>
        protected virtual void ReloadAndFill(T item)
        {
            Model = Client.GetById(item.Id);
        }

        /// <summary>Reads what the window shows beside the model (lookup lists).</summary>
        protected virtual void LoadData()
        {
        }

        protected virtual void SaveAndExit()
        {
            Save(true);
        }

        /// <summary>Checks and saves the model; on exit the window is told the work is done.</summary>
        protected virtual bool Save(bool exit)
        {
            if ((_executeType == ExecuteType.Create || _executeType == ExecuteType.Clone) && _context.Entry(Model).State == System.Data.Entity.EntityState.Detached)
                Client.Add(Model);
            if (!IsValidate())
                return false;
            try
            {
                SaveChanges();
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage("Ошибка при сохранении.", ex);
                return false;
            }
            if (exit)
                RaiseExecutionFinishedEvent(Model);
            return true;
        }

        /// <summary>The model's data annotations: the first error found is shown.</summary>
        protected virtual bool IsValidate()
        {
            var error = _context.Validate().SelectMany(x => x.ValidationErrors).FirstOrDefault();
            if (error == null)
                return true;
            _view.ShowMessage(error.ErrorMessage, MessageBoxButton.OK, MessageBoxImage.Warning);
            return false;
        }

        protected virtual void SaveChanges()
        {
            _context.SaveChanges();
        }

        protected virtual void Cancel()
        {
            Cancelled?.Invoke();
        }

        protected void RaiseExecutionFinishedEvent(T item)
        {
            ExecutionFinished?.Invoke(item);
        }
    }
}
