using System.Windows.Forms;

using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.NSI.WinForms;

namespace IS.DaldeNia.UI.Registration.WinControls
{
    /// <summary>
    /// Контрол для выбора лизинговой компании
    /// </summary>
    public class LeasingCompanyControl : DictionaryKeyControl<LeasingCompany, LeasingCompanyDataWinForm, LeasingCompanyDAO>
    {
    }
}
