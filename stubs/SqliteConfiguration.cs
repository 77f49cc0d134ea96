// Stand-in for the SQL Server host, which these machines lack: an EF configuration that serves the
// context from a SQLite file. A program or test sets it once, before first use, with
// DbConfiguration.SetConfiguration(new SqliteConfiguration(folder)).
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace Stubs.Sqlite
{
    public class SqliteConfiguration : DbConfiguration
    {
        public const string ProviderName = "System.Data.SQLite";

        /// <param name="folder">Where the database files live: each connection name is one file there.</param>
        public SqliteConfiguration(string folder)
        {
            SetProviderFactory(ProviderName, SQLiteFactory.Instance);
            var services = (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));
            SetProviderServices(ProviderName, new SqliteFileProviderServices(services));
            SetMigrationSqlGenerator(ProviderName, () => new SqliteMigrationSqlGenerator());
            SetDefaultConnectionFactory(new SqliteConnectionFactory(folder));
        }
    }
}
