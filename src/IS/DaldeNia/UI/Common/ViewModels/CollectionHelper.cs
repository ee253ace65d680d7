using System.Collections;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    public static class CollectionHelper
    {
        /// <summary>
        /// Fills the collection with the items and makes current the one that stands for the given
        /// item (the same object, or the same id); where there is none, the first row if selectFirst,
        /// else no row.
        /// </summary>
        public static void Refresh(RangeListCollectionView collection, IEnumerable items, object selected = null, bool selectFirst = false)
        {
            collection.Refresh(items);
            var id = (selected as DomainObject)?.Id;
            var current = collection.Cast<object>().FirstOrDefault(x => x == selected || (id != null && (x as DomainObject)?.Id == id));
            if (current != null)
                collection.MoveCurrentTo(current);
            else if (selectFirst)
                collection.MoveCurrentToFirst();
            else
                collection.MoveCurrentToPosition(-1);
        }
    }
}
