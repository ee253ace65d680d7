/*
 * Edit-form view model for one EquipmentType, wired to EquipmentTypeDAO; it forwards mode, item
 * and view to the generic edit base unchanged.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.DAL.Registration;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    internal class EquipmentTypeEditViewModel : AbstractEditViewModel<EquipmentType, EquipmentTypeDAO, IEditView>
    {
        public EquipmentTypeEditViewModel(ExecuteType executeType, EquipmentType item, IEditView view)
            : base(executeType, item, view)
        {
        }
    }
}
