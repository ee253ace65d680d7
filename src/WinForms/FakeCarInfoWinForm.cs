using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Registration.WinForms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.Platform.Common;

namespace IS.DaldeNia.UI.Registration.WinForms
{
    /// <summary>
    /// Форма ввода данных об автомобиле.
    /// </summary>
    public class FakeCarInfoWinForm : AbstractEditWinForm<CarView>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FakeCarInfoWinForm" /> class.
        /// </summary>
        public FakeCarInfoWinForm()
        {
        }
    }
}
