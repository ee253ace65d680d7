/*
 * Declares an edit form for CarOperation records that adds no members or behavior of its own
 * beyond the generic AbstractEditWinForm base.
 */
using CommonBLL = IS.DaldeNia.BLL.Common;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;
using IS.DaldeNia.UI.Common;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeCarChangeOperationEditWinForm : AbstractEditWinForm<CarOperation>
    {
        /// <summary>
        /// The empty body leaves all setup to the base class's parameterless constructor, which
        /// runs implicitly first.
        /// </summary>
        public FakeCarChangeOperationEditWinForm() { }
    }
}
