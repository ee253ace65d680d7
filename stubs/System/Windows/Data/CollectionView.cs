// Stand-in for System.Windows.Data.CollectionView (WPF PresentationFramework, which Mono lacks): a view
// over a source collection that filters, sorts and keeps a current item. The ICollectionView interface,
// SortDescription(Collection) and the currency event types are the real ones from WindowsBase.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;

namespace System.Windows.Data
{
    /// <summary>
    /// The view is a snapshot of the source, rebuilt by Refresh: the items that pass Filter, in the
    /// order of SortDescriptions (stable, so equal keys keep the source order). Changing Filter or
    /// SortDescriptions, or a change notified by the source, refreshes the view at once (or when the
    /// outermost DeferRefresh ends). After a refresh the current item stays current if it is still in
    /// the view; otherwise the first item becomes current (none when the view is empty).
    /// </summary>
    public class CollectionView : ICollectionView
    {
        private readonly IEnumerable _source;
        private readonly SortDescriptionCollection _sortDescriptions = new SortDescriptionCollection();
        private readonly ObservableCollection<GroupDescription> _groupDescriptions = new ObservableCollection<GroupDescription>();
        private List<object> _view = new List<object>();
        private Predicate<object> _filter;
        private CultureInfo _culture;
        private int _currentPosition = -1;
        private object _currentItem;
        private int _deferLevel;
        private CurrentChangingEventHandler _currentChanging;

        public CollectionView(IEnumerable collection)
        {
            _source = collection ?? throw new ArgumentNullException(nameof(collection));
            ((INotifyCollectionChanged)_sortDescriptions).CollectionChanged += (s, e) => RefreshOrDefer();
            if (_source is INotifyCollectionChanged observable)
            {
                observable.CollectionChanged += (s, e) => RefreshOrDefer();
            }
            Refresh();
        }

        public event EventHandler CurrentChanged;
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        event CurrentChangingEventHandler ICollectionView.CurrentChanging
        {
            add { _currentChanging += value; }
            remove { _currentChanging -= value; }
        }

        public IEnumerable SourceCollection => _source;
        public int Count => _view.Count;
        public object CurrentItem => _currentItem;
        public int CurrentPosition => _currentPosition;
        public SortDescriptionCollection SortDescriptions => _sortDescriptions;

        /// <summary>Items for which the predicate returns false are left out of the view; null shows all.</summary>
        public Predicate<object> Filter
        {
            get { return _filter; }
            set { _filter = value; RefreshOrDefer(); }
        }

        bool ICollectionView.CanFilter => true;
        bool ICollectionView.CanSort => true;
        bool ICollectionView.CanGroup => false;
        ObservableCollection<GroupDescription> ICollectionView.GroupDescriptions => _groupDescriptions;
        ReadOnlyObservableCollection<object> ICollectionView.Groups => null;
        bool ICollectionView.IsEmpty => _view.Count == 0;
        bool ICollectionView.IsCurrentBeforeFirst => _view.Count == 0 || _currentPosition < 0;
        bool ICollectionView.IsCurrentAfterLast => _view.Count == 0 || _currentPosition >= _view.Count;

        CultureInfo ICollectionView.Culture
        {
            get { return _culture; }
            set { _culture = value; RefreshOrDefer(); }
        }

        public object GetItemAt(int index)
        {
            if (index < 0 || index >= _view.Count) throw new ArgumentOutOfRangeException(nameof(index));
            return _view[index];
        }

        internal int IndexOf(object item) => _view.IndexOf(item);
        bool ICollectionView.Contains(object item) => _view.Contains(item);
        public IEnumerator GetEnumerator() => _view.GetEnumerator();

        public bool MoveCurrentTo(object item)
        {
            int index = item == null ? -1 : _view.IndexOf(item);
            return MoveCurrentToPosition(index);
        }

        public bool MoveCurrentToFirst() => MoveCurrentToPosition(_view.Count > 0 ? 0 : -1);
        bool ICollectionView.MoveCurrentToLast() => MoveCurrentToPosition(_view.Count - 1);
        bool ICollectionView.MoveCurrentToNext() => _currentPosition < _view.Count && MoveCurrentToPosition(_currentPosition + 1);
        bool ICollectionView.MoveCurrentToPrevious() => _currentPosition >= 0 && MoveCurrentToPosition(_currentPosition - 1);

        /// <summary>Makes the item at the position current (-1: before the first, Count: after the last).
        /// Returns whether an item of the view is current afterwards.</summary>
        public bool MoveCurrentToPosition(int position)
        {
            if (position < -1 || position > _view.Count) throw new ArgumentOutOfRangeException(nameof(position));
            if (position != _currentPosition && OkToChangeCurrent())
            {
                SetCurrent(position);
                OnCurrentChanged();
            }
            return _currentPosition >= 0 && _currentPosition < _view.Count;
        }

        /// <summary>Rebuilds the view from the source with the filter and sort order in force.</summary>
        public void Refresh()
        {
            var items = new List<object>();
            foreach (object item in _source)
            {
                if (_filter == null || _filter(item)) items.Add(item);
            }
            if (_sortDescriptions.Count > 0) items = Sort(items);

            object oldItem = _currentItem;
            int oldPosition = _currentPosition;
            _view = items;
            int position = oldItem != null ? items.IndexOf(oldItem) : -1;
            SetCurrent(position >= 0 ? position : (items.Count > 0 ? 0 : -1));
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            if (!ReferenceEquals(oldItem, _currentItem) || oldPosition != _currentPosition) OnCurrentChanged();
        }

        /// <summary>Holds refreshes back until the returned object is disposed, then refreshes once.</summary>
        IDisposable ICollectionView.DeferRefresh()
        {
            _deferLevel++;
            return new DeferHelper(this);
        }

        private void RefreshOrDefer()
        {
            if (_deferLevel == 0) Refresh();
        }

        private void SetCurrent(int position)
        {
            _currentPosition = position;
            _currentItem = position >= 0 && position < _view.Count ? _view[position] : null;
        }

        private bool OkToChangeCurrent()
        {
            if (_currentChanging == null) return true;
            var args = new CurrentChangingEventArgs(true);
            _currentChanging(this, args);
            return !args.Cancel;
        }

        private void OnCurrentChanged() => CurrentChanged?.Invoke(this, EventArgs.Empty);

        private List<object> Sort(List<object> items)
        {
            var sorts = new List<SortDescription>(_sortDescriptions);
            var keys = new object[items.Count][];
            var order = new int[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                order[i] = i;
                keys[i] = new object[sorts.Count];
                for (int k = 0; k < sorts.Count; k++) keys[i][k] = GetValue(items[i], sorts[k].PropertyName);
            }
            CultureInfo culture = _culture ?? CultureInfo.CurrentCulture;
            Array.Sort(order, (a, b) =>
            {
                for (int k = 0; k < sorts.Count; k++)
                {
                    int result = Compare(keys[a][k], keys[b][k], culture);
                    if (result != 0) return sorts[k].Direction == ListSortDirection.Ascending ? result : -result;
                }
                return a.CompareTo(b);
            });
            var sorted = new List<object>(items.Count);
            foreach (int i in order) sorted.Add(items[i]);
            return sorted;
        }

        /// <summary>The value of a property path such as "Name" or "Owner.Name" (null when a step is missing).</summary>
        private static object GetValue(object item, string path)
        {
            if (string.IsNullOrEmpty(path)) return item;
            foreach (string name in path.Split('.'))
            {
                if (item == null) return null;
                PropertyDescriptor property = TypeDescriptor.GetProperties(item)[name];
                item = property?.GetValue(item);
            }
            return item;
        }

        private static int Compare(object x, object y, CultureInfo culture)
        {
            if (x == null) return y == null ? 0 : -1;
            if (y == null) return 1;
            if (x is string sx && y is string sy) return string.Compare(sx, sy, false, culture);
            if (x is IComparable cx && x.GetType() == y.GetType()) return cx.CompareTo(y);
            return string.Compare(x.ToString(), y.ToString(), false, culture);
        }

        private sealed class DeferHelper : IDisposable
        {
            private CollectionView _owner;

            public DeferHelper(CollectionView owner)
            {
                _owner = owner;
            }

            public void Dispose()
            {
                if (_owner == null) return;
                if (--_owner._deferLevel == 0) _owner.Refresh();
                _owner = null;
            }
        }
    }
}
