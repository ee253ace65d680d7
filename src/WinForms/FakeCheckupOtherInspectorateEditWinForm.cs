/*
 * Declares an edit form for TempRegistrationOperation that adds no members beyond those of
 * AbstractEditWinForm.
 */
using DevExpress.XtraBars;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    // Лжепроверки - редактирование лжепроверки только в других инспекциях
    public class FakeCheckupOtherInspectorateEditWinForm : AbstractEditWinForm<TempRegistrationOperation>
    {
        /// <summary>
        /// Does nothing itself; setup runs in the base constructor.
        /// </summary>
        public FakeCheckupOtherInspectorateEditWinForm()
        {
        }
    }
}
