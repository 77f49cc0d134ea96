/*
 * Runs against the real SQLite database provided by DatabaseFixture, in the shared "Database"
 * collection. The first test opens the context, which builds the schema through all listed
 * migrations. It then reads every set, compares the migration history, saves a project with its
 * default texts and postcard, and reloads them in a fresh context. The second test uses DbMigrator
 * to step back one migration and then forward to the latest.
 */
using System.Collections;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using System.IO;
using System.Linq;
using Database.Helper;
using Database.Migrations;
using Exchange;
using Xunit;

namespace Database.Tests
{
    [Collection("Database")]
    [Trait("Category", "Database")]
    public class SchemaTests
    {
        /// <summary>
        /// Migration ids in the order they are applied; the timestamp prefix makes this the same as
        /// their sort order.
        /// </summary>
        private static readonly string[] Migrations =
        {
            "201611250000000_InitialCreate",
            "201611251203505_Update5",
            "201612020908065_ProjectGroups",
            "201612051215120_MenuIcons",
            "201701101445557_Advertisement",
            "201701161642437_PoiLanguageContent",
            "201701171153077_StaticTexts",
            "201701191146501_LanguageTextOtherProjects",
            "201703091129268_TourVisibilityRange",
            "201703201000000_AdvertisementSettings"
        };

        private readonly DatabaseFixture _fixture;

        public SchemaTests(DatabaseFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void FirstUse_BuildsTheSchemaThroughTheMigrations()
        {
            int projectId;
            using (var db = new TalvevoDb())
            {
                // Reading every row of every set selects every mapped column.
                foreach (var set in typeof(TalvevoDb).GetProperties().Where(p => p.PropertyType.Name == "DbSet`1"))
                    Assert.NotNull(((IEnumerable)set.GetValue(db)).Cast<object>().ToList());

                // The database file lies in the fixture's folder and is named after
                // ConnectionStringV3.
                Assert.True(File.Exists(Path.Combine(_fixture.Folder, Constants.ConnectionStringV3 + ".sqlite")));
                // The history table must hold exactly these ids and nothing more.
                Assert.Equal(Migrations, db.Database.SqlQuery<string>("SELECT MigrationId FROM __MigrationHistory ORDER BY MigrationId").ToList());
                // Passing true makes the check throw when there is no model metadata, instead of
                // returning a result.
                Assert.True(db.Database.CompatibleWithModel(true));

                // The texts belong to the project and the project points at them, so the project
                // is saved first.
                var project = DatabaseFixture.Project(null, "Schema");
                db.TblProjects.Add(project);
                db.SaveChanges();
                project.PlayerStaticsText = DbLanguage.GetDefaultStaticText(project);
                project.PostCardSettings = DbLanguage.GetDefaultPostcard(project);
                db.SaveChanges();
                projectId = project.Id;
            }

            // A new context makes the assertions read the saved rows from the database instead of
            // entities already held in memory.
            using (var db = new TalvevoDb())
            {
                var project = db.TblProjects.Single(p => p.Id == projectId);

                Assert.Equal("Cancel", DbLanguage.GetStaticTextPlayer(project.PlayerStaticsText, "en", "de").GlobalMenuCancelItem);
                Assert.Equal("Senden", DbPostcard.GetPlayerPostcard(project.PostCardSettings, "fr", "de").SendDisplayname);
                Assert.Equal(86, project.TblLanguages.Count);
            }
        }

        [Fact]
        public void Migrator_TakesTheDatabaseBackAndForward()
        {
            var migrator = new DbMigrator(new Configuration());

            migrator.Update("201703091129268_TourVisibilityRange");
            // Targeting the ninth migration reverts the tenth, and GetDatabaseMigrations lists the
            // newest first, hence Reverse.
            Assert.Equal(Migrations.Take(9).Reverse(), migrator.GetDatabaseMigrations());

            // Update with no target migrates up to the latest migration.
            migrator.Update();
            Assert.Equal(Migrations.Reverse(), migrator.GetDatabaseMigrations());
            using (var db = new TalvevoDb())
            {
                // The table added by the last migration exists again and starts empty.
                Assert.Empty(db.TblTourAdvertisements.ToList());
                Assert.True(db.Database.CompatibleWithModel(true));
            }
        }
    }
}
