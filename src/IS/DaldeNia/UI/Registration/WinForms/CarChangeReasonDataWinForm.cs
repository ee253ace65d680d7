/*
 * Reference list of change reasons. It creates a CarChangeReasonDataViewModel with this form as
 * its view and shares it with the grid and toolbar. It also supplies a new
 * CarChangeReasonEditWinForm whenever the edit form is requested through IDataView.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarChangeReasonDataWinForm : AbstractDataWinForm<CarChangeReason>, IDataView<CarChangeReason>
    {
        public CarChangeReasonDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<CarChangeReason> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            // The properties argument is not passed on. The view model gets only the execute type
            // and this form.
            var vm = new CarChangeReasonDataViewModel(executeType, this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        /// <summary>
        /// This is an explicit interface member, so EditForm can be reached only through IDataView.
        /// Each get returns a new form instance.
        /// </summary>
        IExecutableForm<CarChangeReason> IDataView<CarChangeReason>.EditForm
        {
            get { return new CarChangeReasonEditWinForm(); }
        }
    }
}
