/*
 * Defines the Entity Framework 6 context for the application's database. Each DbSet property
 * exposes one entity table for querying and adding rows, and the constructor points the context at
 * Constants.ConnectionStringV3. OnModelCreating adds the one-to-many relationships that are
 * configured explicitly, each with a nullable foreign key on the many side; the other mappings
 * come from conventions and attributes on the entity classes. A caller creates an instance, works
 * through the sets, calls SaveChanges and then disposes it, since DbContext is IDisposable.
 */
using System.Data.Entity;
using Exchange;

namespace Database
{
    public class TalvevoDb : DbContext
    {
        /// <summary>
        /// The string goes to DbContext(string), which accepts either a full connection string or
        /// the name of a connection string in the configuration file.
        /// </summary>
        public TalvevoDb() : base(Constants.ConnectionStringV3)
        {
            // Timeout in seconds for every command this instance sends, replacing the provider
            // default, so a long query fails only after 200 seconds.
            Database.CommandTimeout = 200;
        }

        /// <summary>
        /// The sets are virtual, so a subclass can override them, for example with in-memory sets.
        /// </summary>
        public virtual DbSet<TblFontSingle> TblFontsSingle { get; set; }

        public virtual DbSet<TblOverlay> TblOverlays { get; set; }

        public virtual DbSet<TblProjectMaster> TblProjectsMasters { get; set; }

        public virtual DbSet<TblSetting> TblSettings { get; set; }

        public virtual DbSet<TblPostcard> TblPostcards { get; set; }

        public virtual DbSet<TblContent> TblContents { get; set; }

        public virtual DbSet<TblLanguage> TblLanguages { get; set; }

        public virtual DbSet<TblPlayerStaticText> TblPlayerLabelTexts { get; set; }

        public virtual DbSet<TblAudio> TblAudios { get; set; }

        public virtual DbSet<TblImage> TblImages { get; set; }

        public virtual DbSet<TblTourCategory> TblTourCategories { get; set; }

        public virtual DbSet<TblTourPoi> TblTourPois { get; set; }

        public virtual DbSet<TblPoiCategory> TblPoiCategories { get; set; }

        public virtual DbSet<TblCategory> TblCategories { get; set; }

        public virtual DbSet<TblTour> TblTours { get; set; }

        public virtual DbSet<TblPoi> TblPois { get; set; }

        public virtual DbSet<TblCoordinates> TblCoordinates { get; set; }

        public virtual DbSet<TblJumpToTourActionSet> TblJumpToTourActionSet { get; set; }

        public virtual DbSet<TblLevel> TblLevel { get; set; }

        public virtual DbSet<TblProject> TblProjects { get; set; }

        public virtual DbSet<TblRectangle> TblRectangle { get; set; }

        public virtual DbSet<TblTourSyncPoints> TblTourSyncPoints { get; set; }

        public virtual DbSet<TblVideo360Container> TblVideo360Containers { get; set; }

        public virtual DbSet<TblVideo> TblVideos { get; set; }

        public virtual DbSet<TblFontFamily> TblFontFamilies { get; set; }

        public virtual DbSet<TblLink> TblLinks { get; set; }

        public virtual DbSet<TblProjectGroup> TblProjectGroups { get; set; }

        public virtual DbSet<TblAdvertisement> TblAdvertisements { get; set; }

        public virtual DbSet<TblTourAdvertisement> TblTourAdvertisements { get; set; }

        public virtual DbSet<TblLocalizedImage> TblLocalizedImages { get; set; }
        public virtual DbSet<TblLocalizedVideo> TblLocalizedVideos { get; set; }

        /// <summary>
        /// EF6 runs this once per context type while building the model and then caches the model,
        /// so a change here affects every instance. WithOptional makes each foreign key nullable,
        /// and EF6 does not turn on cascade delete for optional relationships by convention.
        /// Deleting a parent therefore does not delete its children; EF sets the keys of children
        /// it has loaded to null.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // A level may have no overlay, in which case TblLevel.OverlayId is null;
            // TblOverlay.Levels collects the levels that point at one overlay.
            modelBuilder.Entity<TblOverlay>()
                .HasMany(e => e.Levels)
                .WithOptional(e => e.Overlay)
                .HasForeignKey(e => e.OverlayId);

            modelBuilder.Entity<TblProjectMaster>()
                .HasMany(e => e.TblProjects)
                .WithOptional(e => e.ProjectMaster)
                .HasForeignKey(e => e.ProjectMasterId);

            modelBuilder.Entity<TblProject>()
                .HasMany(e => e.TblLanguages)
                .WithOptional(e => e.TblProject)
                .HasForeignKey(e => e.ProjectId);

            // TblTour gets five collections here and below, each tied back to the tour through a
            // nullable property on the child type. TblTourPoints, TblTourSyncPoints and
            // TblJumpToTourActionSet each use a property named TourId on their own child type.
            modelBuilder.Entity<TblTour>()
                .HasMany(e => e.TblTourPoints)
                .WithOptional(e => e.TblTour)
                .HasForeignKey(e => e.TourId);

            modelBuilder.Entity<TblTour>()
                .HasMany(e => e.TblTourSyncPoints)
                .WithOptional(e => e.TblTour)
                .HasForeignKey(e => e.TourId);

            modelBuilder.Entity<TblTour>()
                .HasMany(e => e.TblCategories)
                .WithOptional(e => e.TblTour)
                .HasForeignKey(e => e.TblTourId);

            modelBuilder.Entity<TblTour>()
                .HasMany(e => e.TblJumpToTourActionSet)
                .WithOptional(e => e.TblTour)
                .HasForeignKey(e => e.TourId);

            modelBuilder.Entity<TblTour>()
                .HasMany(e => e.TblPois)
                .WithOptional(e => e.TblTour)
                .HasForeignKey(e => e.TblTourId);

            // The navigation and key names here and in the TblCategory.Pois mapping below match
            // the TblPoi/TblPoiId and TblCategory/TblCategoryId pairs on TblPoiCategory, which
            // also carries ForeignKey attributes. A rename must be made in both places.
            modelBuilder.Entity<TblPoi>()
                .HasMany(e => e.TblCategories)
                .WithOptional(e => e.TblPoi)
                .HasForeignKey(e => e.TblPoiId);

            modelBuilder.Entity<TblPoi>()
                .HasMany(e => e.TblTours)
                .WithOptional(e => e.TblPoi)
                .HasForeignKey(e => e.TblPoiId);

            modelBuilder.Entity<TblCategory>()
                .HasMany(e => e.Pois)
                .WithOptional(e => e.TblCategory)
                .HasForeignKey(e => e.TblCategoryId);

            modelBuilder.Entity<TblCategory>()
                .HasMany(e => e.Tours)
                .WithOptional(e => e.TblCategory)
                .HasForeignKey(e => e.TblCategoryId);
        }
    }
}
