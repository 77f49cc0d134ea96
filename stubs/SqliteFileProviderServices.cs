// Stand-in for the SQL Server host: the SQLite provider's services, plus what SQL Server has and
// the SQLite provider lacks: database exists, create and delete, for the file. So EF sees a new
// database as missing and creates it through the migrations.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.SQLite;
using System.IO;

namespace Stubs.Sqlite
{
    /// <summary>
    /// Hands command building, manifests, parameter values and service lookups to the wrapped
    /// SQLite services. Only exists, create and delete differ, and they ignore the command timeout
    /// and the store item collection, so unlike SQL Server's provider, creating a database builds
    /// no tables from the model.
    /// </summary>
    public class SqliteFileProviderServices : DbProviderServices
    {
        private readonly DbProviderServices _services;

        public SqliteFileProviderServices(DbProviderServices services)
        {
            _services = services;
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            return _services.CreateCommandDefinition(providerManifest, commandTree);
        }

        public override DbCommandDefinition CreateCommandDefinition(DbCommand prototype)
        {
            return _services.CreateCommandDefinition(prototype);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return _services.GetProviderManifestToken(connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return _services.GetProviderManifest(manifestToken);
        }

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
        {
            _services.SetParameterValue(parameter, parameterType, value);
        }

        public override object GetService(Type type, object key)
        {
            return _services.GetService(type, key);
        }

        public override IEnumerable<object> GetServices(Type type, object key)
        {
            return _services.GetServices(type, key);
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return File.Exists(FileOf(connection));
        }

        /// <summary>
        /// Makes an empty file: the migrations create the tables.
        /// </summary>
        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            SQLiteConnection.CreateFile(FileOf(connection));
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            SQLiteConnection.ClearAllPools();
            File.Delete(FileOf(connection));
        }

        private static string FileOf(DbConnection connection)
        {
            return new SQLiteConnectionStringBuilder(connection.ConnectionString).DataSource;
        }
    }
}
