/*
 * Specialises the generic data form base for AggregateDocumentRegisterView, adding no members
 * beyond an empty parameterless constructor.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    public class FakeRegisterAggregateDocumentDataWinForm : AbstractDataWinForm<AggregateDocumentRegisterView>
    {
        public FakeRegisterAggregateDocumentDataWinForm()
        {
        }
    }
}
