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
                // No IF EXISTS: its warning makes the connector read SHOW WARNINGS, whose utf8mb3
                // columns it cannot read.
                var exists = new MySqlCommand("SELECT COUNT(*) FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @name", connection);
                exists.Parameters.AddWithValue("@name", name);
                if (System.Convert.ToInt64(exists.ExecuteScalar()) > 0)
                    new MySqlCommand("DROP DATABASE `" + name + "`", connection).ExecuteNonQuery();
            }
            Current.SignIn(new UnitOfWork(), long.Parse(ConfigurationManager.AppSettings["Inspector_Id"]));
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<Database>
    {
    }
}
