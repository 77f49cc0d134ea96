namespace Database.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class PoiLanguageContent : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(PoiLanguageContent));
        
        string IMigrationMetadata.Id
        {
            get { return "201701161642437_PoiLanguageContent"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            CreateTable(
                "dbo.TblLocalizedImages",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Ar_Id = c.Int(),
                        De_Id = c.Int(),
                        En_Id = c.Int(),
                        Es_Id = c.Int(),
                        Fr_Id = c.Int(),
                        It_Id = c.Int(),
                        Pt_Id = c.Int(),
                        Tr_Id = c.Int(),
                        Zh_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblImages", t => t.Ar_Id)
                .ForeignKey("dbo.TblImages", t => t.De_Id)
                .ForeignKey("dbo.TblImages", t => t.En_Id)
                .ForeignKey("dbo.TblImages", t => t.Es_Id)
                .ForeignKey("dbo.TblImages", t => t.Fr_Id)
                .ForeignKey("dbo.TblImages", t => t.It_Id)
                .ForeignKey("dbo.TblImages", t => t.Pt_Id)
                .ForeignKey("dbo.TblImages", t => t.Tr_Id)
                .ForeignKey("dbo.TblImages", t => t.Zh_Id)
                .Index(t => t.Ar_Id)
                .Index(t => t.De_Id)
                .Index(t => t.En_Id)
                .Index(t => t.Es_Id)
                .Index(t => t.Fr_Id)
                .Index(t => t.It_Id)
                .Index(t => t.Pt_Id)
                .Index(t => t.Tr_Id)
                .Index(t => t.Zh_Id);
            
            CreateTable(
                "dbo.TblLocalizedVideos",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Ar_Id = c.Int(),
                        De_Id = c.Int(),
                        En_Id = c.Int(),
                        Es_Id = c.Int(),
                        Fr_Id = c.Int(),
                        It_Id = c.Int(),
                        Pt_Id = c.Int(),
                        Tr_Id = c.Int(),
                        Zh_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblVideos", t => t.Ar_Id)
                .ForeignKey("dbo.TblVideos", t => t.De_Id)
                .ForeignKey("dbo.TblVideos", t => t.En_Id)
                .ForeignKey("dbo.TblVideos", t => t.Es_Id)
                .ForeignKey("dbo.TblVideos", t => t.Fr_Id)
                .ForeignKey("dbo.TblVideos", t => t.It_Id)
                .ForeignKey("dbo.TblVideos", t => t.Pt_Id)
                .ForeignKey("dbo.TblVideos", t => t.Tr_Id)
                .ForeignKey("dbo.TblVideos", t => t.Zh_Id)
                .Index(t => t.Ar_Id)
                .Index(t => t.De_Id)
                .Index(t => t.En_Id)
                .Index(t => t.Es_Id)
                .Index(t => t.Fr_Id)
                .Index(t => t.It_Id)
                .Index(t => t.Pt_Id)
                .Index(t => t.Tr_Id)
                .Index(t => t.Zh_Id);
            
            AddColumn("dbo.TblContents", "LocalizedVideoId", c => c.Int(nullable: true));
            AddColumn("dbo.TblContents", "LocalizedImageId", c => c.Int(nullable: true));
            CreateIndex("dbo.TblContents", "LocalizedVideoId");
            CreateIndex("dbo.TblContents", "LocalizedImageId");
            AddForeignKey("dbo.TblContents", "LocalizedImageId", "dbo.TblLocalizedImages", "Id");
            AddForeignKey("dbo.TblContents", "LocalizedVideoId", "dbo.TblLocalizedVideos", "Id");
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.TblContents", "LocalizedVideoId", "dbo.TblLocalizedVideos");
            DropForeignKey("dbo.TblLocalizedVideos", "Zh_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblLocalizedVideos", "Tr_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblLocalizedVideos", "Pt_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblLocalizedVideos", "It_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblLocalizedVideos", "Fr_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblLocalizedVideos", "Es_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblLocalizedVideos", "En_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblLocalizedVideos", "De_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblLocalizedVideos", "Ar_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblContents", "LocalizedImageId", "dbo.TblLocalizedImages");
            DropForeignKey("dbo.TblLocalizedImages", "Zh_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblLocalizedImages", "Tr_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblLocalizedImages", "Pt_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblLocalizedImages", "It_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblLocalizedImages", "Fr_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblLocalizedImages", "Es_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblLocalizedImages", "En_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblLocalizedImages", "De_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblLocalizedImages", "Ar_Id", "dbo.TblImages");
            DropIndex("dbo.TblLocalizedVideos", new[] { "Zh_Id" });
            DropIndex("dbo.TblLocalizedVideos", new[] { "Tr_Id" });
            DropIndex("dbo.TblLocalizedVideos", new[] { "Pt_Id" });
            DropIndex("dbo.TblLocalizedVideos", new[] { "It_Id" });
            DropIndex("dbo.TblLocalizedVideos", new[] { "Fr_Id" });
            DropIndex("dbo.TblLocalizedVideos", new[] { "Es_Id" });
            DropIndex("dbo.TblLocalizedVideos", new[] { "En_Id" });
            DropIndex("dbo.TblLocalizedVideos", new[] { "De_Id" });
            DropIndex("dbo.TblLocalizedVideos", new[] { "Ar_Id" });
            DropIndex("dbo.TblLocalizedImages", new[] { "Zh_Id" });
            DropIndex("dbo.TblLocalizedImages", new[] { "Tr_Id" });
            DropIndex("dbo.TblLocalizedImages", new[] { "Pt_Id" });
            DropIndex("dbo.TblLocalizedImages", new[] { "It_Id" });
            DropIndex("dbo.TblLocalizedImages", new[] { "Fr_Id" });
            DropIndex("dbo.TblLocalizedImages", new[] { "Es_Id" });
            DropIndex("dbo.TblLocalizedImages", new[] { "En_Id" });
            DropIndex("dbo.TblLocalizedImages", new[] { "De_Id" });
            DropIndex("dbo.TblLocalizedImages", new[] { "Ar_Id" });
            DropIndex("dbo.TblContents", new[] { "LocalizedImageId" });
            DropIndex("dbo.TblContents", new[] { "LocalizedVideoId" });
            DropColumn("dbo.TblContents", "LocalizedImageId");
            DropColumn("dbo.TblContents", "LocalizedVideoId");
            DropTable("dbo.TblLocalizedVideos");
            DropTable("dbo.TblLocalizedImages");
        }
    }
}
