using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common.Delegates;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Stealing.ViewModels;

namespace IS.DaldeNia.UI.Stealing.WinForms
{
    /// <summary>Window of an entry of the register of constraints (opened from the number checks of the operation windows).</summary>
    public partial class CarConstraintRegisterEditWinForm : AbstractEditWinForm<CarConstraintRegister>
    {
        /// <summary>The card window factory is taken as the callers give it; the entry holds no car data to open a card of.</summary>
        public CarConstraintRegisterEditWinForm(OpenCarInfoFormDelegate openCarInfoForm)
        {
            InitializeComponent();
        }

        /// <summary>Builds the edit view model and binds the editors to its model.</summary>
        protected override IAbstractEditViewModel<CarConstraintRegister> CreateEditViewModel(ExecuteType executeType, CarConstraintRegister item, object[] properties)
        {
            var viewModel = new CarConstraintRegisterEditViewModel(executeType, item, this);
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;
            return viewModel;
        }
    }
}
