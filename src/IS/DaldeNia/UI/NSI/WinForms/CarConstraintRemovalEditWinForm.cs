using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Registration.Forms;
using IS.DaldeNia.UI.Registration.Views;
using IS.DaldeNia.UI.Registration.WinForms;
using DevExpress.XtraLayout.Utils;

namespace IS.DaldeNia.UI.NSI.WinForms
{
    /// <summary>
    /// Removal of a car constraint (from the owner's constraints): the date, the reason, "for all
    /// cars" (every constraint laid with it on the owner's cars), the photocopies, and the
    /// constraint's types when it has several (all removed with it).
    /// </summary>
    public partial class CarConstraintRemovalEditWinForm : FakeCarConstraintRemovalEditWinForm, ICarConstraintRemovalEditView
    {
        public CarConstraintRemovalEditWinForm()
        {
            InitializeComponent();
        }

        /// <summary>Builds the removal's view model and binds the editors to it and its model.</summary>
        protected override IAbstractEditViewModel<CarConstraintRemoval> CreateEditViewModel(ExecuteType executeType, CarConstraintRemoval item, object[] properties)
        {
            var viewModel = new CarConstraintRemovalEditViewModel(executeType, item, properties, this);
            layoutControl1.OptionsView.IsReadOnly = viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            editFormButtonsControl1.ViewModel = viewModel;
            modelBindingSource.DataSource = viewModel.Model;
            viewModelBindingSource.DataSource = viewModel;
            imageControl.ViewModel = viewModel.ImageControlModelConstraint;
            lciTypes.Visibility = viewModel.IsManyConstraintsOnCar ? LayoutVisibility.Always : LayoutVisibility.Never;
            if (viewModel.CarConstraintCarConstraintTypeList != null)
                gcTypes.DataSource = viewModel.CarConstraintCarConstraintTypeList;
            return viewModel;
        }

        /// <summary>The removal of one constraint type (a new window each time).</summary>
        public IExecutableForm<CarConstraintCarConstraintType> CarConstraintRemoval
        {
            get { return new CarConstraintRemovalItemEditWinForm(); }
        }
    }
}
