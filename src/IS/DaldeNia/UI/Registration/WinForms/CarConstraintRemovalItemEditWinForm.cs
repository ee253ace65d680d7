using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Removal of one constraint type of a constraint (from the constraint window): the date and
    /// the reason, handed back to the constraint window, which saves them with the constraint.
    /// </summary>
    public partial class CarConstraintRemovalItemEditWinForm : AbstractEditWinForm<CarConstraintCarConstraintType>
    {
        public CarConstraintRemovalItemEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the removal's view model and binds the editors to its model.</summary>
        protected override IAbstractEditViewModel<CarConstraintCarConstraintType> CreateEditViewModel(ExecuteType executeType, CarConstraintCarConstraintType item, object[] properties)
        {
            var viewModel = new CarConstraintRemovalItemEditViewModel(executeType, item, this, properties);
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;
            return viewModel;
        }
    }
}
