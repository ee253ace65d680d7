using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using IS.DaldeNia.Platform.Common.Delegates;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>A collection view over a list whose whole content is replaced at once.</summary>
    public class RangeListCollectionView : ListCollectionView
    {
        public RangeListCollectionView(IList list)
            : base(list)
        {
        }

        /// <summary>The list's whole content was replaced (Refresh with items).</summary>
        public event SimpleEventHandler ListCollectionChanged;

        /// <summary>Replaces the list's items with the given ones and refreshes the view.</summary>
        public void Refresh(IEnumerable items)
        {
            var list = (IList)SourceCollection;
            list.Clear();
            foreach (var item in items)
                list.Add(item);
            Refresh();
            ListCollectionChanged?.Invoke();
        }

        /// <summary>Replaces the list's items and makes current the one that stands for the given item (see CollectionHelper.Refresh).</summary>
        public void Refresh(IEnumerable items, object selected)
        {
            CollectionHelper.Refresh(this, items, selected);
        }

        /// <summary>Empties the list and refreshes the view.</summary>
        public void Clear()
        {
            Refresh(new object[0]);
        }

        /// <summary>The list's items (all of them, in the list's order), as items of the type.</summary>
        public IEnumerable<TItem> SourceList<TItem>()
        {
            return ((IList)SourceCollection).Cast<TItem>();
        }

        /// <summary>
        /// A view over a copy of the rows in their on-screen order (filtered and sorted), for printing;
        /// the copy is a list of the same type as the source list where that type can be made empty.
        /// </summary>
        public RangeListCollectionView GetForPrint()
        {
            var type = SourceCollection.GetType();
            var copy = type.GetConstructor(System.Type.EmptyTypes) != null && typeof(IList).IsAssignableFrom(type)
                ? (IList)System.Activator.CreateInstance(type)
                : new ArrayList();
            foreach (var item in this)
                copy.Add(item);
            return new RangeListCollectionView(copy);
        }
    }
}
