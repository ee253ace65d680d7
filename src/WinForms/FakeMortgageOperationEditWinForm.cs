/*
 * Declares an edit form bound to MortgageOperation that adds nothing beyond its generic base form.
 */
using IS.DaldeNia.BLL.Registration;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeMortgageOperationEditWinForm : AbstractEditWinForm<MortgageOperation>
    {
        /// <summary>
        /// Empty body, so any setup comes from the implicitly called base constructor.
        /// </summary>
        public FakeMortgageOperationEditWinForm()
        {
        }
    }
}
