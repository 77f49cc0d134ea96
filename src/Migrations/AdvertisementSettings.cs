/*
 * Up first adds the new columns and then drops the old ones, and Down undoes each step in mirrored
 * order, so running Up and then Down leaves the same set of columns as before. Dropping a column
 * discards its values: Down re-creates Name, ImageUrl, Left and the rest, but it cannot bring back
 * what they held.
 */
namespace Database.Migrations
{
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// Takes the two advertisement tables from the columns the Advertisement migration made to the
    /// ones TblAdvertisement and TblTourAdvertisement map: colours instead of image and position,
    /// timing instead of placement.
    /// </summary>
    public partial class AdvertisementSettings : DbMigration
    {
        /// <summary>
        /// The six new advertisement columns are nullable strings, so every existing row gets null
        /// in each; the three new tour-advertisement columns are declared non-nullable.
        /// </summary>
        public override void Up()
        {
            AddColumn("dbo.TblAdvertisements", "InternDescription", c => c.String());
            AddColumn("dbo.TblAdvertisements", "HeaderTextColor", c => c.String());
            AddColumn("dbo.TblAdvertisements", "DetailTextColor", c => c.String());
            AddColumn("dbo.TblAdvertisements", "LinkColor", c => c.String());
            AddColumn("dbo.TblAdvertisements", "LinkBgColor", c => c.String());
            AddColumn("dbo.TblAdvertisements", "BgColor", c => c.String());
            // StartSecond and DurationInSeconds are Single, so they hold float values that can
            // carry fractions, such as 2.5.
            AddColumn("dbo.TblTourAdvertisements", "StartSecond", c => c.Single(nullable: false));
            AddColumn("dbo.TblTourAdvertisements", "DurationInSeconds", c => c.Single(nullable: false));
            AddColumn("dbo.TblTourAdvertisements", "ShowFullTour", c => c.Boolean(nullable: false));
            // Each drop discards that column's data, and no step here copies it into the new
            // columns first.
            DropColumn("dbo.TblAdvertisements", "Name");
            DropColumn("dbo.TblAdvertisements", "Description");
            DropColumn("dbo.TblAdvertisements", "ImageUrl");
            DropColumn("dbo.TblAdvertisements", "TargetUrl");
            DropColumn("dbo.TblAdvertisements", "Position");
            DropColumn("dbo.TblAdvertisements", "Size");
            DropColumn("dbo.TblTourAdvertisements", "Left");
            DropColumn("dbo.TblTourAdvertisements", "Top");
            DropColumn("dbo.TblTourAdvertisements", "Visible");
        }
        
        /// <summary>
        /// Adds back the nine dropped columns with their old types, then drops the nine that Up
        /// added; the restored string columns hold null on every existing row.
        /// </summary>
        public override void Down()
        {
            AddColumn("dbo.TblTourAdvertisements", "Visible", c => c.Boolean(nullable: false));
            AddColumn("dbo.TblTourAdvertisements", "Top", c => c.Single(nullable: false));
            AddColumn("dbo.TblTourAdvertisements", "Left", c => c.Single(nullable: false));
            AddColumn("dbo.TblAdvertisements", "Size", c => c.String());
            AddColumn("dbo.TblAdvertisements", "Position", c => c.String());
            AddColumn("dbo.TblAdvertisements", "TargetUrl", c => c.String());
            AddColumn("dbo.TblAdvertisements", "ImageUrl", c => c.String());
            AddColumn("dbo.TblAdvertisements", "Description", c => c.String());
            AddColumn("dbo.TblAdvertisements", "Name", c => c.String());
            DropColumn("dbo.TblTourAdvertisements", "ShowFullTour");
            DropColumn("dbo.TblTourAdvertisements", "DurationInSeconds");
            DropColumn("dbo.TblTourAdvertisements", "StartSecond");
            DropColumn("dbo.TblAdvertisements", "BgColor");
            DropColumn("dbo.TblAdvertisements", "LinkBgColor");
            DropColumn("dbo.TblAdvertisements", "LinkColor");
            DropColumn("dbo.TblAdvertisements", "DetailTextColor");
            DropColumn("dbo.TblAdvertisements", "HeaderTextColor");
            DropColumn("dbo.TblAdvertisements", "InternDescription");
        }
    }
}
