/*
 * Binds the generic data form base to MortgageOperationView without adding any behaviour of its
 * own.
 */
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors;

using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.Core.Data;



namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeRegisterMortgageOperationDataWinForm : AbstractDataWinForm<MortgageOperationView>
    {
        /// <summary>
        /// The body is empty, so only the base class's parameterless constructor runs.
        /// </summary>
        public FakeRegisterMortgageOperationDataWinForm()
        {
            
        }
    }
}
