/*
 * Sets up Entity Framework migrations for TalvevoDb so that schema changes happen only through
 * explicit migration classes. Seed adds no data.
 */
namespace Database.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<TalvevoDb>
    {
        public Configuration()
        {
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(TalvevoDb context)
        {
        }
    }
}
