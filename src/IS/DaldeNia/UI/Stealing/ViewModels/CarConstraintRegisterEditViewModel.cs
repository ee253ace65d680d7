using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Stealing;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.Stealing.ViewModels
{
    /// <summary>An entry of the register of constraints, as the number checks of the operation windows find it.</summary>
    public class CarConstraintRegisterEditViewModel : AbstractEditViewModel<CarConstraintRegister, CarConstraintRegisterDAO, IEditView>
    {
        public CarConstraintRegisterEditViewModel(ExecuteType executeType, CarConstraintRegister item, IEditView view)
            : base(executeType, item, view)
        {
        }
    }
}
