/*
 * List view model for EquipmentType records backed by EquipmentTypeDAO; it differs from the
 * generic data base only in ordering the rows by name.
 */
using System.ComponentModel;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.DAL.Registration;

namespace IS.DaldeNia.UI.Registration.ViewModels
{
    public class EquipmentTypeDataViewModel : AbstractDataViewModel<EquipmentType, EquipmentTypeDAO, IDataView<EquipmentType>>
    {
        public EquipmentTypeDataViewModel(DataFormExecuteType executeType, IDataView<EquipmentType> view)
            : base(executeType, view)
        {
            // Ascending sort on Name, with the property name taken from the lambda rather than
            // written as a string literal.
            DataCollection.SortDescriptions.Add(new SortDescription(GetPropertyName<string>(x => x.Name), ListSortDirection.Ascending));
        }
    }
}
