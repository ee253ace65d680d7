/*
 * Provides a car-type data view that builds its own view model and hands out an edit form through
 * the IDataView<CarType> contract.
 */
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms.Car;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Registration
{
    public class FakeCarTypeDataWinForm : AbstractDataWinForm<CarTypeView>, IDataView<CarType>
    {
        public FakeCarTypeDataWinForm() : base()
        {
        }

        protected override IAbstractDataViewModel<CarTypeView> CreateDataViewModel(DataFormExecuteType executeType,
            object[] properties)
        {
            // The properties argument is not passed on, so the view model gets only the execute
            // type and this form as its view.
            return new CarTypeDataViewModel(executeType, this);
        }

        /// <summary>
        /// Each read builds a new CarTypeEditWinForm, so no two callers share one edit form
        /// instance.
        /// </summary>
        IExecutableForm<CarType> IDataView<CarType>.EditForm => new CarTypeEditWinForm();
    }
}
