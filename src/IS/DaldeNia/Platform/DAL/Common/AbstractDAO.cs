using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Data access for one entity type through a unit of work: the members every DAO has.
    /// </summary>
    public abstract class AbstractDAO<T> where T : DomainObject
    {
        protected readonly UnitOfWorkBase _context;

        protected AbstractDAO(UnitOfWorkBase context)
        {
            _context = context;
        }

        protected DbSet<T> Set
        {
            get { return _context.DbSet<T>(); }
        }

        public virtual T GetById(long id)
        {
            return Set.Find(id);
        }

        public virtual List<T> GetAll()
        {
            return Set.ToList();
        }

        /// <summary>The greatest id in the table, null for an empty one.</summary>
        public long? GetMaxId()
        {
            return Set.Max(x => (long?)x.Id);
        }

        /// <summary>
        /// Forgets the rows read so far, so that the next query reads them again as they are
        /// stored now (after another window has saved them).
        /// </summary>
        public void Load()
        {
            foreach (var item in Set.Local.ToList())
                _context.Entry(item).State = EntityState.Detached;
        }

        public virtual void Add(T item)
        {
            Set.Add(item);
        }

        public void DeleteAndCommit(long id)
        {
            DeleteAndCommit(GetById(id));
        }

        public void DeleteAndCommit(T item)
        {
            DeleteFromLocal(item);
            _context.SaveChanges();
        }

        /// <summary>
        /// Marks the item deleted in the unit of work; the next SaveChanges removes it. A new item
        /// that the unit of work does not hold (of a new model not added yet) is not stored: nothing.
        /// </summary>
        public void DeleteFromLocal(T item)
        {
            if (_context.Entry(item).State == EntityState.Detached)
                item = GetById(item.Id);
            if (item != null)
                Set.Remove(item);
        }
    }
}
