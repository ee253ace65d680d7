/*
 * Backs an origin factory picker the same way: loading runs in the constructor, and
 * RefreshCollection rebuilds DataCollection from the client's full list.
 */
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.NSI.ViewModels
{
    /// <summary>The factories that make cars, to pick one.</summary>
    public class OriginFactoryDataViewModel : AbstractSelectDataViewModel<OriginFactory, OriginFactoryDAO>
    {
        public OriginFactoryDataViewModel(IDataView<OriginFactory> view)
            : base(view)
        {
            Load();
        }

        protected override void RefreshCollection(OriginFactory item)
        {
            // Every refresh fetches the whole list again and sorts it by Name, then hands the
            // given item on to CollectionHelper with it.
            CollectionHelper.Refresh(DataCollection, Client.GetAll().OrderBy(x => x.Name).ToList(), item, true);
        }
    }
}
