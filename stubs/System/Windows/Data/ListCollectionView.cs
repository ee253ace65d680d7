// Stand-in for System.Windows.Data.ListCollectionView (WPF PresentationFramework, which Mono lacks): the
// CollectionView over an IList that can also add and remove items, and that Windows Forms data binding
// (BindingSource, list controls, grids) can show.
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

namespace System.Windows.Data
{
    /// <summary>
    /// As a System.Collections.IList it reads the view (filtered and sorted) and writes to the source list,
    /// then refreshes the view. As an ITypedList it describes the source list's item type, so that a
    /// BindingSource finds the item properties even while the list is empty.
    /// </summary>
    public class ListCollectionView : CollectionView, IList, ITypedList
    {
        private readonly IList _list;

        public ListCollectionView(IList list)
            : base(list)
        {
            _list = list;
        }

        /// <summary>Removes the view's item at the index from the source list.</summary>
        public void RemoveAt(int index)
        {
            _list.Remove(GetItemAt(index));
            SourceEdited();
        }

        /// <summary>Adds the item to the source list and makes it the current item.</summary>
        public object AddNewItem(object newItem)
        {
            _list.Add(newItem);
            SourceEdited();
            MoveCurrentTo(newItem);
            return newItem;
        }

        /// <summary>A source that notifies its changes refreshes the view by itself.</summary>
        private void SourceEdited()
        {
            if (!(_list is INotifyCollectionChanged)) Refresh();
        }

        object IList.this[int index]
        {
            get { return GetItemAt(index); }
            set
            {
                _list[_list.IndexOf(GetItemAt(index))] = value;
                SourceEdited();
            }
        }

        bool IList.IsReadOnly => _list.IsReadOnly;
        bool IList.IsFixedSize => _list.IsFixedSize;
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => this;

        int IList.Add(object value)
        {
            _list.Add(value);
            SourceEdited();
            return IndexOf(value);
        }

        void IList.Insert(int index, object value)
        {
            if (index == Count) _list.Add(value);
            else _list.Insert(_list.IndexOf(GetItemAt(index)), value);
            SourceEdited();
        }

        void IList.Remove(object value)
        {
            _list.Remove(value);
            SourceEdited();
        }

        void IList.Clear()
        {
            _list.Clear();
            SourceEdited();
        }

        bool IList.Contains(object value) => IndexOf(value) >= 0;
        int IList.IndexOf(object value) => IndexOf(value);

        void ICollection.CopyTo(Array array, int index)
        {
            foreach (object item in this) array.SetValue(item, index++);
        }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return ListBindingHelper.GetListItemProperties(_list, listAccessors);
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return ListBindingHelper.GetListName(_list, listAccessors);
        }
    }
}
