/*
 * Edit dialog for one car constraint type. CreateEditViewModel builds a
 * CarConstraintTypeEditViewModel from the execute type and item. It then wires that view model
 * into the layout's read-only mode, the buttons control and the two binding sources. The name text
 * box edits Name through those binding sources.
 */
using System.Windows.Forms;
using DevExpress.XtraLayout;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;

namespace IS.DaldeNia.UI.Registration.WinForms.CarConstraint
{
    public partial class CarConstraintTypeEditWinForm : FakeCarConstraintTypeEditWinForm
    {
        #region custom code
        protected override IAbstractEditViewModel<IS.DaldeNia.Core.Data.CarConstraintType>
            CreateEditViewModel(Platform.Core.Data.Enum.ExecuteType executeType, IS.DaldeNia.Core.Data.CarConstraintType item, object[] properties)
        {
            var viewModel = new CarConstraintTypeEditViewModel(executeType, item, this);

            // When the view model is read-only, the whole layout, including the name box, becomes
            // read-only. The bool is mapped to DefaultBoolean because OptionsView.IsReadOnly takes
            // that tri-state type.
            layoutControl1.OptionsView.IsReadOnly = (viewModel.IsReadOnly ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False);

            editFormButtonsControl1.ViewModel = viewModel;

            // At runtime this replaces the type the designer set as the data source. The text box
            // binds EditValue to Name on this source, so it shows and edits the Name of
            // viewModel.Model.
            modelBindingSource.DataSource = viewModel.Model;
            viewModelBindingSource.DataSource = viewModel;

            return viewModel;
        }
        #endregion
    }

    public partial class CarConstraintTypeEditWinForm : FakeCarConstraintTypeEditWinForm
    {
        public CarConstraintTypeEditWinForm()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Non-generic base for the edit form, marked designer-only and linked to
    /// CarConstraintTypeEditViewModel by its attributes.
    /// </summary>
    [DesignTimeOnly("ТОЛЬКО ДЛЯ ДИЗАЙНЕРА! НЕ ДЛЯ ИСПОЛЬЗОВАНИЯ В КОДЕ, либо через наследование.")]
    [DataFormView(typeof(CarConstraintTypeEditViewModel))]
    public class FakeCarConstraintTypeEditWinForm : AbstractEditWinForm<IS.DaldeNia.Core.Data.CarConstraintType>
    {
    }
}
