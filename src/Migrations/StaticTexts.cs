/*
 * Adds two nullable columns, EnlargeMap_Id and VrMode_Id, to TblPlayerStaticTexts. Each is indexed
 * and refers to a TblLanguages Id. Down undoes each step in reverse order.
 */
namespace Database.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class StaticTexts : DbMigration
    {
        public override void Up()
        {
            // Both columns are nullable, so existing rows need no value and are left as NULL.
            AddColumn("dbo.TblPlayerStaticTexts", "EnlargeMap_Id", c => c.Int());
            AddColumn("dbo.TblPlayerStaticTexts", "VrMode_Id", c => c.Int());
            CreateIndex("dbo.TblPlayerStaticTexts", "EnlargeMap_Id");
            CreateIndex("dbo.TblPlayerStaticTexts", "VrMode_Id");
            // Both keys reference the same TblLanguages table, and each column gets its own
            // constraint.
            AddForeignKey("dbo.TblPlayerStaticTexts", "EnlargeMap_Id", "dbo.TblLanguages", "Id");
            AddForeignKey("dbo.TblPlayerStaticTexts", "VrMode_Id", "dbo.TblLanguages", "Id");
        }
        
        public override void Down()
        {
            // Foreign keys go first, then indexes, then columns, because a column cannot be
            // dropped while an index or constraint still uses it.
            DropForeignKey("dbo.TblPlayerStaticTexts", "VrMode_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "EnlargeMap_Id", "dbo.TblLanguages");
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "VrMode_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "EnlargeMap_Id" });
            DropColumn("dbo.TblPlayerStaticTexts", "VrMode_Id");
            DropColumn("dbo.TblPlayerStaticTexts", "EnlargeMap_Id");
        }
    }
}
