using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Core.Data.Consts;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Register (journal) of an inspectorate for a period: rows of TRow read through TDAO for
    /// Inspectorate from StartDate to EndDate, the record T opened in the view's edit window, with
    /// the register bar (the owner, show, edit, delete, print, refresh). The rows are read once
    /// the register is initialized (the subclass's RefreshCollection checks _initialized), that
    /// is when the window asks for them, after the subclass's constructor has set its filters.
    /// </summary>
    public abstract class AbstractRegisterDataViewModel<TRow, T, TDAO, TView> : AbstractDataViewModel<TRow, T, TDAO, TView>, IToolBarOnOpenViewModel
        where TRow : DomainObject
        where T : DomainObject, new()
        where TDAO : AbstractDAO<TRow>
        where TView : IDataView<T>
    {
        /// <summary>Whether the filters are set, so that the rows may be read.</summary>
        protected bool _initialized;

        private MyCommand _showPersonCommand, _printCommand;
        private Inspectorate _inspectorate;
        private List<Inspectorate> _inspectorateList;

        /// <summary>
        /// The register of the signed-in inspector's inspectorate for the current month, made by its
        /// window: without a toolbar or rows until the window asks for them.
        /// </summary>
        protected AbstractRegisterDataViewModel(TView view)
            : base(view)
        {
            Inspectorate = InspectorateList.FirstOrDefault(x => x.Id == Current.Inspectorate_Id) ?? Current.Inspectorate;
            EndDate = DateTime.Today;
            StartDate = new DateTime(EndDate.Value.Year, EndDate.Value.Month, 1);
            _initialized = true;
        }

        /// <summary>The register of the signed-in inspector's inspectorate for the current month.</summary>
        protected AbstractRegisterDataViewModel(DataFormExecuteType executeType, TView view)
            : base(executeType, view)
        {
            Inspectorate = Current.Inspectorate;
            EndDate = DateTime.Today;
            StartDate = new DateTime(EndDate.Value.Year, EndDate.Value.Month, 1);
            _initialized = true;
        }

        /// <summary>The inspectorate whose records are listed (null: all inspectorates).</summary>
        public Inspectorate Inspectorate
        {
            get { return _inspectorate; }
            set
            {
                if (_inspectorate == value) return;
                _inspectorate = value;
                OnPropertyChanged("Inspectorate");
            }
        }

        /// <summary>The inspectorates to pick from (the inspectorate with code 0 stands for all of them).</summary>
        public List<Inspectorate> InspectorateList
        {
            get { return _inspectorateList ?? (_inspectorateList = GetDAO<InspectorateDAO>().GetAll().OrderBy(x => x.Code).ToList()); }
        }

        /// <summary>Lists the records of all inspectorates.</summary>
        public virtual ICommand AllInspectorateCommand
        {
            get
            {
                return new RelayCommand(() =>
                {
                    Inspectorate = null;
                    RefreshCollection();
                });
            }
        }

        /// <summary>Lists the records for the filters as they are set.</summary>
        public ICommand FindCommand
        {
            get { return new RelayCommand(RefreshCollection); }
        }

        /// <summary>The first day of the period (null: from the beginning).</summary>
        public DateTime? StartDate { get; set; }

        /// <summary>The last day of the period (null: up to now).</summary>
        public DateTime? EndDate { get; set; }

        /// <summary>The page of the person card that the owner of the selected record is shown on.</summary>
        protected abstract PersonOperationPage OperationType { get; }

        public MyCommand ShowPersonCommand
        {
            get { return _showPersonCommand ?? (_showPersonCommand = new MyCommand(ShowPerson, true) { Caption = "Лицо" }); }
        }

        public MyCommand PrintCommand
        {
            get
            {
                return _printCommand ?? (_printCommand = new MyCommand(Print, true)
                {
                    Caption = "Печать",
                    LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/printer_32.png"),
                    SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/printer_16.png")
                });
            }
        }

        /// <summary>The register bar: the owner and show always; edit and delete for an editable register; print and refresh.</summary>
        protected override void CreateToolBar()
        {
            Bars.Clear();
            var toolBar = new BarModel();
            Bars.Add(toolBar);
            toolBar.Commands.Add(ShowPersonCommand);
            toolBar.Commands.Add(ShowCommand);
            if (IsEditing)
            {
                toolBar.Commands.Add(EditCommand);
                toolBar.Commands.Add(DeleteCommand);
            }
            toolBar.Commands.Add(PrintCommand);
            toolBar.Commands.Add(RefreshCommand);
        }

        /// <summary>A row opened (double click) in a register whose bar offers no edit is shown.</summary>
        protected override void EditWithCheck()
        {
            if (Bars.Any(x => x.Commands.Contains(EditCommand)))
                base.EditWithCheck();
            else if (SelectedItem != null)
                Show();
        }

        /// <summary>Shows the record of the selected row, handing its window the properties that it takes.</summary>
        protected override void Show()
        {
            _view.EditForm.Execute(ExecuteType.ReadOnly, new T { Id = SelectedItem.Id }, null, EditFormProperties);
        }

        /// <summary>Deletes the record of the selected row (a register row shows its record, under its id).</summary>
        protected override void Delete()
        {
            try
            {
                var records = _context.DbSet<T>();
                records.Remove(records.Find(SelectedItem.Id));
                _context.SaveChanges();
            }
            catch (Exception e)
            {
                _view.ShowMessage(e.Message, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            RefreshCollection();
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

        /// <summary>
        /// Builds the toolbar of a register made by its window, and reads its rows unless the
        /// window has read them: the register shows its rows when it opens.
        /// </summary>
        public new void EnsureToolBar()
        {
            base.EnsureToolBar();
            if (!DataCollection.SourceCollection.Cast<object>().Any())
                RefreshCollection();
        }

        /// <summary>
        /// Reads the rows of the inspectorate and the period (a DAO of register rows), keeping the
        /// given row selected, or the first; nothing before the filters are set.
        /// </summary>
        protected override void RefreshCollection(TRow item)
        {
            if (!_initialized)
                return;
            var dao = Client as IRegisterViewDAO<TRow>;
            if (dao == null)
            {
                base.RefreshCollection(item);
                return;
            }
            CollectionHelper.Refresh(DataCollection, dao.Get(Inspectorate, StartDate, EndDate), item);
            if (SelectedItem == null && DataCollection.Count > 0)
                DataCollection.MoveCurrentToPosition(0);
        }

        /// <summary>
        /// Shows the owner of the selected record (its Person_Id) on the person card, at the
        /// register's page.
        /// </summary>
        protected virtual void ShowPerson()
        {
            if (SelectedItem == null)
                return;
            var property = SelectedItem.GetType().GetProperty("Person_Id");
            var personId = property == null ? null : property.GetValue(SelectedItem) as long?;
            if (personId == null)
            {
                _view.ShowMessage("У записи не указан владелец.");
                return;
            }
            ShowPersonCallback.CallbackEventHandler(GetDAO<PersonViewDAO>().GetById(personId.Value), OperationType);
        }

        /// <summary>Prints the register as listed (a register without a print prints nothing).</summary>
        protected virtual void Print()
        {
        }
    }
}
