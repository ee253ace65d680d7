/*
 * An edit form for EquipmentType with only a parameterless constructor that calls the base
 * constructor, so all editing behaviour comes from AbstractEditWinForm.
 */
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.ViewModels;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using IS.DaldeNia.Core.Data;

namespace IS.DaldeNia.UI.Registration
{
    public class FakeEquipmentTypeEditWinForm : AbstractEditWinForm<EquipmentType>
    {
        public FakeEquipmentTypeEditWinForm() : base()
        {
        }
    }
}
