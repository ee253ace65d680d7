using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Validation;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Platform.DAL.Common
{
    /// <summary>
    /// Entity Framework context that the DAOs work through. Every table is named after its entity
    /// class, and a new entity with Id 0 gets the table's next id when it is saved.
    /// </summary>
    public abstract class UnitOfWorkBase : DbContext
    {
        protected UnitOfWorkBase(string nameOrConnectionString)
            : base(nameOrConnectionString)
        {
        }

        public DbSet<T> DbSet<T>() where T : class
        {
            return Set<T>();
        }

        /// <summary>Turns automatic change detection off for a batch of adds and on again.</summary>
        public void TrackerEnabled(bool enabled)
        {
            Configuration.AutoDetectChangesEnabled = enabled;
        }

        public void Detach(object entity)
        {
            Entry(entity).State = EntityState.Detached;
        }

        public IEnumerable<DbEntityValidationResult> Validate()
        {
            return GetValidationErrors();
        }

        public string GetTableName<T>()
        {
            return typeof(T).Name;
        }

        public override int SaveChanges()
        {
            ChangeTracker.DetectChanges();
            var entries = ChangeTracker.Entries<DomainObject>().ToList();
            var added = entries.Where(e => e.State == EntityState.Added && e.Entity.Id == 0);
            foreach (var group in added.GroupBy(e => Root(e.Entity)).ToList())
            {
                long id = entries.Where(e => Root(e.Entity) == group.Key)
                                 .Select(e => e.Entity.Id).Concat(new[] { MaxId(group.Key) }).Max();
                foreach (var entry in group.ToList())
                    entry.Entity.Id = ++id;
            }
            return base.SaveChanges();
        }

        /// <summary>The class whose table holds the ids of the entity's class and its subclasses.</summary>
        private static System.Type Root(DomainObject entity)
        {
            var type = ObjectContext.GetObjectType(entity.GetType());
            while (type.BaseType != typeof(DomainObject))
                type = type.BaseType;
            return type;
        }

        private long MaxId(System.Type type)
        {
            return (long)GetType().GetMethod(nameof(MaxIdOf)).MakeGenericMethod(type).Invoke(this, null);
        }

        /// <summary>The greatest stored id of a table, 0 for an empty one.</summary>
        public long MaxIdOf<T>() where T : DomainObject
        {
            return Set<T>().Max(x => (long?)x.Id) ?? 0;
        }
    }
}
