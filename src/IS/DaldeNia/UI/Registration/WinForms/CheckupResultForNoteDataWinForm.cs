/*
 * Shows the check-up results for notes as a read-only grid with a toolbar. CreateDataViewModel
 * builds the view model around this form and hands the same instance to both the grid and the
 * toolbar.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels.Checkup;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CheckupResultForNoteDataWinForm : FakeCheckupResultForNoteDataWinForm
    {
        public CheckupResultForNoteDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<CheckupResultForNote> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new CheckupResultForNoteDataViewModel(executeType, this);
            // Grid and toolbar share one view model, so toolbar actions act on the rows the grid
            // shows.
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }
    }
}
