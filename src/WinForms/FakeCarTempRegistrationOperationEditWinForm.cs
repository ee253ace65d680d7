/*
 * Declares an edit form for TempRegistrationOperation that adds nothing, so all its behavior comes
 * from the generic base form.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeCarTempRegistrationOperationEditWinForm : AbstractEditWinForm<TempRegistrationOperation>
    {
        /// <summary>
        /// The body is empty, so all setup happens in the base class's parameterless constructor,
        /// which C# calls implicitly.
        /// </summary>
        public FakeCarTempRegistrationOperationEditWinForm()
        {
        }
    }
}
