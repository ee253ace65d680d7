// Stand-in helper shared by the DevExpress stand-in collections (no DevExpress type of this name): a
// Collection<T> that calls its owner's change callback after each change, and once after AddRange.
// Public because the public stand-in collections derive from it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.Utils
{
    /// <summary>A list that tells its owner after each change; AddRange tells once, after the last item.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        private readonly Action changed;
        private int adding;

        /// <summary>changed (may be null) is called after each change.</summary>
        private protected NotifyingCollection(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(T[] items)
        {
            adding++;
            try
            {
                foreach (T item in items)
                {
                    Add(item);
                }
            }
            finally
            {
                adding--;
            }
            Notify();
        }

        /// <summary>Per-collection work for an item that came in (added, inserted or put in another's place),
        /// done before the owner is told.</summary>
        private protected virtual void ItemAdded(T item)
        {
        }

        /// <summary>Per-collection work for an item that left: after it was removed or cleared; when it is
        /// replaced, before the new item takes its place (so an item put in its own place stays added).</summary>
        private protected virtual void ItemRemoved(T item)
        {
        }

        /// <summary>Calls the change callback, except while AddRange runs.</summary>
        private protected void Notify()
        {
            if (adding == 0)
            {
                changed?.Invoke();
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            ItemAdded(item);
            Notify();
        }

        protected override void SetItem(int index, T item)
        {
            ItemRemoved(this[index]);
            base.SetItem(index, item);
            ItemAdded(item);
            Notify();
        }

        protected override void RemoveItem(int index)
        {
            T old = this[index];
            base.RemoveItem(index);
            ItemRemoved(old);
            Notify();
        }

        protected override void ClearItems()
        {
            List<T> old = new List<T>(this);
            base.ClearItems();
            foreach (T item in old)
            {
                ItemRemoved(item);
            }
            Notify();
        }
    }
}
