/*
 * Declares an edit form for CarDeregistrationOperation records that adds no members, so everything
 * it does comes from AbstractEditWinForm.
 */
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Core.Data.Enum;
using IS.DaldeNia.Platform.BLL;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.SpecialDocument.WinForms;
using System.Windows.Forms;

namespace IS.DaldeNia.UI.Registration.WinForms {
    public class FakeCarDeregistrationOperationEditWinForm : AbstractEditWinForm<CarDeregistrationOperation> {
        /// <summary>
        /// Has an empty body, so any setup is done by the base class's parameterless constructor.
        /// </summary>
        public FakeCarDeregistrationOperationEditWinForm() { }
    }
}
