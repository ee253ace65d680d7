/*
 * Closes AbstractEditWinForm over TransitIssuance, adding no members or behavior of its own.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeTransitIssuanceEditWinForm : AbstractEditWinForm<TransitIssuance>
    {
        /// <summary>
        /// Empty body, so only the base constructor's setup runs.
        /// </summary>
        public FakeTransitIssuanceEditWinForm()
        {
        }
    }
}
