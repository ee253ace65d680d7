/*
 * Declares a form that closes the generic data form base over ShownAggregateDocumentRegisterView
 * and adds no members of its own.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeRegisterShownAggregateDocumentDataWinForm : AbstractDataWinForm<ShownAggregateDocumentRegisterView>
    {
        /// <summary>
        /// Only the base class's parameterless constructor runs here.
        /// </summary>
        public FakeRegisterShownAggregateDocumentDataWinForm()
        {
            
        }
    }
}
