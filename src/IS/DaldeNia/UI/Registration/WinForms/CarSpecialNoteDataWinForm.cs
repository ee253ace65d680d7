/*
 * Shows the list of CarSpecialNote records. CreateDataViewModel makes one
 * CarSpecialNoteDataViewModel and hands it to both gcData and bmData. The explicit EditForm
 * property gives the form that opens a record.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Controls;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class CarSpecialNoteDataWinForm : AbstractDataWinForm<CarSpecialNote>, IDataView<CarSpecialNote>
    {
        public CarSpecialNoteDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<CarSpecialNote> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new CarSpecialNoteDataViewModel(executeType, this);
            // Both controls get the same instance, so they act on one shared state. The form
            // passes itself to the view model as its view.
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        IExecutableForm<CarSpecialNote> IDataView<CarSpecialNote>.EditForm
        {
            // A new edit form is built on every read, so each opened record gets its own instance.
            get { return new CarSpecialNoteEditWinForm(); }
        }
    }
}
