// Stand-in for the SQL Server host: maps a connection name to a SQLite file of that name in one
// folder.
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.IO;

namespace Stubs.Sqlite
{
    public class SqliteConnectionFactory : IDbConnectionFactory
    {
        private readonly string _folder;

        public SqliteConnectionFactory(string folder)
        {
            _folder = folder;
        }

        public DbConnection CreateConnection(string nameOrConnectionString)
        {
            var builder = new SQLiteConnectionStringBuilder
            {
                DataSource = Path.Combine(_folder, nameOrConnectionString + ".sqlite")
            };
            return new SQLiteConnection(builder.ConnectionString);
        }
    }
}
