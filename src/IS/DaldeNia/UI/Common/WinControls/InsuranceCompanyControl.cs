using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.WinForms;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>Picker of an insurance company (OSAGO insurer); Value is the company's Id.</summary>
    public class InsuranceCompanyControl : DictionaryKeyControl<InsuranceCompany, InsuranceCompanyDataWinForm, InsuranceCompanyDAO>
    {
    }
}
