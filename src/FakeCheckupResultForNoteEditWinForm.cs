/*
 * An edit form for CheckupResultForNote that adds nothing of its own, so all editing behaviour
 * comes from AbstractEditWinForm.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration
{
    public class FakeCheckupResultForNoteEditWinForm : AbstractEditWinForm<CheckupResultForNote>
    {
        public FakeCheckupResultForNoteEditWinForm() : base()
        {
        }
    }
}
