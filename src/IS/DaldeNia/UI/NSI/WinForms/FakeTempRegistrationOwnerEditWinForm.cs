/*
 * Edit form for TempRegistrationOwner records, built on the shared AbstractEditWinForm with an
 * empty constructor.
 */
namespace IS.DaldeNia.UI.NSI.WinForms
{
    public class FakeTempRegistrationOwnerEditWinForm : IS.DaldeNia.UI.Common.WinForms.AbstractEditWinForm<IS.DaldeNia.Core.Data.TempRegistrationOwner>
    {
        public FakeTempRegistrationOwnerEditWinForm()
        {
        }
    }
}
