namespace Database.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class MenuIcons : DbMigration, IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(MenuIcons));
        
        public override void Up() {
            AddColumn("dbo.TblProjects", "MenuLanguageItemGlyphicon", c => c.String());
            AddColumn("dbo.TblProjects", "MenuFeedbackItemGlyphicon", c => c.String());
            AddColumn("dbo.TblProjects", "MenuCancelItemGlyphicon", c => c.String());
            AddColumn("dbo.TblProjects", "PostcardShareItemGlyphicon", c => c.String());
            AddColumn("dbo.TblProjects", "MenuCancelItemImage_Id", c => c.Int());
            AddColumn("dbo.TblProjects", "MenuFeedbackItemImage_Id", c => c.Int());
            AddColumn("dbo.TblProjects", "MenuLanguageItemImage_Id", c => c.Int());
            AddColumn("dbo.TblProjects", "PostcardShareItemImage_Id", c => c.Int());
            CreateIndex("dbo.TblProjects", "MenuCancelItemImage_Id");
            CreateIndex("dbo.TblProjects", "MenuFeedbackItemImage_Id");
            CreateIndex("dbo.TblProjects", "MenuLanguageItemImage_Id");
            CreateIndex("dbo.TblProjects", "PostcardShareItemImage_Id");
            AddForeignKey("dbo.TblProjects", "MenuCancelItemImage_Id", "dbo.TblImages", "Id");
            AddForeignKey("dbo.TblProjects", "MenuFeedbackItemImage_Id", "dbo.TblImages", "Id");
            AddForeignKey("dbo.TblProjects", "MenuLanguageItemImage_Id", "dbo.TblImages", "Id");
            AddForeignKey("dbo.TblProjects", "PostcardShareItemImage_Id", "dbo.TblImages", "Id");
        }
        
        public override void Down() {
            DropForeignKey("dbo.TblProjects", "PostcardShareItemImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblProjects", "MenuLanguageItemImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblProjects", "MenuFeedbackItemImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblProjects", "MenuCancelItemImage_Id", "dbo.TblImages");
            DropIndex("dbo.TblProjects", new[] { "PostcardShareItemImage_Id" });
            DropIndex("dbo.TblProjects", new[] { "MenuLanguageItemImage_Id" });
            DropIndex("dbo.TblProjects", new[] { "MenuFeedbackItemImage_Id" });
            DropIndex("dbo.TblProjects", new[] { "MenuCancelItemImage_Id" });
            DropColumn("dbo.TblProjects", "PostcardShareItemImage_Id");
            DropColumn("dbo.TblProjects", "MenuLanguageItemImage_Id");
            DropColumn("dbo.TblProjects", "MenuFeedbackItemImage_Id");
            DropColumn("dbo.TblProjects", "MenuCancelItemImage_Id");
            DropColumn("dbo.TblProjects", "PostcardShareItemGlyphicon");
            DropColumn("dbo.TblProjects", "MenuCancelItemGlyphicon");
            DropColumn("dbo.TblProjects", "MenuFeedbackItemGlyphicon");
            DropColumn("dbo.TblProjects", "MenuLanguageItemGlyphicon");
        }
        
        string IMigrationMetadata.Id {
            get { return "201612051215120_MenuIcons"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
