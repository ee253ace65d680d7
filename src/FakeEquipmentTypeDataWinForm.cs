/*
 * Provides a data view for EquipmentType that only supplies the edit form. Building the view model
 * is left to the base class.
 */
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using IS.DaldeNia.UI.Registration.WinForms.Car;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Registration.WinForms.EquipmentCertification;

namespace IS.DaldeNia.UI.Registration
{
    public class FakeEquipmentTypeDataWinForm : AbstractDataWinForm<EquipmentType>, IDataView<EquipmentType>
    {
        public FakeEquipmentTypeDataWinForm() : base()
        {
        }

        /// <summary>
        /// Being an explicit interface member, this is visible only through
        /// IDataView&lt;EquipmentType&gt;, and each read creates a new EquipmentTypeEditWinForm.
        /// </summary>
        IExecutableForm<EquipmentType> IDataView<EquipmentType>.EditForm => new EquipmentTypeEditWinForm();
    }
}
