using System.Configuration;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.DAL.Common;
using MySql.Data.MySqlClient;
using Xunit;

namespace IS.DaldeNia.UI.Registration.Tests
{
    /// <summary>
    /// The test database (Tests.dll.config): dropped once a run, then created and filled with the
    /// reference data by the program's own UnitOfWork; the configured inspector is signed in.
    /// </summary>
    public class Database
    {
        public Database()
        {
            var builder = new MySqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["Registration"].ConnectionString);
            var name = builder.Database;
            builder.Database = "";
            using (var connection = new MySqlConnection(builder.ConnectionString))
            {
                connection.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS `" + name + "`", connection).ExecuteNonQuery();
            }
            Current.SignIn(new UnitOfWork(), long.Parse(ConfigurationManager.AppSettings["Inspector_Id"]));
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<Database>
    {
    }
}
