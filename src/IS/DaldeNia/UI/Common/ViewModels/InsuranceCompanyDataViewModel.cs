/*
 * Fills a pick list of insurance companies, limited to the current inspectorate; Load runs as soon
 * as the view model is built.
 */
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>The insurance companies of the current inspectorate, to pick one.</summary>
    public class InsuranceCompanyDataViewModel : AbstractSelectDataViewModel<InsuranceCompany, InsuranceCompanyDAO>
    {
        public InsuranceCompanyDataViewModel(IDataView<InsuranceCompany> view)
            : base(view)
        {
            Load();
        }

        protected override void RefreshCollection(InsuranceCompany item)
        {
            // Fetches all companies, keeps those whose Inspectorate_Id matches Current, sorts them
            // by Name and hands the list with item to CollectionHelper.Refresh.
            CollectionHelper.Refresh(DataCollection, Client.GetAll().Where(x => x.Inspectorate_Id == Current.Inspectorate_Id).OrderBy(x => x.Name).ToList(), item, true);
        }
    }
}
