/*
 * Declares a CarOperation edit form that adds nothing to what AbstractEditWinForm provides.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeCarRegistrationOperationEditWinForm : AbstractEditWinForm<CarOperation>
    {
        #region Constructors

        /// <summary>
        /// The parameterless constructor does nothing itself; all setup comes from the base
        /// constructor.
        /// </summary>
        public FakeCarRegistrationOperationEditWinForm()
        {
        }

        #endregion
    }
}
