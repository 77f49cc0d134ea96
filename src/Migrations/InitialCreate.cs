/*
 * Up creates 26 tables, each keyed by an int identity Id, and joins them with 156 foreign keys,
 * every one on a nullable int column that gets its own non-unique index. Most user-facing text is
 * stored by reference: a column ending in _Id points at a TblLanguages row that holds the text
 * once per language. Down takes the schema apart in three passes: all foreign keys first, then all
 * indexes, then the tables in the reverse of their creation order, so no table is dropped while a
 * key still points into it.
 */
namespace Database.Migrations
{
    using System.Data.Entity.Migrations;
    
    /// <summary>
    /// The schema as it stood before Update5, which the later migrations alter.
    /// </summary>
    public partial class InitialCreate : DbMigration
    {
        /// <summary>
        /// None of the ForeignKey calls passes cascadeDelete, whose default is false, so the
        /// database refuses to delete a row while another row still points at it; dependants must
        /// be removed or have their keys set to null first. Because every key column is nullable, a
        /// row can be inserted before the rows it will point at, which the references in both
        /// directions between TblLanguages and TblProjects rely on. String columns with no
        /// maxLength carry no length limit, and a column marked nullable: false must get a value on
        /// each insert.
        /// </summary>
        public override void Up()
        {
            // A row is one translatable text: De to Pt are nine nullable columns in the same order
            // as the SupportedLanguages members, so a missing translation is just null in that
            // column. Description is required, so an insert without it fails. ProjectId ties a
            // text to a project, while TblProjects points back here through LogoImageLink_Id,
            // TagOgTitle_Id and TagOgDescription_Id, so the two tables reference each other.
            // Eleven other tables point here for their texts.
            CreateTable(
                "dbo.TblLanguages",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ContentType = c.Int(nullable: false),
                        ProjectId = c.Int(),
                        Description = c.String(nullable: false),
                        De = c.String(),
                        En = c.String(),
                        Fr = c.String(),
                        It = c.String(),
                        Zh = c.String(),
                        Ar = c.String(),
                        Es = c.String(),
                        Tr = c.String(),
                        Pt = c.String(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblProjects", t => t.ProjectId)
                .Index(t => t.ProjectId);
            
            // A project keeps its on/off choices inline and everything else by reference. The
            // AvailibleMapModes_ and Social_ columns carry the property names of
            // ExProjectAvailibleMapModes and ExProjectSocial behind a prefix, four required
            // booleans each; Program's project, with only Map set, would have true in
            // AvailibleMapModes_Map and false in the other seven. LanguagesForProject is one
            // string, which Program fills as "de;en", not a table of its own. The thirteen keys
            // reach images, music, a font family, the text set, the postcard, the master, the
            // welcome content and a zoom rectangle, all optional.
            CreateTable(
                "dbo.TblProjects",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Description = c.String(),
                        IsRelease = c.Boolean(nullable: false),
                        IsLockedForEditing = c.Boolean(nullable: false),
                        IsLockedByUserName = c.String(),
                        AvailibleMapModes_Map = c.Boolean(nullable: false),
                        AvailibleMapModes_Street = c.Boolean(nullable: false),
                        AvailibleMapModes_Hybrid = c.Boolean(nullable: false),
                        AvailibleMapModes_NoMap = c.Boolean(nullable: false),
                        Social_Facebook = c.Boolean(nullable: false),
                        Social_Twitter = c.Boolean(nullable: false),
                        Social_GooglePlus = c.Boolean(nullable: false),
                        Social_SmsOrMms = c.Boolean(nullable: false),
                        LanguagesForProject = c.String(),
                        DefaultTourManagerLanguage = c.String(),
                        FeedbackReceiverEmail = c.String(),
                        ProjectMasterId = c.Int(),
                        CssFileName = c.String(),
                        BackgroundMusic_Id = c.Int(),
                        BrowserIconImage_Id = c.Int(),
                        FontFamily_Id = c.Int(),
                        LogoImage_Id = c.Int(),
                        LogoImageLink_Id = c.Int(),
                        PlayerStaticsText_Id = c.Int(),
                        PostCardSettings_Id = c.Int(),
                        TagOgDescription_Id = c.Int(),
                        TagOgImage_Id = c.Int(),
                        TagOgTitle_Id = c.Int(),
                        WellcomeContent_Id = c.Int(),
                        ZoomRectangle_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblAudios", t => t.BackgroundMusic_Id)
                .ForeignKey("dbo.TblImages", t => t.BrowserIconImage_Id)
                .ForeignKey("dbo.TblFontFamilies", t => t.FontFamily_Id)
                .ForeignKey("dbo.TblImages", t => t.LogoImage_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LogoImageLink_Id)
                .ForeignKey("dbo.TblPlayerStaticTexts", t => t.PlayerStaticsText_Id)
                .ForeignKey("dbo.TblPostcards", t => t.PostCardSettings_Id)
                .ForeignKey("dbo.TblProjectMasters", t => t.ProjectMasterId)
                .ForeignKey("dbo.TblLanguages", t => t.TagOgDescription_Id)
                .ForeignKey("dbo.TblImages", t => t.TagOgImage_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TagOgTitle_Id)
                .ForeignKey("dbo.TblContents", t => t.WellcomeContent_Id)
                .ForeignKey("dbo.TblRectangles", t => t.ZoomRectangle_Id)
                .Index(t => t.ProjectMasterId)
                .Index(t => t.BackgroundMusic_Id)
                .Index(t => t.BrowserIconImage_Id)
                .Index(t => t.FontFamily_Id)
                .Index(t => t.LogoImage_Id)
                .Index(t => t.LogoImageLink_Id)
                .Index(t => t.PlayerStaticsText_Id)
                .Index(t => t.PostCardSettings_Id)
                .Index(t => t.TagOgDescription_Id)
                .Index(t => t.TagOgImage_Id)
                .Index(t => t.TagOgTitle_Id)
                .Index(t => t.WellcomeContent_Id)
                .Index(t => t.ZoomRectangle_Id);
            
            // An audio's main link and tag are per-language: Mp3Link_Id and Mp3Tag_Id each point
            // at a TblLanguages row, so each language can name its own file. Mp3LinkBackground and
            // Mp3TagBackground are single strings shared by all languages. Loop, AudioType and
            // ContentState are required, the last two stored as plain ints, so any enum read from
            // them must keep its numbering for existing rows to keep their meaning. Projects use
            // one audio as background music, TblContents one per item, and TblVideo360Container up
            // to seven.
            CreateTable(
                "dbo.TblAudios",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Loop = c.Boolean(nullable: false),
                        Mp3LinkBackground = c.String(),
                        Mp3TagBackground = c.String(),
                        Title = c.String(),
                        Description = c.String(),
                        AudioType = c.Int(nullable: false),
                        ContentState = c.Int(nullable: false),
                        Mp3Link_Id = c.Int(),
                        Mp3Tag_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblLanguages", t => t.Mp3Link_Id)
                .ForeignKey("dbo.TblLanguages", t => t.Mp3Tag_Id)
                .Index(t => t.Mp3Link_Id)
                .Index(t => t.Mp3Tag_Id);
            
            // Both ImageHigh and ImageLow are required, so an image row cannot be saved with only
            // one of the two resolutions. NameHigh and NameLow sit beside them as optional
            // strings, and ImageType and ContentState are required ints. The table has no keys of
            // its own but is pointed at from projects, categories, POIs, tours, the 360 video
            // container, contents, links and postcards; since no key cascades, an image still
            // referenced by any of them cannot be deleted.
            CreateTable(
                "dbo.TblImages",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ImageHigh = c.String(nullable: false),
                        ImageLow = c.String(nullable: false),
                        Name = c.String(),
                        Description = c.String(),
                        NameHigh = c.String(),
                        NameLow = c.String(),
                        ImageType = c.Int(nullable: false),
                        ContentState = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // A category belongs to a project through ProjectId and carries a header text, a
            // detail text and an image, all by reference and all optional. SortIndex is a required
            // int; nothing here makes it unique or limits its range, so two categories of one
            // project may hold the same position. Tours and POIs join categories through
            // TblTourCategories and TblPoiCategories.
            CreateTable(
                "dbo.TblCategories",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        ProjectId = c.Int(),
                        Description = c.String(),
                        SortIndex = c.Int(nullable: false),
                        DetailText_Id = c.Int(),
                        HeaderText_Id = c.Int(),
                        Image_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblLanguages", t => t.DetailText_Id)
                .ForeignKey("dbo.TblLanguages", t => t.HeaderText_Id)
                .ForeignKey("dbo.TblImages", t => t.Image_Id)
                .ForeignKey("dbo.TblProjects", t => t.ProjectId)
                .Index(t => t.ProjectId)
                .Index(t => t.DetailText_Id)
                .Index(t => t.HeaderText_Id)
                .Index(t => t.Image_Id);
            
            // Joins POIs to categories with rows that have their own identity Id rather than a key
            // made of the pair. The two indexes are separate and non-unique, so the same POI and
            // category can be linked twice, and since both columns are nullable a row may also
            // name just one side or neither. Because the keys do not cascade, a POI or category
            // can only be deleted once its rows here are gone or no longer point at it.
            CreateTable(
                "dbo.TblPoiCategories",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        TblPoiId = c.Int(),
                        TblCategoryId = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblPois", t => t.TblPoiId)
                .ForeignKey("dbo.TblCategories", t => t.TblCategoryId)
                .Index(t => t.TblPoiId)
                .Index(t => t.TblCategoryId);
            
            // Poi_VisibilityRange is a nullable double, the type of ExPoi.VisibilityRange, where
            // null means unset; TblTourPois can add a per-tour range beside it. Coordinates_Lat
            // and Coordinates_Lon are the two ExVector columns and are required, so every POI row
            // has a position. DoNotExportToPlayer is a required flag. Beyond its two texts and two
            // images, a POI may point at a level, at one TblJumpToTourActionSets row and at a
            // TblContents row through Metadata_Id; all eight keys are optional.
            CreateTable(
                "dbo.TblPois",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Poi_VisibilityRange = c.Double(),
                        Description = c.String(),
                        DoNotExportToPlayer = c.Boolean(nullable: false),
                        Coordinates_Lat = c.Double(nullable: false),
                        Coordinates_Lon = c.Double(nullable: false),
                        SortIndex = c.Int(nullable: false),
                        ProjectId = c.Int(),
                        DetailText_Id = c.Int(),
                        HeaderText_Id = c.Int(),
                        ImageMapVideo_Id = c.Int(),
                        Level_Id = c.Int(),
                        TblJumpToTourActionSet_Id = c.Int(),
                        Metadata_Id = c.Int(),
                        OverviewImage_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblLanguages", t => t.DetailText_Id)
                .ForeignKey("dbo.TblLanguages", t => t.HeaderText_Id)
                .ForeignKey("dbo.TblImages", t => t.ImageMapVideo_Id)
                .ForeignKey("dbo.TblLevels", t => t.Level_Id)
                .ForeignKey("dbo.TblJumpToTourActionSets", t => t.TblJumpToTourActionSet_Id)
                .ForeignKey("dbo.TblContents", t => t.Metadata_Id)
                .ForeignKey("dbo.TblImages", t => t.OverviewImage_Id)
                .ForeignKey("dbo.TblProjects", t => t.ProjectId)
                .Index(t => t.ProjectId)
                .Index(t => t.DetailText_Id)
                .Index(t => t.HeaderText_Id)
                .Index(t => t.ImageMapVideo_Id)
                .Index(t => t.Level_Id)
                .Index(t => t.TblJumpToTourActionSet_Id)
                .Index(t => t.Metadata_Id)
                .Index(t => t.OverviewImage_Id);
            
            // A level belongs to a project through ProjectId, and both POIs and tours point at it
            // through their Level_Id. It has an optional header text, a required SortIndex and,
            // through OverlayId, at most one TblOverlays row; nothing makes OverlayId unique, so
            // several levels may share one overlay. Removing a level first needs every POI and
            // tour that names it cleared.
            CreateTable(
                "dbo.TblLevels",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        OverlayId = c.Int(),
                        Description = c.String(),
                        SortIndex = c.Int(nullable: false),
                        ProjectId = c.Int(),
                        HeaderText_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblLanguages", t => t.HeaderText_Id)
                .ForeignKey("dbo.TblOverlays", t => t.OverlayId)
                .ForeignKey("dbo.TblProjects", t => t.ProjectId)
                .Index(t => t.OverlayId)
                .Index(t => t.ProjectId)
                .Index(t => t.HeaderText_Id);
            
            // An overlay's image link and the tag beside it are each a TblLanguages reference, so
            // every language can show its own overlay image. Title and Description are plain
            // strings, and ContentState is a required int. The table has no project column; it is
            // reached only through TblLevels.OverlayId.
            CreateTable(
                "dbo.TblOverlays",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Description = c.String(),
                        Title = c.String(),
                        ContentState = c.Int(nullable: false),
                        OverlayImagesLink_Id = c.Int(),
                        OverlayImagesLinkTag_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblLanguages", t => t.OverlayImagesLink_Id)
                .ForeignKey("dbo.TblLanguages", t => t.OverlayImagesLinkTag_Id)
                .Index(t => t.OverlayImagesLink_Id)
                .Index(t => t.OverlayImagesLinkTag_Id);
            
            // A tour has the same text, image, level, sort index, description and export flag
            // columns as a POI, and adds TourUiData as one unbounded string, an optional 360 video
            // container and a zoom rectangle. TourIconPosition_Id points into TblCoordinates, the
            // table that also holds the route points through its TourId, so tours and coordinates
            // reference each other, and the schema does not keep an icon row apart from route
            // rows. Program adds three points to a tour, saves, and reads them back to compute the
            // tour's length.
            CreateTable(
                "dbo.TblTours",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        SortIndex = c.Int(nullable: false),
                        Description = c.String(),
                        TourUiData = c.String(),
                        ProjectId = c.Int(),
                        DoNotExportToPlayer = c.Boolean(nullable: false),
                        DetailText_Id = c.Int(),
                        HeaderText_Id = c.Int(),
                        ImageMapVideo_Id = c.Int(),
                        Level_Id = c.Int(),
                        OverviewImage_Id = c.Int(),
                        TblVideo360Container_Id = c.Int(),
                        TourIconPosition_Id = c.Int(),
                        ZoomRectangle_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblLanguages", t => t.DetailText_Id)
                .ForeignKey("dbo.TblLanguages", t => t.HeaderText_Id)
                .ForeignKey("dbo.TblImages", t => t.ImageMapVideo_Id)
                .ForeignKey("dbo.TblLevels", t => t.Level_Id)
                .ForeignKey("dbo.TblImages", t => t.OverviewImage_Id)
                .ForeignKey("dbo.TblProjects", t => t.ProjectId)
                .ForeignKey("dbo.TblVideo360Container", t => t.TblVideo360Container_Id)
                .ForeignKey("dbo.TblCoordinates", t => t.TourIconPosition_Id)
                .ForeignKey("dbo.TblRectangles", t => t.ZoomRectangle_Id)
                .Index(t => t.ProjectId)
                .Index(t => t.DetailText_Id)
                .Index(t => t.HeaderText_Id)
                .Index(t => t.ImageMapVideo_Id)
                .Index(t => t.Level_Id)
                .Index(t => t.OverviewImage_Id)
                .Index(t => t.TblVideo360Container_Id)
                .Index(t => t.TourIconPosition_Id)
                .Index(t => t.ZoomRectangle_Id);
            
            // The tour side of categories, built exactly like TblPoiCategories: its own identity
            // Id, two nullable keys and two separate non-unique indexes, so a tour can be linked
            // to the same category twice and a row can name only one side. Deleting a tour or a
            // category waits on these rows.
            CreateTable(
                "dbo.TblTourCategories",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        TblTourId = c.Int(),
                        TblCategoryId = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblTours", t => t.TblTourId)
                .ForeignKey("dbo.TblCategories", t => t.TblCategoryId)
                .Index(t => t.TblTourId)
                .Index(t => t.TblCategoryId);
            
            // An action set points at one tour through TourId and carries a required Millisecond
            // and an optional ZoomLevel, both doubles, so a value like 1500.5 fits. POIs refer to
            // a set through TblPois.TblJumpToTourActionSet_Id, so one set may serve several POIs
            // while each POI names at most one. A tour with sets pointing at it cannot be deleted
            // until they are removed or repointed.
            CreateTable(
                "dbo.TblJumpToTourActionSets",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Millisecond = c.Double(nullable: false),
                        ZoomLevel = c.Double(),
                        TourId = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblTours", t => t.TourId)
                .Index(t => t.TourId);
            
            // Joins tours to POIs and carries one value of its own, PoiVisibilityRangeTour, a
            // nullable double beside the POI's Poi_VisibilityRange, so a POI can hold one range in
            // general and another on a given tour. As with the category links, nothing stops a
            // tour and a POI from being linked twice, and either key may be null.
            CreateTable(
                "dbo.TblTourPois",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        TblTourId = c.Int(),
                        TblPoiId = c.Int(),
                        PoiVisibilityRangeTour = c.Double(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblTours", t => t.TblTourId)
                .ForeignKey("dbo.TblPois", t => t.TblPoiId)
                .Index(t => t.TblTourId)
                .Index(t => t.TblPoiId);
            
            // Each row is one point: Vector_Lat and Vector_Lon are the required ExVector columns,
            // in degrees, and TourId optionally ties the point to a tour. The table has no sort
            // column, so the identity Id is the only order it offers; Program reads a tour's
            // points ordered by Id before passing them to the distance calculation, so points are
            // taken in the order of their Ids. Tours also point in here through
            // TourIconPosition_Id.
            CreateTable(
                "dbo.TblCoordinates",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Vector_Lat = c.Double(nullable: false),
                        Vector_Lon = c.Double(nullable: false),
                        TourId = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblTours", t => t.TourId)
                .Index(t => t.TourId);
            
            // Sync points are kept apart from route points: Longitude and Latitude are plain
            // required doubles, in that column order and not a Vector_ pair, and Altitude is
            // optional. TimeId is a required int; with no unique index over TourId and TimeId, one
            // tour can store two points for the same TimeId.
            CreateTable(
                "dbo.TblTourSyncPoints",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        TimeId = c.Int(nullable: false),
                        Longitude = c.Double(nullable: false),
                        Latitude = c.Double(nullable: false),
                        Altitude = c.Double(),
                        TourId = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblTours", t => t.TourId)
                .Index(t => t.TourId);
            
            // A container gathers up to four video renditions, VideoHigh, VideoMedium, VideoLow
            // and VideoMobile, each a TblVideos row; a default image; and seven audio slots,
            // Tbl1Audio360_Id to Tbl6Audio360_Id plus TblAudioSingle_Id, all pointing into
            // TblAudios. Every slot is optional, so any subset may be filled, and one audio row
            // may sit in several slots. VideoLength and VideoHostType are required ints; the
            // thumbnail is a link and a name, not an image row. Tours reach a container through
            // TblTours.TblVideo360Container_Id.
            CreateTable(
                "dbo.TblVideo360Container",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        VideoThumbnailLink = c.String(),
                        VideoThumbnailName = c.String(),
                        VideoLength = c.Int(nullable: false),
                        Description = c.String(),
                        Title = c.String(),
                        VideoHostType = c.Int(nullable: false),
                        DefaultVideoImage_Id = c.Int(),
                        Tbl1Audio360_Id = c.Int(),
                        Tbl2Audio360_Id = c.Int(),
                        Tbl3Audio360_Id = c.Int(),
                        Tbl4Audio360_Id = c.Int(),
                        Tbl5Audio360_Id = c.Int(),
                        Tbl6Audio360_Id = c.Int(),
                        TblAudioSingle_Id = c.Int(),
                        VideoHigh_Id = c.Int(),
                        VideoLow_Id = c.Int(),
                        VideoMedium_Id = c.Int(),
                        VideoMobile_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblImages", t => t.DefaultVideoImage_Id)
                .ForeignKey("dbo.TblAudios", t => t.Tbl1Audio360_Id)
                .ForeignKey("dbo.TblAudios", t => t.Tbl2Audio360_Id)
                .ForeignKey("dbo.TblAudios", t => t.Tbl3Audio360_Id)
                .ForeignKey("dbo.TblAudios", t => t.Tbl4Audio360_Id)
                .ForeignKey("dbo.TblAudios", t => t.Tbl5Audio360_Id)
                .ForeignKey("dbo.TblAudios", t => t.Tbl6Audio360_Id)
                .ForeignKey("dbo.TblAudios", t => t.TblAudioSingle_Id)
                .ForeignKey("dbo.TblVideos", t => t.VideoHigh_Id)
                .ForeignKey("dbo.TblVideos", t => t.VideoLow_Id)
                .ForeignKey("dbo.TblVideos", t => t.VideoMedium_Id)
                .ForeignKey("dbo.TblVideos", t => t.VideoMobile_Id)
                .Index(t => t.DefaultVideoImage_Id)
                .Index(t => t.Tbl1Audio360_Id)
                .Index(t => t.Tbl2Audio360_Id)
                .Index(t => t.Tbl3Audio360_Id)
                .Index(t => t.Tbl4Audio360_Id)
                .Index(t => t.Tbl5Audio360_Id)
                .Index(t => t.Tbl6Audio360_Id)
                .Index(t => t.TblAudioSingle_Id)
                .Index(t => t.VideoHigh_Id)
                .Index(t => t.VideoLow_Id)
                .Index(t => t.VideoMedium_Id)
                .Index(t => t.VideoMobile_Id);
            
            // A video row is one file: Link, OriginalName and Tag are single strings, not
            // TblLanguages references, so a video has the same link in every language. VideoType
            // and ContentState are required ints. The table points nowhere; TblVideo360Container
            // and TblContents point into it, and since neither key cascades, a video they still
            // use cannot be deleted.
            CreateTable(
                "dbo.TblVideos",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Link = c.String(),
                        OriginalName = c.String(),
                        Tag = c.String(),
                        Description = c.String(),
                        Title = c.String(),
                        VideoType = c.Int(nullable: false),
                        ContentState = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // A rectangle is four required doubles, LeftTop_Lat, LeftTop_Lon, RightBotton_Lat and
            // RightBotton_Lon, whose prefixes are the property names of ExBoundingBox. Projects
            // and tours each point at one through ZoomRectangle_Id; nothing stops two of them from
            // sharing a row, in which case changing the row changes both zooms. Deleting a
            // rectangle waits until no project or tour names it.
            CreateTable(
                "dbo.TblRectangles",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LeftTop_Lat = c.Double(nullable: false),
                        LeftTop_Lon = c.Double(nullable: false),
                        RightBotton_Lat = c.Double(nullable: false),
                        RightBotton_Lon = c.Double(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            // A content row is one item whose kind is the required int ContentType; read as
            // EnumContentType, 0 is Audio and 6 is LocalizedMovie, so inserting a new member
            // before LocalizedMovie would make stored sixes read as the new member. AutoPlay is a
            // required flag. The item may point at an audio, an image, a video and a TblLanguages
            // text, all optional, and the schema does not tie which of them must be set to the
            // kind. Projects use a content row as welcome content and POIs use one as metadata.
            CreateTable(
                "dbo.TblContents",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Description = c.String(),
                        ContentType = c.Int(nullable: false),
                        AutoPlay = c.Boolean(nullable: false),
                        Audio_Id = c.Int(),
                        Content_Id = c.Int(),
                        Image_Id = c.Int(),
                        Video_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblAudios", t => t.Audio_Id)
                .ForeignKey("dbo.TblLanguages", t => t.Content_Id)
                .ForeignKey("dbo.TblImages", t => t.Image_Id)
                .ForeignKey("dbo.TblVideos", t => t.Video_Id)
                .Index(t => t.Audio_Id)
                .Index(t => t.Content_Id)
                .Index(t => t.Image_Id)
                .Index(t => t.Video_Id);
            
            // A font family has a required Name of at most 50 characters and a required
            // IsBuildInWebFont flag, and may point at two TblFontSingles rows, Bold_Id and
            // Regular_Id. Both are optional, so a family can exist with no files at all, and the
            // same file row may serve as both. Projects pick a family through FontFamily_Id.
            CreateTable(
                "dbo.TblFontFamilies",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 50),
                        IsBuildInWebFont = c.Boolean(nullable: false),
                        Bold_Id = c.Int(),
                        Regular_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblFontSingles", t => t.Bold_Id)
                .ForeignKey("dbo.TblFontSingles", t => t.Regular_Id)
                .Index(t => t.Bold_Id)
                .Index(t => t.Regular_Id);
            
            // One font in three formats: EOT, WOFF and TTF each get a link and a name, six
            // optional strings in all. The table has no keys of its own; only TblFontFamilies
            // points here, twice per family, and a file row still named by a family cannot be
            // deleted.
            CreateTable(
                "dbo.TblFontSingles",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        EotLink = c.String(),
                        WoffLink = c.String(),
                        TtfLink = c.String(),
                        EotName = c.String(),
                        WoffName = c.String(),
                        TtfName = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            // A link belongs to a project and is ordered by SortIndex, which, as with categories,
            // is not unique. Link_Id and Title_Id point into TblLanguages, so both the target and
            // its title can differ per language, while Glyphicon and Name are single strings.
            // LinkType and LinkBehavior are required ints, and an optional image can go with the
            // link.
            CreateTable(
                "dbo.TblLinks",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        SortIndex = c.Int(nullable: false),
                        ProjectId = c.Int(),
                        Glyphicon = c.String(),
                        LinkType = c.Int(nullable: false),
                        LinkBehavior = c.Int(nullable: false),
                        Name = c.String(),
                        Image_Id = c.Int(),
                        Link_Id = c.Int(),
                        Title_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblImages", t => t.Image_Id)
                .ForeignKey("dbo.TblLanguages", t => t.Link_Id)
                .ForeignKey("dbo.TblProjects", t => t.ProjectId)
                .ForeignKey("dbo.TblLanguages", t => t.Title_Id)
                .Index(t => t.ProjectId)
                .Index(t => t.Image_Id)
                .Index(t => t.Link_Id)
                .Index(t => t.Title_Id);
            
            // A text set is 72 optional references into TblLanguages and nothing else, each column
            // with its own index, so a fully filled set points at up to 72 TblLanguages rows,
            // fewer where columns share a row. The column names match the properties of
            // ExPlayerStaticText, except LanguageText_Id, which has no property there. The table
            // has no project column; a project reaches its set through
            // TblProjects.PlayerStaticsText_Id, which Program fills from
            // DbLanguage.GetDefaultStaticText after the project's first save.
            CreateTable(
                "dbo.TblPlayerStaticTexts",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        BrowserNotSupported_Id = c.Int(),
                        GlobalMenuAgbItem_Id = c.Int(),
                        GlobalMenuCancelItem_Id = c.Int(),
                        GlobalMenuFaqItem_Id = c.Int(),
                        GlobalMenuFeedbackItem_Id = c.Int(),
                        GlobalMenuLanguageItem_Id = c.Int(),
                        LabelBackgroundMusic_Id = c.Int(),
                        LabelCategories_Id = c.Int(),
                        LabelFeedbackEmail_Id = c.Int(),
                        LabelFeedbackMessage_Id = c.Int(),
                        LabelFeedbackName_Id = c.Int(),
                        LabelFeedbackSend_Id = c.Int(),
                        LabelFeedbackTitle_Id = c.Int(),
                        LabelLevel_Id = c.Int(),
                        LabelNo_Id = c.Int(),
                        LabelOff_Id = c.Int(),
                        LabelOn_Id = c.Int(),
                        LabelPois_Id = c.Int(),
                        LabelSwitchFullScreen_Id = c.Int(),
                        LabelTours_Id = c.Int(),
                        LabelVisibleInCard_Id = c.Int(),
                        LabelYes_Id = c.Int(),
                        LanguageText_Id = c.Int(),
                        LikeLinkQuickinfo_Id = c.Int(),
                        MapModeHybrid_Id = c.Int(),
                        MapModeMap_Id = c.Int(),
                        MapModeNoMap_Id = c.Int(),
                        MapModeStreet_Id = c.Int(),
                        MessageFeedbackSendFailed_Id = c.Int(),
                        MessageFeedbackSendSuccessful_Id = c.Int(),
                        ProjectTitle_Id = c.Int(),
                        SearchPlaceholderText_Id = c.Int(),
                        SmsShareText_Id = c.Int(),
                        SuccessCopyToClipboard_Id = c.Int(),
                        TooltipAltitudeChart_Id = c.Int(),
                        TooltipAudioMute_Id = c.Int(),
                        TooltipAudioUnmute_Id = c.Int(),
                        TooltipCategoryItemMenu_Id = c.Int(),
                        TooltipClipboard_Id = c.Int(),
                        TooltipClose_Id = c.Int(),
                        TooltipFacebook_Id = c.Int(),
                        TooltipGlobalMenu_Id = c.Int(),
                        TooltipGooglePlus_Id = c.Int(),
                        TooltipHome_Id = c.Int(),
                        TooltipLogo_Id = c.Int(),
                        TooltipMap_Id = c.Int(),
                        TooltipMapSettings_Id = c.Int(),
                        TooltipMinimizeMainElement_Id = c.Int(),
                        TooltipPoiItemMenu_Id = c.Int(),
                        TooltipPostcard_Id = c.Int(),
                        TooltipRemoveFilter_Id = c.Int(),
                        TooltipSearch_Id = c.Int(),
                        TooltipShare_Id = c.Int(),
                        TooltipSmsOrMms_Id = c.Int(),
                        TooltipTourItemMenu_Id = c.Int(),
                        TooltipTwitter_Id = c.Int(),
                        TooltipVideoFullscreen_Id = c.Int(),
                        TooltipVideoHamburgerMenu_Id = c.Int(),
                        TooltipVideoMinimize_Id = c.Int(),
                        TooltipVideoPause_Id = c.Int(),
                        TooltipVideoPlay_Id = c.Int(),
                        TooltipVideoPointsMenu_Id = c.Int(),
                        TooltipVideoSettings_Id = c.Int(),
                        ValErrorMailFormatWrong_Id = c.Int(),
                        ValErrorMailRequired_Id = c.Int(),
                        ValErrorMessageRequired_Id = c.Int(),
                        ValErrorNameRequired_Id = c.Int(),
                        ValErrorTitleRequired_Id = c.Int(),
                        VideoQualityAuto_Id = c.Int(),
                        VideoQualityHigh_Id = c.Int(),
                        VideoQualityLow_Id = c.Int(),
                        VideoQualityMedium_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblLanguages", t => t.BrowserNotSupported_Id)
                .ForeignKey("dbo.TblLanguages", t => t.GlobalMenuAgbItem_Id)
                .ForeignKey("dbo.TblLanguages", t => t.GlobalMenuCancelItem_Id)
                .ForeignKey("dbo.TblLanguages", t => t.GlobalMenuFaqItem_Id)
                .ForeignKey("dbo.TblLanguages", t => t.GlobalMenuFeedbackItem_Id)
                .ForeignKey("dbo.TblLanguages", t => t.GlobalMenuLanguageItem_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelBackgroundMusic_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelCategories_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelFeedbackEmail_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelFeedbackMessage_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelFeedbackName_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelFeedbackSend_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelFeedbackTitle_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelLevel_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelNo_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelOff_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelOn_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelPois_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelSwitchFullScreen_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelTours_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelVisibleInCard_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LabelYes_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LanguageText_Id)
                .ForeignKey("dbo.TblLanguages", t => t.LikeLinkQuickinfo_Id)
                .ForeignKey("dbo.TblLanguages", t => t.MapModeHybrid_Id)
                .ForeignKey("dbo.TblLanguages", t => t.MapModeMap_Id)
                .ForeignKey("dbo.TblLanguages", t => t.MapModeNoMap_Id)
                .ForeignKey("dbo.TblLanguages", t => t.MapModeStreet_Id)
                .ForeignKey("dbo.TblLanguages", t => t.MessageFeedbackSendFailed_Id)
                .ForeignKey("dbo.TblLanguages", t => t.MessageFeedbackSendSuccessful_Id)
                .ForeignKey("dbo.TblLanguages", t => t.ProjectTitle_Id)
                .ForeignKey("dbo.TblLanguages", t => t.SearchPlaceholderText_Id)
                .ForeignKey("dbo.TblLanguages", t => t.SmsShareText_Id)
                .ForeignKey("dbo.TblLanguages", t => t.SuccessCopyToClipboard_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipAltitudeChart_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipAudioMute_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipAudioUnmute_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipCategoryItemMenu_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipClipboard_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipClose_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipFacebook_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipGlobalMenu_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipGooglePlus_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipHome_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipLogo_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipMap_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipMapSettings_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipMinimizeMainElement_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipPoiItemMenu_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipPostcard_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipRemoveFilter_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipSearch_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipShare_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipSmsOrMms_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipTourItemMenu_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipTwitter_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipVideoFullscreen_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipVideoHamburgerMenu_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipVideoMinimize_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipVideoPause_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipVideoPlay_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipVideoPointsMenu_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TooltipVideoSettings_Id)
                .ForeignKey("dbo.TblLanguages", t => t.ValErrorMailFormatWrong_Id)
                .ForeignKey("dbo.TblLanguages", t => t.ValErrorMailRequired_Id)
                .ForeignKey("dbo.TblLanguages", t => t.ValErrorMessageRequired_Id)
                .ForeignKey("dbo.TblLanguages", t => t.ValErrorNameRequired_Id)
                .ForeignKey("dbo.TblLanguages", t => t.ValErrorTitleRequired_Id)
                .ForeignKey("dbo.TblLanguages", t => t.VideoQualityAuto_Id)
                .ForeignKey("dbo.TblLanguages", t => t.VideoQualityHigh_Id)
                .ForeignKey("dbo.TblLanguages", t => t.VideoQualityLow_Id)
                .ForeignKey("dbo.TblLanguages", t => t.VideoQualityMedium_Id)
                .Index(t => t.BrowserNotSupported_Id)
                .Index(t => t.GlobalMenuAgbItem_Id)
                .Index(t => t.GlobalMenuCancelItem_Id)
                .Index(t => t.GlobalMenuFaqItem_Id)
                .Index(t => t.GlobalMenuFeedbackItem_Id)
                .Index(t => t.GlobalMenuLanguageItem_Id)
                .Index(t => t.LabelBackgroundMusic_Id)
                .Index(t => t.LabelCategories_Id)
                .Index(t => t.LabelFeedbackEmail_Id)
                .Index(t => t.LabelFeedbackMessage_Id)
                .Index(t => t.LabelFeedbackName_Id)
                .Index(t => t.LabelFeedbackSend_Id)
                .Index(t => t.LabelFeedbackTitle_Id)
                .Index(t => t.LabelLevel_Id)
                .Index(t => t.LabelNo_Id)
                .Index(t => t.LabelOff_Id)
                .Index(t => t.LabelOn_Id)
                .Index(t => t.LabelPois_Id)
                .Index(t => t.LabelSwitchFullScreen_Id)
                .Index(t => t.LabelTours_Id)
                .Index(t => t.LabelVisibleInCard_Id)
                .Index(t => t.LabelYes_Id)
                .Index(t => t.LanguageText_Id)
                .Index(t => t.LikeLinkQuickinfo_Id)
                .Index(t => t.MapModeHybrid_Id)
                .Index(t => t.MapModeMap_Id)
                .Index(t => t.MapModeNoMap_Id)
                .Index(t => t.MapModeStreet_Id)
                .Index(t => t.MessageFeedbackSendFailed_Id)
                .Index(t => t.MessageFeedbackSendSuccessful_Id)
                .Index(t => t.ProjectTitle_Id)
                .Index(t => t.SearchPlaceholderText_Id)
                .Index(t => t.SmsShareText_Id)
                .Index(t => t.SuccessCopyToClipboard_Id)
                .Index(t => t.TooltipAltitudeChart_Id)
                .Index(t => t.TooltipAudioMute_Id)
                .Index(t => t.TooltipAudioUnmute_Id)
                .Index(t => t.TooltipCategoryItemMenu_Id)
                .Index(t => t.TooltipClipboard_Id)
                .Index(t => t.TooltipClose_Id)
                .Index(t => t.TooltipFacebook_Id)
                .Index(t => t.TooltipGlobalMenu_Id)
                .Index(t => t.TooltipGooglePlus_Id)
                .Index(t => t.TooltipHome_Id)
                .Index(t => t.TooltipLogo_Id)
                .Index(t => t.TooltipMap_Id)
                .Index(t => t.TooltipMapSettings_Id)
                .Index(t => t.TooltipMinimizeMainElement_Id)
                .Index(t => t.TooltipPoiItemMenu_Id)
                .Index(t => t.TooltipPostcard_Id)
                .Index(t => t.TooltipRemoveFilter_Id)
                .Index(t => t.TooltipSearch_Id)
                .Index(t => t.TooltipShare_Id)
                .Index(t => t.TooltipSmsOrMms_Id)
                .Index(t => t.TooltipTourItemMenu_Id)
                .Index(t => t.TooltipTwitter_Id)
                .Index(t => t.TooltipVideoFullscreen_Id)
                .Index(t => t.TooltipVideoHamburgerMenu_Id)
                .Index(t => t.TooltipVideoMinimize_Id)
                .Index(t => t.TooltipVideoPause_Id)
                .Index(t => t.TooltipVideoPlay_Id)
                .Index(t => t.TooltipVideoPointsMenu_Id)
                .Index(t => t.TooltipVideoSettings_Id)
                .Index(t => t.ValErrorMailFormatWrong_Id)
                .Index(t => t.ValErrorMailRequired_Id)
                .Index(t => t.ValErrorMessageRequired_Id)
                .Index(t => t.ValErrorNameRequired_Id)
                .Index(t => t.ValErrorTitleRequired_Id)
                .Index(t => t.VideoQualityAuto_Id)
                .Index(t => t.VideoQualityHigh_Id)
                .Index(t => t.VideoQualityLow_Id)
                .Index(t => t.VideoQualityMedium_Id);
            
            // Postcard settings are ten optional text references into TblLanguages and one image,
            // PostcardImage_Id, into TblImages; there are no plain columns besides Id. A project
            // reaches its settings through TblProjects.PostCardSettings_Id, which Program fills
            // from DbLanguage.GetDefaultPostcard. Since the row has no project column, two
            // projects could point at the same settings, and a change to them would show in both.
            CreateTable(
                "dbo.TblPostcards",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        FailMessage_Id = c.Int(),
                        FromMailDisplayname_Id = c.Int(),
                        MessageDisplayname_Id = c.Int(),
                        PostcardImage_Id = c.Int(),
                        SendDisplayname_Id = c.Int(),
                        SuccessMessage_Id = c.Int(),
                        TitleDisplayname_Id = c.Int(),
                        ToMailDisplayname_Id = c.Int(),
                        ValFromMailRequired_Id = c.Int(),
                        ValMessageRequired_Id = c.Int(),
                        ValToMailRequired_Id = c.Int(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.TblLanguages", t => t.FailMessage_Id)
                .ForeignKey("dbo.TblLanguages", t => t.FromMailDisplayname_Id)
                .ForeignKey("dbo.TblLanguages", t => t.MessageDisplayname_Id)
                .ForeignKey("dbo.TblImages", t => t.PostcardImage_Id)
                .ForeignKey("dbo.TblLanguages", t => t.SendDisplayname_Id)
                .ForeignKey("dbo.TblLanguages", t => t.SuccessMessage_Id)
                .ForeignKey("dbo.TblLanguages", t => t.TitleDisplayname_Id)
                .ForeignKey("dbo.TblLanguages", t => t.ToMailDisplayname_Id)
                .ForeignKey("dbo.TblLanguages", t => t.ValFromMailRequired_Id)
                .ForeignKey("dbo.TblLanguages", t => t.ValMessageRequired_Id)
                .ForeignKey("dbo.TblLanguages", t => t.ValToMailRequired_Id)
                .Index(t => t.FailMessage_Id)
                .Index(t => t.FromMailDisplayname_Id)
                .Index(t => t.MessageDisplayname_Id)
                .Index(t => t.PostcardImage_Id)
                .Index(t => t.SendDisplayname_Id)
                .Index(t => t.SuccessMessage_Id)
                .Index(t => t.TitleDisplayname_Id)
                .Index(t => t.ToMailDisplayname_Id)
                .Index(t => t.ValFromMailRequired_Id)
                .Index(t => t.ValMessageRequired_Id)
                .Index(t => t.ValToMailRequired_Id);
            
            // A master groups projects, which point at it through TblProjects.ProjectMasterId.
            // Name is required and holds at most 150 characters; Commissionnumber is optional with
            // at most 50, and VirtualDirectory is unbounded. Program creates two masters and hands
            // both Ids to DbClone.CloneProject. The key does not cascade, so a master that still
            // has projects cannot be deleted.
            CreateTable(
                "dbo.TblProjectMasters",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(nullable: false, maxLength: 150),
                        Commissionnumber = c.String(maxLength: 50),
                        VirtualDirectory = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            // Settings are key and value pairs, both required, with Key capped at 50 characters
            // and Value unbounded. No index is created on Key, unique or otherwise, so the schema
            // accepts the same key twice and a lookup by key reads the whole table. No other table
            // points here.
            CreateTable(
                "dbo.TblSettings",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Key = c.String(nullable: false, maxLength: 50),
                        Value = c.String(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
        }
        
        /// <summary>
        /// Every call finds its object by the names Up used: DropForeignKey by dependent table,
        /// column and principal table, and DropIndex by table and column list, from which EF
        /// rebuilds the default constraint and index names. Renaming a column in Up without
        /// changing the matching call here would make Down fail on that object. All data in the 26
        /// tables is lost, and no step here copies it elsewhere.
        /// </summary>
        public override void Down()
        {
            // The pass starts on TblProjects' own keys; dropping TblLanguages.ProjectId among them
            // cuts one direction of the loop between languages and projects before any text-set or
            // postcard key is touched.
            DropForeignKey("dbo.TblProjects", "ZoomRectangle_Id", "dbo.TblRectangles");
            DropForeignKey("dbo.TblProjects", "WellcomeContent_Id", "dbo.TblContents");
            DropForeignKey("dbo.TblLanguages", "ProjectId", "dbo.TblProjects");
            DropForeignKey("dbo.TblProjects", "TagOgTitle_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblProjects", "TagOgImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblProjects", "TagOgDescription_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblProjects", "ProjectMasterId", "dbo.TblProjectMasters");
            // The project's key to its postcard settings is dropped just before the eleven keys of
            // TblPostcards, and the same pattern repeats for the text set below.
            DropForeignKey("dbo.TblProjects", "PostCardSettings_Id", "dbo.TblPostcards");
            DropForeignKey("dbo.TblPostcards", "ValToMailRequired_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPostcards", "ValMessageRequired_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPostcards", "ValFromMailRequired_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPostcards", "ToMailDisplayname_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPostcards", "TitleDisplayname_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPostcards", "SuccessMessage_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPostcards", "SendDisplayname_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPostcards", "PostcardImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblPostcards", "MessageDisplayname_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPostcards", "FromMailDisplayname_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPostcards", "FailMessage_Id", "dbo.TblLanguages");
            // The project's key to its text set comes first, then all 72 keys of
            // TblPlayerStaticTexts in reverse alphabetical order of column; each must name its
            // column exactly as Up did.
            DropForeignKey("dbo.TblProjects", "PlayerStaticsText_Id", "dbo.TblPlayerStaticTexts");
            DropForeignKey("dbo.TblPlayerStaticTexts", "VideoQualityMedium_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "VideoQualityLow_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "VideoQualityHigh_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "VideoQualityAuto_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "ValErrorTitleRequired_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "ValErrorNameRequired_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "ValErrorMessageRequired_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "ValErrorMailRequired_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "ValErrorMailFormatWrong_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipVideoSettings_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipVideoPointsMenu_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipVideoPlay_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipVideoPause_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipVideoMinimize_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipVideoHamburgerMenu_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipVideoFullscreen_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipTwitter_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipTourItemMenu_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipSmsOrMms_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipShare_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipSearch_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipRemoveFilter_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipPostcard_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipPoiItemMenu_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipMinimizeMainElement_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipMapSettings_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipMap_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipLogo_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipHome_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipGooglePlus_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipGlobalMenu_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipFacebook_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipClose_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipClipboard_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipCategoryItemMenu_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipAudioUnmute_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipAudioMute_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "TooltipAltitudeChart_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "SuccessCopyToClipboard_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "SmsShareText_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "SearchPlaceholderText_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "ProjectTitle_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "MessageFeedbackSendSuccessful_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "MessageFeedbackSendFailed_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "MapModeStreet_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "MapModeNoMap_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "MapModeMap_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "MapModeHybrid_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LikeLinkQuickinfo_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LanguageText_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelYes_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelVisibleInCard_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelTours_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelSwitchFullScreen_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelPois_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelOn_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelOff_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelNo_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelLevel_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelFeedbackTitle_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelFeedbackSend_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelFeedbackName_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelFeedbackMessage_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelFeedbackEmail_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelCategories_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "LabelBackgroundMusic_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "GlobalMenuLanguageItem_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "GlobalMenuFeedbackItem_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "GlobalMenuFaqItem_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "GlobalMenuCancelItem_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "GlobalMenuAgbItem_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPlayerStaticTexts", "BrowserNotSupported_Id", "dbo.TblLanguages");
            // The last two project keys for the logo, into TblLanguages and TblImages, then the
            // link keys, including TblLinks.ProjectId.
            DropForeignKey("dbo.TblProjects", "LogoImageLink_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblProjects", "LogoImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblLinks", "Title_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblLinks", "ProjectId", "dbo.TblProjects");
            DropForeignKey("dbo.TblLinks", "Link_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblLinks", "Image_Id", "dbo.TblImages");
            // Font keys: the family's two keys to TblFontSingles, with TblProjects.FontFamily_Id
            // between them, so no font table is referenced once these three are gone.
            DropForeignKey("dbo.TblFontFamilies", "Regular_Id", "dbo.TblFontSingles");
            DropForeignKey("dbo.TblProjects", "FontFamily_Id", "dbo.TblFontFamilies");
            DropForeignKey("dbo.TblFontFamilies", "Bold_Id", "dbo.TblFontSingles");
            // Category keys: both join tables' category side and TblCategories.ProjectId; the
            // category's own text and image keys follow further down.
            DropForeignKey("dbo.TblTourCategories", "TblCategoryId", "dbo.TblCategories");
            DropForeignKey("dbo.TblCategories", "ProjectId", "dbo.TblProjects");
            DropForeignKey("dbo.TblPoiCategories", "TblCategoryId", "dbo.TblCategories");
            // POI keys begin with the POI side of the tour and category join tables, then the
            // POI's project, overview image and metadata keys.
            DropForeignKey("dbo.TblTourPois", "TblPoiId", "dbo.TblPois");
            DropForeignKey("dbo.TblPois", "ProjectId", "dbo.TblProjects");
            DropForeignKey("dbo.TblPoiCategories", "TblPoiId", "dbo.TblPois");
            DropForeignKey("dbo.TblPois", "OverviewImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblPois", "Metadata_Id", "dbo.TblContents");
            // With TblPois.Metadata_Id gone, the four keys from TblContents to videos, images,
            // texts and audio follow, leaving contents unreferenced, since
            // TblProjects.WellcomeContent_Id was dropped at the start.
            DropForeignKey("dbo.TblContents", "Video_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblContents", "Image_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblContents", "Content_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblContents", "Audio_Id", "dbo.TblAudios");
            // Tour keys open with ZoomRectangle_Id and TourIconPosition_Id; the second removes the
            // tour-to-coordinates direction, and TblCoordinates.TourId below removes the other.
            DropForeignKey("dbo.TblTours", "ZoomRectangle_Id", "dbo.TblRectangles");
            DropForeignKey("dbo.TblTours", "TourIconPosition_Id", "dbo.TblCoordinates");
            // The container's twelve keys, with the tour's key to the container dropped in their
            // midst; after them no key into TblVideos or out of the container is left.
            DropForeignKey("dbo.TblVideo360Container", "VideoMobile_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblVideo360Container", "VideoMedium_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblVideo360Container", "VideoLow_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblVideo360Container", "VideoHigh_Id", "dbo.TblVideos");
            DropForeignKey("dbo.TblTours", "TblVideo360Container_Id", "dbo.TblVideo360Container");
            DropForeignKey("dbo.TblVideo360Container", "TblAudioSingle_Id", "dbo.TblAudios");
            DropForeignKey("dbo.TblVideo360Container", "Tbl6Audio360_Id", "dbo.TblAudios");
            DropForeignKey("dbo.TblVideo360Container", "Tbl5Audio360_Id", "dbo.TblAudios");
            DropForeignKey("dbo.TblVideo360Container", "Tbl4Audio360_Id", "dbo.TblAudios");
            DropForeignKey("dbo.TblVideo360Container", "Tbl3Audio360_Id", "dbo.TblAudios");
            DropForeignKey("dbo.TblVideo360Container", "Tbl2Audio360_Id", "dbo.TblAudios");
            DropForeignKey("dbo.TblVideo360Container", "Tbl1Audio360_Id", "dbo.TblAudios");
            DropForeignKey("dbo.TblVideo360Container", "DefaultVideoImage_Id", "dbo.TblImages");
            // Keys of the tables that hang off a tour, then the tour's project key, the POI's key
            // to action sets, and the tour's category, image, level and text keys.
            DropForeignKey("dbo.TblTourSyncPoints", "TourId", "dbo.TblTours");
            DropForeignKey("dbo.TblCoordinates", "TourId", "dbo.TblTours");
            DropForeignKey("dbo.TblTours", "ProjectId", "dbo.TblProjects");
            DropForeignKey("dbo.TblTourPois", "TblTourId", "dbo.TblTours");
            DropForeignKey("dbo.TblJumpToTourActionSets", "TourId", "dbo.TblTours");
            DropForeignKey("dbo.TblPois", "TblJumpToTourActionSet_Id", "dbo.TblJumpToTourActionSets");
            DropForeignKey("dbo.TblTourCategories", "TblTourId", "dbo.TblTours");
            DropForeignKey("dbo.TblTours", "OverviewImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblTours", "Level_Id", "dbo.TblLevels");
            DropForeignKey("dbo.TblTours", "ImageMapVideo_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblTours", "HeaderText_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblTours", "DetailText_Id", "dbo.TblLanguages");
            // Level and overlay keys, with TblPois.Level_Id among them; TblTours.Level_Id went
            // just before, so TblLevels and TblOverlays end up unreferenced.
            DropForeignKey("dbo.TblLevels", "ProjectId", "dbo.TblProjects");
            DropForeignKey("dbo.TblPois", "Level_Id", "dbo.TblLevels");
            DropForeignKey("dbo.TblOverlays", "OverlayImagesLinkTag_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblOverlays", "OverlayImagesLink_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblLevels", "OverlayId", "dbo.TblOverlays");
            DropForeignKey("dbo.TblLevels", "HeaderText_Id", "dbo.TblLanguages");
            // The POI's remaining image and text keys, then the category's.
            DropForeignKey("dbo.TblPois", "ImageMapVideo_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblPois", "HeaderText_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblPois", "DetailText_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblCategories", "Image_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblCategories", "HeaderText_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblCategories", "DetailText_Id", "dbo.TblLanguages");
            // The last four keys: the project's browser icon and background music, and the audio's
            // two references into TblLanguages. After these no foreign key remains anywhere in the
            // schema.
            DropForeignKey("dbo.TblProjects", "BrowserIconImage_Id", "dbo.TblImages");
            DropForeignKey("dbo.TblProjects", "BackgroundMusic_Id", "dbo.TblAudios");
            DropForeignKey("dbo.TblAudios", "Mp3Tag_Id", "dbo.TblLanguages");
            DropForeignKey("dbo.TblAudios", "Mp3Link_Id", "dbo.TblLanguages");
            // The index pass drops, table by table, the index Up put on each key column, within
            // each table in the reverse of Up's order, starting with TblPostcards' eleven.
            DropIndex("dbo.TblPostcards", new[] { "ValToMailRequired_Id" });
            DropIndex("dbo.TblPostcards", new[] { "ValMessageRequired_Id" });
            DropIndex("dbo.TblPostcards", new[] { "ValFromMailRequired_Id" });
            DropIndex("dbo.TblPostcards", new[] { "ToMailDisplayname_Id" });
            DropIndex("dbo.TblPostcards", new[] { "TitleDisplayname_Id" });
            DropIndex("dbo.TblPostcards", new[] { "SuccessMessage_Id" });
            DropIndex("dbo.TblPostcards", new[] { "SendDisplayname_Id" });
            DropIndex("dbo.TblPostcards", new[] { "PostcardImage_Id" });
            DropIndex("dbo.TblPostcards", new[] { "MessageDisplayname_Id" });
            DropIndex("dbo.TblPostcards", new[] { "FromMailDisplayname_Id" });
            DropIndex("dbo.TblPostcards", new[] { "FailMessage_Id" });
            // The 72 indexes of TblPlayerStaticTexts, one per text column.
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "VideoQualityMedium_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "VideoQualityLow_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "VideoQualityHigh_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "VideoQualityAuto_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "ValErrorTitleRequired_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "ValErrorNameRequired_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "ValErrorMessageRequired_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "ValErrorMailRequired_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "ValErrorMailFormatWrong_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipVideoSettings_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipVideoPointsMenu_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipVideoPlay_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipVideoPause_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipVideoMinimize_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipVideoHamburgerMenu_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipVideoFullscreen_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipTwitter_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipTourItemMenu_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipSmsOrMms_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipShare_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipSearch_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipRemoveFilter_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipPostcard_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipPoiItemMenu_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipMinimizeMainElement_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipMapSettings_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipMap_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipLogo_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipHome_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipGooglePlus_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipGlobalMenu_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipFacebook_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipClose_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipClipboard_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipCategoryItemMenu_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipAudioUnmute_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipAudioMute_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "TooltipAltitudeChart_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "SuccessCopyToClipboard_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "SmsShareText_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "SearchPlaceholderText_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "ProjectTitle_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "MessageFeedbackSendSuccessful_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "MessageFeedbackSendFailed_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "MapModeStreet_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "MapModeNoMap_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "MapModeMap_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "MapModeHybrid_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LikeLinkQuickinfo_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LanguageText_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelYes_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelVisibleInCard_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelTours_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelSwitchFullScreen_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelPois_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelOn_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelOff_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelNo_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelLevel_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelFeedbackTitle_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelFeedbackSend_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelFeedbackName_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelFeedbackMessage_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelFeedbackEmail_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelCategories_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "LabelBackgroundMusic_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "GlobalMenuLanguageItem_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "GlobalMenuFeedbackItem_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "GlobalMenuFaqItem_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "GlobalMenuCancelItem_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "GlobalMenuAgbItem_Id" });
            DropIndex("dbo.TblPlayerStaticTexts", new[] { "BrowserNotSupported_Id" });
            // Link, font and content indexes. Tables that Up gave no index, such as TblImages,
            // TblVideos, TblFontSingles, TblRectangles, TblProjectMasters and TblSettings, have no
            // entry in this pass.
            DropIndex("dbo.TblLinks", new[] { "Title_Id" });
            DropIndex("dbo.TblLinks", new[] { "Link_Id" });
            DropIndex("dbo.TblLinks", new[] { "Image_Id" });
            DropIndex("dbo.TblLinks", new[] { "ProjectId" });
            DropIndex("dbo.TblFontFamilies", new[] { "Regular_Id" });
            DropIndex("dbo.TblFontFamilies", new[] { "Bold_Id" });
            DropIndex("dbo.TblContents", new[] { "Video_Id" });
            DropIndex("dbo.TblContents", new[] { "Image_Id" });
            DropIndex("dbo.TblContents", new[] { "Content_Id" });
            DropIndex("dbo.TblContents", new[] { "Audio_Id" });
            // The container's twelve indexes, then those of sync points, coordinates, tour POIs,
            // action sets and tour categories.
            DropIndex("dbo.TblVideo360Container", new[] { "VideoMobile_Id" });
            DropIndex("dbo.TblVideo360Container", new[] { "VideoMedium_Id" });
            DropIndex("dbo.TblVideo360Container", new[] { "VideoLow_Id" });
            DropIndex("dbo.TblVideo360Container", new[] { "VideoHigh_Id" });
            DropIndex("dbo.TblVideo360Container", new[] { "TblAudioSingle_Id" });
            DropIndex("dbo.TblVideo360Container", new[] { "Tbl6Audio360_Id" });
            DropIndex("dbo.TblVideo360Container", new[] { "Tbl5Audio360_Id" });
            DropIndex("dbo.TblVideo360Container", new[] { "Tbl4Audio360_Id" });
            DropIndex("dbo.TblVideo360Container", new[] { "Tbl3Audio360_Id" });
            DropIndex("dbo.TblVideo360Container", new[] { "Tbl2Audio360_Id" });
            DropIndex("dbo.TblVideo360Container", new[] { "Tbl1Audio360_Id" });
            DropIndex("dbo.TblVideo360Container", new[] { "DefaultVideoImage_Id" });
            DropIndex("dbo.TblTourSyncPoints", new[] { "TourId" });
            DropIndex("dbo.TblCoordinates", new[] { "TourId" });
            DropIndex("dbo.TblTourPois", new[] { "TblPoiId" });
            DropIndex("dbo.TblTourPois", new[] { "TblTourId" });
            DropIndex("dbo.TblJumpToTourActionSets", new[] { "TourId" });
            DropIndex("dbo.TblTourCategories", new[] { "TblCategoryId" });
            DropIndex("dbo.TblTourCategories", new[] { "TblTourId" });
            // TblTours' nine indexes, then those of overlays and levels.
            DropIndex("dbo.TblTours", new[] { "ZoomRectangle_Id" });
            DropIndex("dbo.TblTours", new[] { "TourIconPosition_Id" });
            DropIndex("dbo.TblTours", new[] { "TblVideo360Container_Id" });
            DropIndex("dbo.TblTours", new[] { "OverviewImage_Id" });
            DropIndex("dbo.TblTours", new[] { "Level_Id" });
            DropIndex("dbo.TblTours", new[] { "ImageMapVideo_Id" });
            DropIndex("dbo.TblTours", new[] { "HeaderText_Id" });
            DropIndex("dbo.TblTours", new[] { "DetailText_Id" });
            DropIndex("dbo.TblTours", new[] { "ProjectId" });
            DropIndex("dbo.TblOverlays", new[] { "OverlayImagesLinkTag_Id" });
            DropIndex("dbo.TblOverlays", new[] { "OverlayImagesLink_Id" });
            DropIndex("dbo.TblLevels", new[] { "HeaderText_Id" });
            DropIndex("dbo.TblLevels", new[] { "ProjectId" });
            DropIndex("dbo.TblLevels", new[] { "OverlayId" });
            // POI, POI-category, category and audio indexes.
            DropIndex("dbo.TblPois", new[] { "OverviewImage_Id" });
            DropIndex("dbo.TblPois", new[] { "Metadata_Id" });
            DropIndex("dbo.TblPois", new[] { "TblJumpToTourActionSet_Id" });
            DropIndex("dbo.TblPois", new[] { "Level_Id" });
            DropIndex("dbo.TblPois", new[] { "ImageMapVideo_Id" });
            DropIndex("dbo.TblPois", new[] { "HeaderText_Id" });
            DropIndex("dbo.TblPois", new[] { "DetailText_Id" });
            DropIndex("dbo.TblPois", new[] { "ProjectId" });
            DropIndex("dbo.TblPoiCategories", new[] { "TblCategoryId" });
            DropIndex("dbo.TblPoiCategories", new[] { "TblPoiId" });
            DropIndex("dbo.TblCategories", new[] { "Image_Id" });
            DropIndex("dbo.TblCategories", new[] { "HeaderText_Id" });
            DropIndex("dbo.TblCategories", new[] { "DetailText_Id" });
            DropIndex("dbo.TblCategories", new[] { "ProjectId" });
            DropIndex("dbo.TblAudios", new[] { "Mp3Tag_Id" });
            DropIndex("dbo.TblAudios", new[] { "Mp3Link_Id" });
            // TblProjects' thirteen indexes, and last the single index on TblLanguages.ProjectId.
            DropIndex("dbo.TblProjects", new[] { "ZoomRectangle_Id" });
            DropIndex("dbo.TblProjects", new[] { "WellcomeContent_Id" });
            DropIndex("dbo.TblProjects", new[] { "TagOgTitle_Id" });
            DropIndex("dbo.TblProjects", new[] { "TagOgImage_Id" });
            DropIndex("dbo.TblProjects", new[] { "TagOgDescription_Id" });
            DropIndex("dbo.TblProjects", new[] { "PostCardSettings_Id" });
            DropIndex("dbo.TblProjects", new[] { "PlayerStaticsText_Id" });
            DropIndex("dbo.TblProjects", new[] { "LogoImageLink_Id" });
            DropIndex("dbo.TblProjects", new[] { "LogoImage_Id" });
            DropIndex("dbo.TblProjects", new[] { "FontFamily_Id" });
            DropIndex("dbo.TblProjects", new[] { "BrowserIconImage_Id" });
            DropIndex("dbo.TblProjects", new[] { "BackgroundMusic_Id" });
            DropIndex("dbo.TblProjects", new[] { "ProjectMasterId" });
            DropIndex("dbo.TblLanguages", new[] { "ProjectId" });
            // Tables now go in exactly the reverse of the order Up created them, starting with
            // TblSettings; with no keys left, no drop here can be refused because of a reference,
            // and each drop discards the table's rows.
            DropTable("dbo.TblSettings");
            DropTable("dbo.TblProjectMasters");
            DropTable("dbo.TblPostcards");
            DropTable("dbo.TblPlayerStaticTexts");
            DropTable("dbo.TblLinks");
            DropTable("dbo.TblFontSingles");
            DropTable("dbo.TblFontFamilies");
            DropTable("dbo.TblContents");
            DropTable("dbo.TblRectangles");
            DropTable("dbo.TblVideos");
            DropTable("dbo.TblVideo360Container");
            DropTable("dbo.TblTourSyncPoints");
            DropTable("dbo.TblCoordinates");
            DropTable("dbo.TblTourPois");
            DropTable("dbo.TblJumpToTourActionSets");
            DropTable("dbo.TblTourCategories");
            // TblTours is dropped after the five tables that held a tour key column, and before
            // the overlays, levels and POIs that Up created ahead of it.
            DropTable("dbo.TblTours");
            DropTable("dbo.TblOverlays");
            DropTable("dbo.TblLevels");
            DropTable("dbo.TblPois");
            DropTable("dbo.TblPoiCategories");
            DropTable("dbo.TblCategories");
            DropTable("dbo.TblImages");
            DropTable("dbo.TblAudios");
            // TblProjects and TblLanguages, the first two tables Up created, go last.
            DropTable("dbo.TblProjects");
            DropTable("dbo.TblLanguages");
        }
    }
}
