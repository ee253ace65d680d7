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
    

        /// <summary>
        /// Puts the fresh row of a car into the list in place of its old row (by id) and selects
        /// it: a new car on the register is added (a deregistered one, not listed, stays out: the
        /// deregistration dialog reports its save twice); a car that left the list's kind
        /// (deregistered from the cars on the register, or back from the archive) is taken out.
        /// Nothing for null.
        /// </summary>
        public static void RefreshCarItem(RangeListCollectionView collection, Core.Data.CarView item)
        {
            if (item == null)
                return;
            var rows = collection.SourceList<Core.Data.CarView>().ToList();
            var index = rows.FindIndex(x => x.Id == item.Id);
            if (index < 0)
            {
                if (item.IsArchive != true)
                    rows.Add(item);
            }
            else if ((rows[index].IsArchive == true) != (item.IsArchive == true))
            {
                rows.RemoveAt(index);
                item = null;
            }
            else
                rows[index] = item;
            Refresh(collection, rows, item);
        }
}
}
