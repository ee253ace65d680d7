/*
 * Lists mortgage holders by name and address in a grid that cannot be edited in place, so changes
 * go through the edit form this view supplies. The view model built in CreateDataViewModel is
 * shared by the grid and the toolbar.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.Controls;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    public partial class MortgageCompanyDataWinForm : AbstractDataWinForm<MortgageCompany>, IDataView<MortgageCompany>
    {
        public MortgageCompanyDataWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the list view model and hands it to the grid and the toolbar.</summary>
        protected override IAbstractDataViewModel<MortgageCompany> CreateDataViewModel(DataFormExecuteType executeType, object[] properties)
        {
            var vm = new MortgageCompanyDataViewModel(executeType, this);
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        IExecutableForm<MortgageCompany> IDataView<MortgageCompany>.EditForm
        {
            // A new edit form is created on every read of this property.
            get { return new MortgageCompanyEditWinForm(); }
        }
    }
}
