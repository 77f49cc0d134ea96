/*
 * Adds optional display settings, deactivation flags and image or language links to the project,
 * category, level, tour and postcard tables, and removes them again. Up works in three stages: it
 * adds the columns, indexes the new reference columns, then links them to TblImages or
 * TblLanguages. Down undoes the stages in reverse order, so no column is dropped while an index or
 * constraint still depends on it.
 */
namespace Database.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Update5 : DbMigration
    {
        /// <summary>
        /// Every reference column must exist before the index and foreign key that name it, which
        /// is why the column additions come first.
        /// </summary>
        public override void Up()
        {
            // The defaultValue of false fills rows that already exist, so the non-null constraint
            // holds without a data backfill.
            AddColumn("dbo.TblProjects", "Project_MapVisibleOnLoad", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.TblProjects", "Project_VrModeEnabled", c => c.Boolean(nullable: false, defaultValue: false));
            // c.String() with no arguments gives a nullable column, so existing projects simply
            // get NULL for these text settings.
            AddColumn("dbo.TblProjects", "ProjectColors_BackgroundColor", c => c.String());
            AddColumn("dbo.TblProjects", "LoadingIconGlyphicon", c => c.String());
            AddColumn("dbo.TblProjects", "MenuCategoryGlyphicon", c => c.String());
            AddColumn("dbo.TblProjects", "MenuTourGlyphicon", c => c.String());
            AddColumn("dbo.TblProjects", "MenuPoiGlyphicon", c => c.String());
            // These integer columns are nullable, so every existing row starts as NULL and the
            // foreign keys added below cannot be violated by existing data.
            AddColumn("dbo.TblProjects", "LoadingIconImage_Id", c => c.Int());
            AddColumn("dbo.TblProjects", "MenuCategoryImage_Id", c => c.Int());
            AddColumn("dbo.TblProjects", "MenuPoiImage_Id", c => c.Int());
            AddColumn("dbo.TblProjects", "MenuTourImage_Id", c => c.Int());
            AddColumn("dbo.TblProjects", "WelcomeDetailText_Id", c => c.Int());
            AddColumn("dbo.TblProjects", "WelcomeHeaderText_Id", c => c.Int());
            AddColumn("dbo.TblCategories", "IsDeactived", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.TblLevels", "IsDeactived", c => c.Boolean(nullable: false, defaultValue: false));
            // No default is given here, so existing tours get whatever value the migration SQL
            // generator supplies for a non-null int, 0 in the case of SQL Server.
            AddColumn("dbo.TblTours", "TourData_StartDirectionOfView", c => c.Int(nullable: false));
            AddColumn("dbo.TblTours", "IsCircularCourse", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("dbo.TblTours", "ImagePostcard_Id", c => c.Int());
            AddColumn("dbo.TblPostcards", "LinkWording_Id", c => c.Int());
            // With no index name given, each index gets a name derived from its table and columns;
            // the DropIndex calls in Down rely on that same derived name.
            CreateIndex("dbo.TblProjects", "LoadingIconImage_Id");
            CreateIndex("dbo.TblProjects", "MenuCategoryImage_Id");
            CreateIndex("dbo.TblProjects", "MenuPoiImage_Id");
            CreateIndex("dbo.TblProjects", "MenuTourImage_Id");
            CreateIndex("dbo.TblProjects", "WelcomeDetailText_Id");
            CreateIndex("dbo.TblProjects", "WelcomeHeaderText_Id");
            CreateIndex("dbo.TblTours", "ImagePostcard_Id");
            CreateIndex("dbo.TblPostcards", "LinkWording_Id");
            // With no constraint name given, each foreign key name is built from these arguments,
            // so the matching DropForeignKey call must pass the same tables and column.
            AddForeignKey("dbo.TblTours", "ImagePostcard_Id", "dbo.TblImages", "Id");
            AddForeignKey("dbo.TblProjects", "LoadingIconImage_Id", "dbo.TblImages", "Id");
            AddForeignKey("dbo.TblProjects", "MenuCategoryImage_Id", "dbo.TblImages", "Id");
            AddForeignKey("dbo.TblProjects", "MenuPoiImage_Id", "dbo.TblImages", "Id");
            AddForeignKey("dbo.TblProjects", "MenuTourImage_Id", "dbo.TblImages", "Id");
            // The link wording and the two welcome texts point at TblLanguages rather than at text
            // stored on the row itself.
            AddForeignKey("dbo.TblPostcards", "LinkWording_Id", "dbo.TblLanguages", "Id");
            AddForeignKey("dbo.TblProjects", "WelcomeDetailText_Id", "dbo.TblLanguages", "Id");
            AddForeignKey("dbo.TblProjects", "WelcomeHeaderText_Id", "dbo.TblLanguages", "Id");
        }
        
        /// <summary>
        /// Down must run after Up has been applied. It reverses each step, and on columns that are
        /// dropped, any data stored in them is lost.
        /// </summary>
        public override void Down()
        {
            // The constraints go first, because a column cannot be dropped while a foreign key
            // still references it.
            DropForeignKey("dbo.TblProjects", "WelcomeHeaderText_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblProjects", "WelcomeDetailText_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPostcards", "LinkWording_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblProjects", "MenuTourImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblProjects", "MenuPoiImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblProjects", "MenuCategoryImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblProjects", "LoadingIconImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblTours", "ImagePostcard_Id", "dbo.TblImages");
            // Each index is dropped before its column. Passing the column array lets the index
            // name be derived the same way as in CreateIndex.
            DropIndex("dbo.TblPostcards", new[] { "LinkWording_Id" });
            DropIndex("dbo.TblTours", new[] { "ImagePostcard_Id" });
            DropIndex("dbo.TblProjects", new[] { "WelcomeHeaderText_Id" });
            DropIndex("dbo.TblProjects", new[] { "WelcomeDetailText_Id" });
            DropIndex("dbo.TblProjects", new[] { "MenuTourImage_Id" });
            DropIndex("dbo.TblProjects", new[] { "MenuPoiImage_Id" });
            DropIndex("dbo.TblProjects", new[] { "MenuCategoryImage_Id" });
            DropIndex("dbo.TblProjects", new[] { "LoadingIconImage_Id" });
            // With their constraints and indexes gone, the columns can now be removed.
            DropColumn("dbo.TblPostcards", "LinkWording_Id");
            DropColumn("dbo.TblTours", "ImagePostcard_Id");
            DropColumn("dbo.TblTours", "IsCircularCourse");
            DropColumn("dbo.TblTours", "TourData_StartDirectionOfView");
            DropColumn("dbo.TblLevels", "IsDeactived");
            DropColumn("dbo.TblCategories", "IsDeactived");
            DropColumn("dbo.TblProjects", "WelcomeHeaderText_Id");
            DropColumn("dbo.TblProjects", "WelcomeDetailText_Id");
            DropColumn("dbo.TblProjects", "MenuTourImage_Id");
            DropColumn("dbo.TblProjects", "MenuPoiImage_Id");
            DropColumn("dbo.TblProjects", "MenuCategoryImage_Id");
            DropColumn("dbo.TblProjects", "LoadingIconImage_Id");
            DropColumn("dbo.TblProjects", "MenuPoiGlyphicon");
            DropColumn("dbo.TblProjects", "MenuTourGlyphicon");
            DropColumn("dbo.TblProjects", "MenuCategoryGlyphicon");
            DropColumn("dbo.TblProjects", "LoadingIconGlyphicon");
            DropColumn("dbo.TblProjects", "ProjectColors_BackgroundColor");
            DropColumn("dbo.TblProjects", "Project_VrModeEnabled");
            DropColumn("dbo.TblProjects", "Project_MapVisibleOnLoad");
        }
    }
}
