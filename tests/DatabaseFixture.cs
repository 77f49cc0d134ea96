using System;
using System.Data.Entity;
using System.IO;
using Exchange.Export;
using Stubs.Sqlite;
using Xunit;

namespace Database.Tests
{
    /// <summary>
    /// Points EF, once for the test run, at an empty folder of its own, where the SQLite stand-in
    /// keeps the database.
    /// </summary>
    public class DatabaseFixture
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "database-tests-" + Guid.NewGuid().ToString("N"));

        public DatabaseFixture()
        {
            Directory.CreateDirectory(Folder);
            DbConfiguration.SetConfiguration(new SqliteConfiguration(Folder));
        }

        /// <summary>
        /// A project as EF can save it: its complex-typed settings are set.
        /// </summary>
        public static TblProject Project(TblProjectMaster master, string description)
        {
            return new TblProject
            {
                Description = description,
                ProjectMaster = master,
                Project = new ExProject(),
                ProjectColors = new ExProjectColors(),
                AvailibleMapModes = new ExProjectAvailibleMapModes(),
                Social = new ExProjectSocial()
            };
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
