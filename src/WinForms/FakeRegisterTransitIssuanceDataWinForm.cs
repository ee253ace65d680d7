/*
 * Declares a form over TransitIssuanceView whose only own member is an empty constructor.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeRegisterTransitIssuanceDataWinForm : AbstractDataWinForm<TransitIssuanceView>
    {
        /// <summary>
        /// Any setup runs in the base class's parameterless constructor, which C# calls implicitly.
        /// </summary>
        public FakeRegisterTransitIssuanceDataWinForm()
        {
        }
    }
}
