using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.Core.Configuration
{
    /// <summary>
    /// The items of a record's list as a repeater shows them, one editor an item: an item added
    /// joins the record's list, an item taken out is deleted through the DAO.
    /// </summary>
    public class RepeaterList<T> : Collection<T> where T : DomainObject
    {
        private readonly ICollection<T> _items;
        private readonly AbstractDAO<T> _dao;

        public RepeaterList(ICollection<T> items, AbstractDAO<T> dao)
            : base(items.ToList())
        {
            _items = items;
            _dao = dao;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _items.Add(item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            _dao.DeleteFromLocal(item);
            _items.Remove(item);
        }
    }
}
