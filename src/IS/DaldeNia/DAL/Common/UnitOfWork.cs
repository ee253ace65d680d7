using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Linq;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.DAL.Common;

namespace IS.DaldeNia.DAL.Common
{
    /// <summary>
    /// The program's database (connection string "Registration" of the config file). Every entity
    /// class of the program is a table of the same name; an empty database is created from the
    /// model and filled with the reference data at the first start.
    /// </summary>
    public class UnitOfWork : UnitOfWorkBase
    {
        static UnitOfWork()
        {
            DbConfiguration.SetConfiguration(new MySql.Data.Entity.MySqlEFConfiguration());
            Database.SetInitializer(new ReferenceDataInitializer());
        }

        public UnitOfWork()
            : this(true)
        {
        }

        public UnitOfWork(bool lazyLoadingEnabled)
            : base("name=Registration")
        {
            Configuration.LazyLoadingEnabled = lazyLoadingEnabled;
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            modelBuilder.Conventions.Remove<OneToManyCascadeDeleteConvention>();
            modelBuilder.Conventions.AddBefore<ForeignKeyAssociationMultiplicityConvention>(new UnderscoreIdForeignKeyConvention());
            foreach (var type in typeof(UnitOfWork).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && typeof(DomainObject).IsAssignableFrom(t)))
                modelBuilder.RegisterEntityType(type);
            // Each class has a table of its own; a subclass's table holds the columns it adds.
            modelBuilder.Types().Configure(c => c.ToTable(c.ClrType.Name));
            // Ids are given by the program (UnitOfWorkBase.SaveChanges or the reference data).
            modelBuilder.Types<DomainObject>().Configure(c => c.Property(x => x.Id).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None));
        }

        /// <summary>
        /// The foreign key of a navigation property Car is the property Car_Id beside it (or, for a
        /// relation seen from the other side only, the property named after the other class).
        /// </summary>
        private class UnderscoreIdForeignKeyConvention : ForeignKeyDiscoveryConvention
        {
            protected override bool MatchDependentKeyProperty(AssociationType associationType, AssociationEndMember dependentAssociationEnd,
                EdmProperty dependentProperty, EntityType principalEntityType, EdmProperty principalKeyProperty)
            {
                var navigation = dependentAssociationEnd.GetEntityType().NavigationProperties.FirstOrDefault(n => n.RelationshipType == associationType);
                var name = navigation != null ? navigation.Name : principalEntityType.Name;
                return dependentProperty.Name == name + "_" + principalKeyProperty.Name;
            }
        }

        /// <summary>
        /// Creates a missing database and loads the reference data. An existing one is taken as
        /// it is: its migration history is not read, since the connector cannot read the utf8mb3
        /// columns that MariaDB gives that table.
        /// </summary>
        private class ReferenceDataInitializer : IDatabaseInitializer<UnitOfWork>
        {
            public void InitializeDatabase(UnitOfWork context)
            {
                if (context.Database.Exists())
                    return;
                context.Database.Create();
                ReferenceData.Load(context);
            }
        }
    }
}
