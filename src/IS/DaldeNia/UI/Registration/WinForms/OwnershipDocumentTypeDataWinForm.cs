/*
 * Shows the list of ownership document types: one view model, built when the form opens, drives
 * both the grid and the toolbar, and rows are edited in a fresh OwnershipDocumentTypeEditWinForm.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public partial class OwnershipDocumentTypeDataWinForm : AbstractDataWinForm<OwnershipDocumentType>, IDataView<OwnershipDocumentType>
    {
        public OwnershipDocumentTypeDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<OwnershipDocumentType> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new OwnershipDocumentTypeDataViewModel(executeType, this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        /// <summary>
        /// Each read of this property builds a new edit form, so no editor instance is reused
        /// between calls.
        /// </summary>
        IExecutableForm<OwnershipDocumentType> IDataView<OwnershipDocumentType>.EditForm
        {
            get { return new OwnershipDocumentTypeEditWinForm(); }
        }
    }
}
