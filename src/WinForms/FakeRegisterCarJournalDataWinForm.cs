/*
 * Defines a form over CarView records that adds nothing of its own, so all its behaviour comes
 * from the AbstractDataWinForm<CarView> base.
 */
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Linq.Expressions;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Localization;

using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Configuration;
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Platform.Common;
using IS.DaldeNia.UI.Common.WinForms;


namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Fixing the base's type argument to CarView is this class's only contribution.
    /// </summary>
    public class FakeRegisterCarJournalDataWinForm : AbstractDataWinForm<CarView>
    {
        /// <summary>
        /// The empty body still runs the base class's parameterless constructor implicitly, so any
        /// setup done there applies here.
        /// </summary>
        public FakeRegisterCarJournalDataWinForm()
        {

        }
    }
}
