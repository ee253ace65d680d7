/*
 * Grid form for car constraint types. Creating its view model hands the same instance to the grid
 * and the toolbar manager. The EditForm property supplies the dialog used to edit a row.
 */
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using System;

namespace IS.DaldeNia.UI.Registration.WinForms.CarConstraint
{
    public partial class CarConstraintTypeDataWinForm : FakeCarConstraintTypeDataWinForm, IDataView<Core.Data.CarConstraintType>
    {
        #region custom code
        protected override IS.DaldeNia.UI.Common.ViewModels.IAbstractDataViewModel<Core.Data.CarConstraintType>
            CreateDataViewModel(Platform.Core.Data.Enum.DataFormExecuteType executeType, object[] properties)
        {
            var vm = new CarConstraintTypeDataViewModel(executeType, this);

            // Grid and bar manager both get the instance that is returned to the base class, so
            // they work on one shared view model.
            gcData.ViewModel = vm;
            bmData.ViewModel = vm;
            return vm;
        }

        IExecutableForm<Core.Data.CarConstraintType> IDataView<Core.Data.CarConstraintType>.EditForm
        {
            get
            {
                // Each read of the property builds a new edit form, so no form instance is reused
                // between edits.
                return new CarConstraintTypeEditWinForm();
            }
        }
        #endregion
    }

    public partial class CarConstraintTypeDataWinForm : FakeCarConstraintTypeDataWinForm
    {
        public CarConstraintTypeDataWinForm()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Non-generic layer between this form and AbstractDataWinForm, which the partial class
    /// inherits. Its attributes mark it designer-only and tie it to CarConstraintTypeDataViewModel.
    /// </summary>
    [DesignTimeOnly("ТОЛЬКО ДЛЯ ДИЗАЙНЕРА! НЕ ДЛЯ ИСПОЛЬЗОВАНИЯ В КОДЕ, либо через наследование.")]
    [DataFormView(typeof(CarConstraintTypeDataViewModel))]
    public class FakeCarConstraintTypeDataWinForm : AbstractDataWinForm<Core.Data.CarConstraintType>
    {
    }
}
