/*
 * Adds a nullable column LinkedProjectsButtonTitle_Id to TblPlayerStaticTexts. The column is
 * indexed and refers to a TblLanguages Id. Down removes all three in reverse order.
 */
namespace Database.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class LanguageTextOtherProjects : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.TblPlayerStaticTexts", "LinkedProjectsButtonTitle_Id", c => c.Int());
            CreateIndex("dbo.TblPlayerStaticTexts", "LinkedProjectsButtonTitle_Id");
            // The foreign key is added last because it needs the column to exist first.
            AddForeignKey("dbo.TblPlayerStaticTexts", "LinkedProjectsButtonTitle_Id", "dbo.TblLanguages", "Id");
        }
        
        public override void Down()
        {
            // The constraint is dropped first because the column cannot be dropped while the key
            // still uses it.
            DropForeignKey("dbo.TblPlayerStaticTexts", "LinkedProjectsButtonTitle_Id", "dbo.TblLanguages");
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LinkedProjectsButtonTitle_Id" });
            DropColumn("dbo.TblPlayerStaticTexts", "LinkedProjectsButtonTitle_Id");
        }
    }
}
