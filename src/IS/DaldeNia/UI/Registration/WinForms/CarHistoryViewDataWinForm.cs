using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// The history of a car (ShowCarHistoryCallback): the registrations, changes and
    /// deregistrations of the cars of a work number (and issue year), each row opening the car's
    /// card.
    /// </summary>
    public partial class CarHistoryViewDataWinForm : AbstractDataWinForm<CarHistoryView>, IDataView<CarHistoryView>
    {
        private string _workNumber;
        private int? _issueYear;

        public CarHistoryViewDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>The view model of the window, once it is open.</summary>
        public CarHistoryViewDataViewModel HistoryViewModel { get; private set; }

        /// <summary>Opens the history of the work number (and issue year) as a child of the main window.</summary>
        public void Execute(string workNumber, int? issueYear)
        {
            _workNumber = workNumber;
            _issueYear = issueYear;
            Text = "История по ТС: заводской номер " + workNumber + (issueYear.HasValue ? ", " + issueYear + " г. в." : string.Empty);
            Execute(DataFormExecuteType.Edit);
        }

        /// <summary>The history rows are read only: no add, edit or delete on the bar.</summary>
        protected override IAbstractDataViewModel<CarHistoryView> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            HistoryViewModel = new CarHistoryViewDataViewModel(executeType, this, _workNumber, _issueYear);
            HistoryViewModel.IsEditing = false;
            gcData.ViewModel = HistoryViewModel;
            bmData.ViewModel = HistoryViewModel;
            return HistoryViewModel;
        }

        /// <summary>The card of the car as it was registered at the operation of the row, read-only.</summary>
        IExecutableForm<CarHistoryView> IDataView<CarHistoryView>.EditForm
        {
            get { return new CarCardOfOperation(); }
        }

        /// <summary>Opens the car card (CarInfoWinForm) of the operation of a history row.</summary>
        private class CarCardOfOperation : IExecutableForm<CarHistoryView>
        {
            public void Execute(ExecuteType executeType, CarHistoryView item, AfterExecuteAction<CarHistoryView> afterExecute = null, params object[] properties)
            {
                if (item != null)
                    new CarInfoWinForm().Execute(ExecuteType.ReadOnly, new CarView { Id = item.Id });
            }
        }

        /// <summary>Makes the history window the one that ShowCarHistoryCallback opens.</summary>
        public static void Register()
        {
            ShowCarHistoryCallback.CallbackEventHandler = (workNumber, issueYear) => new CarHistoryViewDataWinForm().Execute(workNumber, issueYear);
        }
    }
}
