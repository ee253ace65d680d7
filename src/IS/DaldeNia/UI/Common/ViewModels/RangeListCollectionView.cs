using System.Collections;
using System.Windows.Data;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>A collection view over a list whose whole content is replaced at once.</summary>
    public class RangeListCollectionView : ListCollectionView
    {
        public RangeListCollectionView(IList list)
            : base(list)
        {
        }

        /// <summary>Replaces the list's items with the given ones and refreshes the view.</summary>
        public void Refresh(IEnumerable items)
        {
            var list = (IList)SourceCollection;
            list.Clear();
            foreach (var item in items)
                list.Add(item);
            Refresh();
        }

        /// <summary>A view over a copy of the rows in their on-screen order (filtered and sorted), for printing.</summary>
        public ListCollectionView GetForPrint()
        {
            return new ListCollectionView(new ArrayList(this));
        }
    }
}
