/*
 * Declares an edit form for CheckupTempRegistrationCarOperation that adds no members or setup of
 * its own, so all behaviour comes from AbstractEditWinForm.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeCheckupTempRegistrationCarOperationEditWinForm : AbstractEditWinForm<CheckupTempRegistrationCarOperation>
    {
        public FakeCheckupTempRegistrationCarOperationEditWinForm()
            : base()
        {

        }
    }
}
