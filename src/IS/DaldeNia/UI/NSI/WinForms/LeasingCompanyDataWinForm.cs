/*
 * Shows leasing companies in a grid that cannot be edited in place, with a toolbar, and supplies
 * the form used to edit one of them. The base class asks for the view model, and the grid and the
 * toolbar both receive that same instance.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Controls;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    public partial class LeasingCompanyDataWinForm : AbstractDataWinForm<LeasingCompany>, IDataView<LeasingCompany>
    {
        public LeasingCompanyDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<LeasingCompany> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new LeasingCompanyDataViewModel(executeType, this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        IExecutableForm<LeasingCompany> IDataView<LeasingCompany>.EditForm
        {
            // Every read builds a new edit form, so no two edits share one instance.
            get { return new LeasingCompanyEditWinForm(); }
        }
    }
}
