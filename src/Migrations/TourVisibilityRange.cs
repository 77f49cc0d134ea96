/*
 * Adds a nullable VisibilityRange column to TblTours with a 0.0 default and sets it on existing
 * rows. Down drops the column.
 */
namespace Database.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class TourVisibilityRange : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.TblTours", "VisibilityRange", c => c.Double(nullable: true, defaultValueSql: "0.0"));
            
            // Existing rows can otherwise keep NULL, because this default covers only rows
            // inserted later.
            Sql("UPDATE TblTours SET VisibilityRange = 0.0");
        }
        
        public override void Down()
        {
            DropColumn("dbo.TblTours", "VisibilityRange");
        }
    }
}
