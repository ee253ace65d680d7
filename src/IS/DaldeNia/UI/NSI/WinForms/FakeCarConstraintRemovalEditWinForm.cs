/*
 * Subclasses AbstractEditWinForm for CarConstraintRemoval without adding members, so all behaviour
 * comes from the base class.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.NSI.WinForms {
    public class FakeCarConstraintRemovalEditWinForm:AbstractEditWinForm<CarConstraintRemoval> {
        /// <summary>
        /// Adds no setup; the base class's parameterless constructor still runs implicitly.
        /// </summary>
        public FakeCarConstraintRemovalEditWinForm() {
        }
    }
}
