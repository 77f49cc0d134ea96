/*
 * Adds database support for advertisements and removes it again. Up creates an advertisements
 * table tied to a project master and to four optional language rows. It then creates a placement
 * table that puts advertisements on tours with a position and a visibility flag, and adds three
 * advertisement columns to project masters. Down undoes these steps in reverse dependency order:
 * foreign keys, then indexes, then columns, then tables.
 */
namespace Database.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Advertisement : DbMigration
    {
        /// <summary>
        /// Order matters here: TblAdvertisements must exist before TblTourAdvertisements, whose
        /// AdvertisementId key references it.
        /// </summary>
        public override void Up()
        {
            // Only ProjectMasterId cascades, so deleting a project master deletes its
            // advertisements. The four language keys are nullable and get no cascade rule, so an
            // advertisement may leave any text or link unset.
            this.CreateTable(
                "dbo.TblAdvertisements",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                        Description = c.String(),
                        ImageUrl = c.String(),
                        TargetUrl = c.String(),
                        Position = c.String(),
                        Size = c.String(),
                        ProjectMasterId = c.Int(nullable: false),
                        DetailText_Id = c.Int(),
                        HeaderText_Id = c.Int(),
                        Link_Id = c.Int(),
                        LinkText_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblProjectMasters", t => t.ProjectMasterId, cascadeDelete: true)
                .ForeignKey("dbo.TblLanguages", t => t.DetailText_Id)
                .ForeignKey("dbo.TblLanguages", t => t.HeaderText_Id)
                .ForeignKey("dbo.TblLanguages", t => t.Link_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LinkText_Id)
                .Index(t => t.ProjectMasterId)
                .Index(t => t.DetailText_Id)
                .Index(t => t.HeaderText_Id)
                .Index(t => t.Link_Id)
                .Index(t => t.LinkText_Id);
            
            // Both keys cascade, so deleting either an advertisement or a tour removes its
            // placement rows. Left and Top are non-nullable single-precision coordinates, and
            // Visible is non-nullable, so every placement row needs all three.
            this.CreateTable(
                "dbo.TblTourAdvertisements",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Left = c.Single(nullable: false),
                        Top = c.Single(nullable: false),
                        Visible = c.Boolean(nullable: false),
                        AdvertisementId = c.Int(nullable: false),
                        TourId = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblAdvertisements", t => t.AdvertisementId, cascadeDelete: true)
                .ForeignKey("dbo.TblTours", t => t.TourId, cascadeDelete: true)
                .Index(t => t.TourId)
                .Index(t => t.AdvertisementId);
            
            // These columns go onto an existing table, unlike the new tables above.
            // AdvertisementAvailable is non-nullable, while the user name and password columns
            // accept null.
            AddColumn("dbo.TblProjectMasters", "AdvertisementAvailable", c => c.Boolean(nullable: false));
            AddColumn("dbo.TblProjectMasters", "AdvertisementUserName", c => c.String());
            AddColumn("dbo.TblProjectMasters", "AdvertisementPassword", c => c.String());
        }
        
        /// <summary>
        /// Foreign keys are dropped first because their indexes and the referenced tables cannot be
        /// removed while a constraint still depends on them.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.TblAdvertisements", "LinkText_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblAdvertisements", "Link_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblAdvertisements", "HeaderText_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblAdvertisements", "DetailText_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblAdvertisements", "ProjectMasterId", "dbo.TblProjectMasters");
            DropForeignKey("dbo.TblTourAdvertisements", "TourId", "dbo.TblTours");
            DropForeignKey("dbo.TblTourAdvertisements", "AdvertisementId", "dbo.TblAdvertisements");
            // Each index dropped here is one that Up created on a foreign key column, and each is
            // removed only after its key.
            DropIndex("dbo.TblTourAdvertisements", new[] { "AdvertisementId" });
            DropIndex("dbo.TblTourAdvertisements", new[] { "TourId" });
            DropIndex("dbo.TblAdvertisements", new[] { "LinkText_Id" });
            DropIndex("dbo.TblAdvertisements", new[] { "Link_Id" });
            DropIndex("dbo.TblAdvertisements", new[] { "HeaderText_Id" });
            DropIndex("dbo.TblAdvertisements", new[] { "DetailText_Id" });
            DropIndex("dbo.TblAdvertisements", new[] { "ProjectMasterId" });
            DropColumn("dbo.TblProjectMasters", "AdvertisementPassword");
            DropColumn("dbo.TblProjectMasters", "AdvertisementUserName");
            DropColumn("dbo.TblProjectMasters", "AdvertisementAvailable");
            // Tables go last, once no constraint or index remains, in the reverse of their
            // creation order.
            DropTable("dbo.TblTourAdvertisements");
            DropTable("dbo.TblAdvertisements");
        }
    }
}
