/*
 * Declares a form typed to CarRectalView that adds no members, so its behaviour is inherited from
 * AbstractDataWinForm.
 */
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.Core.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using System.Drawing.Printing;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.DAL.Operation;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeReportCarRectalWinForm : AbstractDataWinForm<CarRectalView>
    {
        /// <summary>
        /// The body is empty, so only the implicit parameterless base constructor runs.
        /// </summary>
        public FakeReportCarRectalWinForm()
        {
        }
    }
}
