/*
 * Lists deregistration reasons in a read-only grid with a toolbar. The grid and toolbar share the
 * view model built in CreateDataViewModel. The explicit IDataView implementation supplies the form
 * used to edit a reason.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class DeregistrationReasonDataWinForm : AbstractDataWinForm<DeregistrationReason>, IDataView<DeregistrationReason>
    {
        public DeregistrationReasonDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<DeregistrationReason> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new DeregistrationReasonDataViewModel(executeType, this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        IExecutableForm<DeregistrationReason> IDataView<DeregistrationReason>.EditForm
        {
            // Each read of this property builds a new edit form; none is cached or reused.
            get { return new DeregistrationReasonEditWinForm(); }
        }
    }
}
