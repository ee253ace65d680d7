/*
 * Backs an engine model picker: the constructor loads the data at once, and RefreshCollection
 * refills DataCollection from the data client.
 */
using System.Linq;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Registration;
using IS.DaldeNia.UI.Common.ViewModels;

namespace IS.DaldeNia.UI.NSI.ViewModels
{
    /// <summary>The engine models with their power and displacement, to pick one.</summary>
    public class EngineModelDataViewModel : AbstractSelectDataViewModel<EngineModel, EngineModelDAO>
    {
        public EngineModelDataViewModel(IDataView<EngineModel> view)
            : base(view)
        {
            Load();
        }

        protected override void RefreshCollection(EngineModel item)
        {
            // The sort happens in memory after GetAll, so rows appear alphabetically by Name
            // whatever order the client returns them in.
            CollectionHelper.Refresh(DataCollection, Client.GetAll().OrderBy(x => x.Name).ToList(), item, true);
        }
    }
}
