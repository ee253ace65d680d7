using IS.DaldeNia.Core.Data;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.Platform.Common.Delegates
{
    /// <summary>Makes a new list window of the insurance companies.</summary>
    public delegate IExecutableDataForm<InsuranceCompany> OpenInsuranceCompanyFormDelegate();
}
