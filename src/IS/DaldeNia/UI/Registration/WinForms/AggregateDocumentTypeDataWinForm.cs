/*
 * Lists AggregateDocumentType records in a one-column, read-only name grid. The base form asks
 * CreateDataViewModel for a view model, which the grid and the toolbar then share. The IDataView
 * EditForm property supplies the form used to edit a row.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class AggregateDocumentTypeDataWinForm : AbstractDataWinForm<AggregateDocumentType>, IDataView<AggregateDocumentType>
    {
        public AggregateDocumentTypeDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<AggregateDocumentType> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new AggregateDocumentTypeDataViewModel(executeType, this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        IExecutableForm<AggregateDocumentType> IDataView<AggregateDocumentType>.EditForm
        {
            // Returns a new edit form on every read, so no edit state carries over between rows.
            get { return new AggregateDocumentTypeEditWinForm(); }
        }
    }
}
