// Stand-in for the SQL Server host: turns the operations that the migrations use into SQLite
// statements. The "dbo." schema is dropped from names, as the SQLite provider drops it in its
// queries; index names are qualified with their table, because SQLite's are per database. Foreign
// keys are left out: SQLite can't add one to an existing table and doesn't enforce them unless
// asked.
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Sql;
using System.Globalization;
using System.Linq;

namespace Stubs.Sqlite
{
    /// <summary>
    /// Turns each migration operation into SQLite statements. Unlike SQL Server's generator, any
    /// operation outside the cases below throws NotSupportedException, such as renaming or altering
    /// a column.
    /// </summary>
    public class SqliteMigrationSqlGenerator : MigrationSqlGenerator
    {
        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            ProviderManifest = DbConfiguration.DependencyResolver
                .GetService<DbProviderServices>(SqliteConfiguration.ProviderName)
                .GetProviderManifest(providerManifestToken);

            return migrationOperations.SelectMany(Generate)
                .Select(sql => new MigrationStatement { Sql = sql })
                .ToList();
        }

        private IEnumerable<string> Generate(MigrationOperation operation)
        {
            switch (operation)
            {
                case CreateTableOperation createTable:
                    var key = createTable.PrimaryKey;
                    var definitions = createTable.Columns.Select(c => Column(c, IsRowIdKey(c, key))).ToList();
                    if (key != null && !createTable.Columns.Any(c => IsRowIdKey(c, key)))
                        definitions.Add($"PRIMARY KEY ({Columns(key.Columns)})");
                    return new[] { $"CREATE TABLE {Table(createTable.Name)} ({string.Join(", ", definitions)})" };
                case AddColumnOperation addColumn:
                    var column = addColumn.Column;
                    // As SQL Server's generator does, a non-nullable column without a default gets
                    // its CLR type's default, so existing rows have a value.
                    if (column.IsNullable == false && column.DefaultValue == null && string.IsNullOrWhiteSpace(column.DefaultValueSql))
                        column.DefaultValue = column.ClrDefaultValue;
                    return new[] { $"ALTER TABLE {Table(addColumn.Table)} ADD COLUMN {Column(column, false)}" };
                case DropColumnOperation dropColumn:
                    return new[] { $"ALTER TABLE {Table(dropColumn.Table)} DROP COLUMN {Quote(dropColumn.Name)}" };
                case DropTableOperation dropTable:
                    return new[] { $"DROP TABLE {Table(dropTable.Name)}" };
                case CreateIndexOperation createIndex:
                    var unique = createIndex.IsUnique ? "UNIQUE " : "";
                    return new[] { $"CREATE {unique}INDEX {Index(createIndex.Table, createIndex.Name)} ON {Table(createIndex.Table)} ({Columns(createIndex.Columns)})" };
                case DropIndexOperation dropIndex:
                    return new[] { $"DROP INDEX {Index(dropIndex.Table, dropIndex.Name)}" };
                // The raw SQL passes through unchanged, but its SuppressTransaction flag is not
                // copied onto the statement as SQL Server's generator does, so the statement is
                // never marked to run outside the migration's transaction.
                case SqlOperation sql:
                    return new[] { sql.Sql };
                case HistoryOperation history:
                    return history.CommandTrees.Select(History);
                case AddForeignKeyOperation _:
                case DropForeignKeyOperation _:
                    return Enumerable.Empty<string>();
                default:
                    throw new NotSupportedException($"The SQLite stand-in has no SQL for {operation.GetType().Name}.");
            }
        }

        /// <summary>
        /// A single int identity key becomes SQLite's row id, so the provider reads new ids back.
        /// </summary>
        private static bool IsRowIdKey(ColumnModel column, AddPrimaryKeyOperation key)
        {
            return column.IsIdentity && key != null && key.Columns.Count == 1 && key.Columns[0] == column.Name;
        }

        private string Column(ColumnModel column, bool rowIdKey)
        {
            if (rowIdKey)
                return $"{Quote(column.Name)} integer PRIMARY KEY AUTOINCREMENT NOT NULL";

            var storeType = column.StoreType ?? ProviderManifest.GetStoreType(column.TypeUsage).EdmType.Name;
            var sql = $"{Quote(column.Name)} {storeType}";
            if (column.IsNullable == false)
                sql += " NOT NULL";
            if (column.DefaultValue != null)
                sql += " DEFAULT " + Literal(column.DefaultValue);
            else if (!string.IsNullOrWhiteSpace(column.DefaultValueSql))
                sql += $" DEFAULT ({column.DefaultValueSql})";
            return sql;
        }

        /// <summary>
        /// The __MigrationHistory rows: an insert per applied migration, a delete per reverted one.
        /// </summary>
        private static string History(DbModificationCommandTree commandTree)
        {
            var entitySet = ((DbScanExpression)commandTree.Target.Expression).Target;
            var table = Quote(entitySet.Table ?? entitySet.Name);
            // Only insert and delete trees are rendered here, and a delete's filter may use only
            // AND and equality. Any other tree or expression throws NotSupportedException, where
            // SQL Server's generator accepts more.
            switch (commandTree)
            {
                case DbInsertCommandTree insert:
                    var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                    var names = clauses.Select(c => Expression(c.Property));
                    var values = clauses.Select(c => Expression(c.Value));
                    return $"INSERT INTO {table} ({string.Join(", ", names)}) VALUES ({string.Join(", ", values)})";
                case DbDeleteCommandTree delete:
                    return $"DELETE FROM {table} WHERE {Expression(delete.Predicate)}";
                default:
                    throw new NotSupportedException($"The SQLite stand-in has no SQL for {commandTree.CommandTreeKind}.");
            }
        }

        private static string Expression(DbExpression expression)
        {
            switch (expression)
            {
                case DbAndExpression and:
                    return $"{Expression(and.Left)} AND {Expression(and.Right)}";
                case DbComparisonExpression equals when equals.ExpressionKind == DbExpressionKind.Equals:
                    return $"{Expression(equals.Left)} = {Expression(equals.Right)}";
                case DbPropertyExpression property:
                    return Quote(property.Property.Name);
                case DbConstantExpression constant:
                    return Literal(constant.Value);
                default:
                    throw new NotSupportedException($"The SQLite stand-in has no SQL for {expression.ExpressionKind}.");
            }
        }

        private static string Literal(object value)
        {
            switch (value)
            {
                case string text:
                    return "'" + text.Replace("'", "''") + "'";
                case byte[] bytes:
                    return "X'" + Convert.ToHexString(bytes) + "'";
                case bool flag:
                    return flag ? "1" : "0";
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        private static string Table(string name)
        {
            return Quote(name.Substring(name.IndexOf('.') + 1));
        }

        private static string Index(string table, string name)
        {
            return Quote(table.Substring(table.IndexOf('.') + 1) + "_" + name);
        }

        private static string Columns(IEnumerable<string> columns)
        {
            return string.Join(", ", columns.Select(Quote));
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
