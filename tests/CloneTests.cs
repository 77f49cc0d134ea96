/*
 * Integration tests for DbClone that run against a real EF context. Each test builds its rows
 * through TalvevoDb, calls a clone method, then reopens a fresh context to check which rows the
 * copy got of its own and which it shares with the source. SourceProject is the common starting
 * point: it fills a project with texts, images, a level, categories, an advertisement, tours and
 * POIs, saving in three rounds so each round can refer to rows saved before it. Every test makes
 * its own masters, so looking copies up by master id finds only that test's rows, even though all
 * tests share one database.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Database.Enums;
using Database.Helper;
using Exchange.Enums;
using Exchange.Export;
using Xunit;

namespace Database.Tests
{
    /// <summary>
    /// Joins the collection whose fixture points EF at the shared test database. xUnit runs tests
    /// of one collection one after another, so only the concurrency test below has two clones
    /// running at once.
    /// </summary>
    [Collection("Database")]
    [Trait("Category", "Database")]
    public class CloneTests
    {
        /// <summary>
        /// Builds the coordinate value used for rectangles, route points and POI positions.
        /// </summary>
        private static ExVector Point(double lat, double lon)
        {
            return new ExVector { Lat = lat, Lon = lon };
        }

        /// <summary>
        /// Creates a text row owned by the project, with the German text derived from the English
        /// one. Copies can then be compared through En, and ownership checked through ProjectId.
        /// </summary>
        private static TblLanguage Text(TblProject project, string english)
        {
            return new TblLanguage { En = english, De = english + " (de)", TblProject = project, Description = "TEST", ContentType = EnumLanguageContentType.Text };
        }

        /// <summary>
        /// Both image variants come from one name, so an asserted value such as "logo-high" shows
        /// which image row a copy points to.
        /// </summary>
        private static TblImage Image(string name)
        {
            return new TblImage { ImageHigh = name + "-high", ImageLow = name + "-low" };
        }

        /// <summary>
        /// Saves a master in its own short-lived context and returns only its id. Callers therefore
        /// pass ids between contexts rather than tracked entities.
        /// </summary>
        private static int Master(string name)
        {
            using (var db = new TalvevoDb())
            {
                var master = db.TblProjectsMasters.Add(new TblProjectMaster { Name = name });
                db.SaveChanges();
                return master.Id;
            }
        }

        /// <summary>
        /// A project with every part that a clone copies or shares, saved in the steps that its
        /// references allow.
        /// </summary>
        private static int SourceProject(int masterId)
        {
            using (var db = new TalvevoDb())
            {
                // Find loads the master into this context, so the project and the advertisement
                // attach to the existing row instead of adding a new master.
                var master = db.TblProjectsMasters.Find(masterId);
                var project = DatabaseFixture.Project(master, "Source");
                project.LogoImage = Image("logo");
                project.ZoomRectangle = new TblRectangle { LeftTop = Point(48, 8), RightBotton = Point(47, 9) };
                project.FontFamily = new TblFontFamily { Name = "Sans" };
                // First round: the project with its own logo, zoom rectangle and font family. This
                // save gives the project its Id before the default static texts and postcard
                // settings are built from it.
                db.TblProjects.Add(project);
                db.SaveChanges();

                project.PlayerStaticsText = DbLanguage.GetDefaultStaticText(project);
                project.PostCardSettings = DbLanguage.GetDefaultPostcard(project);
                // The postcard settings row is expected to be copied, while this postcard image
                // stays shared with the copy.
                project.PostCardSettings.PostcardImage = Image("postcard");
                project.LogoImageLink = Text(project, "logo link");
                project.WelcomeHeaderText = Text(project, "welcome");
                project.WelcomeDetailText = Text(project, "welcome detail");
                project.TagOgTitle = Text(project, "og title");
                project.TagOgDescription = Text(project, "og description");
                // The copy is expected to share the background music row, and to get its own
                // welcome content that still shares the image, audio and video rows.
                project.BackgroundMusic = new TblAudio { Mp3Link = Text(project, "music.mp3"), Mp3Tag = Text(project, "music") };
                project.WellcomeContent = new TblContent
                {
                    ContentType = EnumContentType.Figure,
                    Content = Text(project, "welcome content"),
                    Image = Image("welcome"),
                    Audio = new TblAudio { Mp3LinkBackground = "welcome.mp3" },
                    Video = new TblVideo { Link = "welcome.mp4" }
                };
                // Second round: a link, the level, two categories, an advertisement and a 360
                // video container. They are saved before the tours that refer to them.
                db.TblLinks.Add(new TblLink { TblProject = project, Title = Text(project, "link"), Link = Text(project, "https://example.org"), Image = Image("link") });
                var level = db.TblLevel.Add(new TblLevel { TblProject = project, HeaderText = Text(project, "level"), Overlay = new TblOverlay { Title = "overlay" } });
                // ToList runs the Select at once so both categories are added here; the tours and
                // POIs below index categories[0] and categories[1].
                var categories = Enumerable.Range(1, 2)
                    .Select(i => db.TblCategories.Add(new TblCategory { TblProject = project, HeaderText = Text(project, "category " + i), DetailText = Text(project, "category detail " + i) }))
                    .ToList();
                // The advertisement belongs to the master, not the project, so a clone into
                // another master has to give the copied tours an advertisement of that master.
                var advertisement = db.TblAdvertisements.Add(new TblAdvertisement
                {
                    ProjectMaster = master,
                    InternDescription = "advertisement",
                    HeaderText = Text(project, "ad"),
                    DetailText = Text(project, "ad detail"),
                    LinkText = Text(project, "ad link"),
                    Link = Text(project, "https://example.org/ad")
                });
                var video = db.TblVideo360Containers.Add(new TblVideo360Container { Title = "360" });
                db.SaveChanges();

                // Third round: two tours, each with three route points at latitudes 47.1, 47.2 and
                // 47.3, an icon position, two sync points, one category and one advertisement
                // link. Tour i starts its view at 90·i degrees, so 90 and 180. ToList runs the
                // lambda now, because the POIs below use tours[0] and tours[1].
                var tours = Enumerable.Range(1, 2).Select(i =>
                {
                    var tour = db.TblTours.Add(new TblTour
                    {
                        TblProject = project,
                        Description = "tour " + i,
                        TourData = new ExTour { StartDirectionOfView = 90 * i },
                        Level = level,
                        HeaderText = Text(project, "tour " + i),
                        DetailText = Text(project, "tour detail " + i),
                        OverviewImage = Image("tour " + i),
                        TblVideo360Container = video,
                        ZoomRectangle = new TblRectangle { LeftTop = Point(48, 8), RightBotton = Point(47, 9) },
                        TourIconPosition = new TblCoordinates { Vector = Point(47.5, 8.5) }
                    });
                    foreach (var lat in new[] { 47.1, 47.2, 47.3 })
                        tour.TblTourPoints.Add(new TblCoordinates { Vector = Point(lat, 8 + i) });
                    tour.TblTourSyncPoints.Add(new TblTourSyncPoints { TimeId = 1, Latitude = 47.1, Longitude = 8 + i });
                    // Only the second sync point has an altitude, so comparing sorted altitudes
                    // checks that both the null and the 400 are copied.
                    tour.TblTourSyncPoints.Add(new TblTourSyncPoints { TimeId = 2, Latitude = 47.3, Longitude = 8 + i, Altitude = 400 });
                    // Tour 1 gets category 1 and tour 2 gets category 2.
                    tour.TblCategories.Add(new TblTourCategory { TblCategory = categories[i - 1] });
                    db.TblTourAdvertisements.Add(new TblTourAdvertisement { Tour = tour, Advertisement = advertisement, StartSecond = 1.5f, DurationInSeconds = 10 });
                    return tour;
                }).ToList();
                db.SaveChanges();

                // The POIs come after the tours are saved because each one links to tour 1, and
                // POI 1 also jumps to tour 2.
                for (var i = 1; i <= 2; i++)
                {
                    var poi = db.TblPois.Add(new TblPoi
                    {
                        TblProject = project,
                        Description = "poi " + i,
                        Poi = new ExPoi { VisibilityRange = 100 },
                        Coordinates = Point(47.2, 8 + i),
                        Level = level,
                        HeaderText = Text(project, "poi " + i),
                        DetailText = Text(project, "poi detail " + i),
                        Metadata = new TblContent
                        {
                            ContentType = EnumContentType.LocalizedImage,
                            Content = Text(project, "poi caption " + i),
                            LocalizedImage = new TblLocalizedImage { De = Image("de " + i), En = Image("en " + i) }
                        }
                    });
                    // Skip(i - 1) gives POI 1 both categories and POI 2 only the second.
                    foreach (var category in categories.Skip(i - 1))
                        poi.TblCategories.Add(new TblPoiCategory { TblCategory = category });
                    // Both POIs link to tour 1, with visibility ranges 50 and 100, so tour 1 ends
                    // up with two POI links.
                    poi.TblTours.Add(new TblTourPoi { TblTour = tours[0], PoiVisibilityRangeTour = 50 * i });
                    // Only POI 1 has a jump action. It targets tour 2 after 2500 ms at zoom level
                    // 3.
                    if (i == 1)
                        poi.TblJumpToTourActionSet = new TblJumpToTourActionSet { TblTour = tours[1], Millisecond = 2500, ZoomLevel = 3 };
                }
                db.SaveChanges();
                return project.Id;
            }
        }

        /// <summary>
        /// Route points come back from the database in no fixed order, so their latitudes are
        /// sorted before two routes are compared.
        /// </summary>
        private static List<double> Route(TblTour tour)
        {
            return tour.TblTourPoints.Select(p => p.Vector.Lat).OrderBy(l => l).ToList();
        }

        /// <summary>
        /// Clones a full project into a second master under a new name. It checks, part by part,
        /// which rows the copy gets of its own and which it shares, and that the source stays as it
        /// was.
        /// </summary>
        [Fact]
        public void CloneProject_CopiesTheProjectIntoTheMaster()
        {
            var sourceMaster = Master("Source master");
            var destinationMaster = Master("Destination master");
            var sourceId = SourceProject(sourceMaster);
            // The coordinate count is taken before cloning, so the assertion below measures only
            // the rows the clone adds.
            int coordinates;
            using (var db = new TalvevoDb())
                coordinates = db.TblCoordinates.Count();

            DbClone.CloneProject(sourceId, destinationMaster, "Copy");

            using (var db = new TalvevoDb())
            {
                // Each copied tour adds its three route points and its icon position, once.
                Assert.Equal(coordinates + 2 * 4, db.TblCoordinates.Count());
                var source = db.TblProjects.Single(p => p.Id == sourceId);
                var copy = db.TblProjects.Single(p => p.ProjectMasterId == destinationMaster);
                Assert.Equal("Copy", copy.Description);
                Assert.False(copy.IsRelease);
                Assert.Equal("Source", source.Description);

                // Every text is copied once, as a row of the clone; the source keeps its own.
                Assert.Equal(source.TblLanguages.Select(l => l.En).OrderBy(t => t), copy.TblLanguages.Select(l => l.En).OrderBy(t => t));
                // No text Id appears in both sets, so the copy refers to none of the source's text
                // rows.
                Assert.Empty(copy.TblLanguages.Select(l => l.Id).Intersect(source.TblLanguages.Select(l => l.Id)));
                // The copied default static texts must still resolve through GetStaticTextPlayer.
                Assert.Equal("Cancel", DbLanguage.GetStaticTextPlayer(copy.PlayerStaticsText, "en", "de").GlobalMenuCancelItem);
                Assert.Equal(copy.Id, copy.PostCardSettings.LinkWording.ProjectId);
                Assert.Equal(copy.Id, copy.WellcomeContent.Content.ProjectId);
                Assert.Equal(copy.Id, copy.WelcomeHeaderText.ProjectId);

                // Own copies of the project's images and zoom rectangle.
                Assert.NotEqual(source.LogoImage.Id, copy.LogoImage.Id);
                Assert.Equal("logo-high", copy.LogoImage.ImageHigh);
                Assert.NotEqual(source.ZoomRectangle.Id, copy.ZoomRectangle.Id);

                // Shared rows.
                Assert.Equal(source.FontFamily.Id, copy.FontFamily.Id);
                Assert.Equal(source.BackgroundMusic.Id, copy.BackgroundMusic.Id);
                Assert.Equal(copy.Id, copy.BackgroundMusic.Mp3Link.ProjectId);
                Assert.NotEqual(source.WellcomeContent.Id, copy.WellcomeContent.Id);
                Assert.Equal(source.WellcomeContent.Image.Id, copy.WellcomeContent.Image.Id);
                Assert.Equal(source.WellcomeContent.Audio.Id, copy.WellcomeContent.Audio.Id);
                Assert.Equal(source.WellcomeContent.Video.Id, copy.WellcomeContent.Video.Id);
                Assert.NotEqual(source.PostCardSettings.Id, copy.PostCardSettings.Id);
                Assert.Equal(source.PostCardSettings.PostcardImage.Id, copy.PostCardSettings.PostcardImage.Id);

                Assert.Equal("https://example.org", copy.Links.Single().Link.En);
                var level = copy.Levels.Single();
                Assert.NotEqual(source.Levels.Single().Id, level.Id);
                // The level row is copied, but its overlay is shared.
                Assert.Equal(source.Levels.Single().OverlayId, level.OverlayId);
                Assert.Equal(2, copy.Categories.Count);

                // Single fails unless exactly one advertisement now belongs to the destination
                // master; each copied tour's link is then checked against it.
                var advertisement = db.TblAdvertisements.Single(a => a.ProjectMasterId == destinationMaster);
                foreach (var tour in copy.Tours)
                {
                    // Tours are paired by description, since their Ids differ and the collections
                    // have no fixed order.
                    var original = source.Tours.Single(t => t.Description == tour.Description);
                    // Assert.Same works because one context gives one instance per row. The copied
                    // tour must point at the copy's level, not the source's.
                    Assert.Same(level, tour.Level);
                    Assert.Equal(original.TourData.StartDirectionOfView, tour.TourData.StartDirectionOfView);
                    Assert.NotEqual(original.ZoomRectangle.Id, tour.ZoomRectangle.Id);
                    Assert.Equal(Route(original), Route(tour));
                    Assert.Equal(original.TblTourSyncPoints.Select(p => p.Altitude).OrderBy(a => a), tour.TblTourSyncPoints.Select(p => p.Altitude).OrderBy(a => a));
                    Assert.NotEqual(original.TourIconPosition.Id, tour.TourIconPosition.Id);
                    Assert.Equal(47.5, tour.TourIconPosition.Vector.Lat);
                    Assert.Equal(original.TblVideo360Container.Id, tour.TblVideo360Container.Id);
                    // Each copied tour's category must belong to the copy, not to the source.
                    Assert.Equal(copy.Id, tour.TblCategories.Single().TblCategory.ProjectId);
                    Assert.Same(advertisement, tour.TourAdvertisements.Single().Advertisement);
                    Assert.Equal(10, tour.TourAdvertisements.Single().DurationInSeconds);
                }

                foreach (var poi in copy.Pois)
                {
                    var original = source.Pois.Single(p => p.Description == poi.Description);
                    Assert.Same(level, poi.Level);
                    // The POI metadata and its localized image row are copied, while the language
                    // images inside stay shared.
                    Assert.NotEqual(original.Metadata.Id, poi.Metadata.Id);
                    Assert.Equal(copy.Id, poi.Metadata.Content.ProjectId);
                    Assert.NotEqual(original.Metadata.LocalizedImage.Id, poi.Metadata.LocalizedImage.Id);
                    Assert.Equal(original.Metadata.LocalizedImage.De.Id, poi.Metadata.LocalizedImage.De.Id);
                    Assert.Equal(original.Metadata.LocalizedImage.En.Id, poi.Metadata.LocalizedImage.En.Id);
                    Assert.Null(poi.Metadata.LocalizedImage.Fr);
                    Assert.Equal(original.TblCategories.Count, poi.TblCategories.Count);
                    Assert.All(poi.TblCategories, c => Assert.Equal(copy.Id, c.TblCategory.ProjectId));
                    var tourLink = poi.TblTours.Single();
                    Assert.Equal(copy.Id, tourLink.TblTour.ProjectId);
                    // The POI's link is remapped to the copy's tour 1 and keeps its visibility
                    // range.
                    Assert.Equal(original.TblTours.Single().PoiVisibilityRangeTour, tourLink.PoiVisibilityRangeTour);
                }
                // POI 1's jump must target the copy's tour 2 rather than the source's tour 2.
                var jump = copy.Pois.Single(p => p.Description == "poi 1").TblJumpToTourActionSet;
                Assert.Equal("tour 2", jump.TblTour.Description);
                Assert.Equal(copy.Id, jump.TblTour.ProjectId);
                Assert.Equal(2500, jump.Millisecond);

                // The source keeps its own parts.
                Assert.Equal(2, source.Tours.Count);
                // The source's tours still point at the advertisement of the source master.
                Assert.All(source.Tours, t => Assert.Equal(sourceMaster, t.TourAdvertisements.Single().Advertisement.ProjectMasterId));
                Assert.Equal(sourceId, source.Pois.Single(p => p.Description == "poi 1").TblJumpToTourActionSet.TblTour.ProjectId);
            }
        }

        /// <summary>
        /// Clears two texts in the source's postcard and static texts, then checks that the clone
        /// leaves them null while still copying the other texts of the same rows.
        /// </summary>
        [Fact]
        public void CloneProject_LeavesUnsetTextsUnset()
        {
            var master = Master("Unset texts master");
            var sourceId = SourceProject(master);
            using (var db = new TalvevoDb())
            {
                // Include loads the two references, so that setting them to null is tracked as a
                // change and saved.
                var source = db.TblProjects.Include(p => p.PostCardSettings.LinkWording)
                    .Include(p => p.PlayerStaticsText.LinkedProjectsButtonTitle)
                    .Single(p => p.Id == sourceId);
                source.PostCardSettings.LinkWording = null;
                source.PlayerStaticsText.LinkedProjectsButtonTitle = null;
                db.SaveChanges();
            }

            DbClone.CloneProject(sourceId, master);

            using (var db = new TalvevoDb())
            {
                // The copy lives in the same master, so it is found as that master's project that
                // is not the source.
                var copy = db.TblProjects.Single(p => p.ProjectMasterId == master && p.Id != sourceId);
                Assert.Null(copy.PostCardSettings.LinkWording);
                Assert.Equal(copy.Id, copy.PostCardSettings.FailMessage.ProjectId);
                Assert.Null(copy.PlayerStaticsText.LinkedProjectsButtonTitle);
                Assert.Equal("Cancel", DbLanguage.GetStaticTextPlayer(copy.PlayerStaticsText, "en", "de").GlobalMenuCancelItem);
            }
        }

        /// <summary>
        /// Cloning into the source's own master must reuse that master's advertisement rather than
        /// add another.
        /// </summary>
        [Fact]
        public void CloneProject_IntoTheSameMasterKeepsTheAdvertisements()
        {
            var master = Master("Shared master");
            var sourceId = SourceProject(master);

            // No name is passed, and the assertions below expect the copy to keep the source's
            // description "Source".
            DbClone.CloneProject(sourceId, master);

            using (var db = new TalvevoDb())
            {
                // Single fails if the clone added a second advertisement to this master.
                var advertisement = db.TblAdvertisements.Single(a => a.ProjectMasterId == master);
                var copy = db.TblProjects.Single(p => p.ProjectMasterId == master && p.Id != sourceId);
                Assert.Equal("Source", copy.Description);
                Assert.All(copy.Tours, t => Assert.Same(advertisement, t.TourAdvertisements.Single().Advertisement));
            }
        }

        /// <summary>
        /// Two clones start together on separate threads, each copying a different source into its
        /// own master. Each copy must link its tours and POIs only to its own level and tours.
        /// </summary>
        [Fact]
        public async Task CloneProject_TwoRunsAtOnceEachCopyTheWholeProject()
        {
            var sourceMaster = Master("Concurrent source master");
            var sources = new[] { SourceProject(sourceMaster), SourceProject(sourceMaster) };
            var masters = new[] { Master("Concurrent copy 1"), Master("Concurrent copy 2") };
            // The barrier releases a task only when both have arrived, so the two clones begin at
            // the same moment.
            var start = new Barrier(masters.Length);

            // LongRunning asks for a dedicated thread for each task, so the blocking wait at the
            // barrier does not hold a pool thread.
            await Task.WhenAll(masters.Select((master, i) => Task.Factory.StartNew(() =>
            {
                start.SignalAndWait();
                DbClone.CloneProject(sources[i], master);
            }, TaskCreationOptions.LongRunning)));

            using (var db = new TalvevoDb())
            {
                foreach (var master in masters)
                {
                    var copy = db.TblProjects.Single(p => p.ProjectMasterId == master);
                    var level = copy.Levels.Single();
                    Assert.All(copy.Tours, t => Assert.Same(level, t.Level));
                    Assert.All(copy.Pois, p => Assert.Same(level, p.Level));
                    // If the two runs mixed their rows, a POI here would link to a tour of the
                    // other copy.
                    Assert.All(copy.Pois, p => Assert.Equal(copy.Id, p.TblTours.Single().TblTour.ProjectId));
                }
            }
        }

        /// <summary>
        /// testCloneProject takes no arguments. The test builds a master with id 42 and a project
        /// with id 54, then checks only that master 42 received a project whose description has the
        /// expected prefix.
        /// </summary>
        [Fact]
        public void TestCloneProject_ClonesProject54IntoMaster42()
        {
            using (var db = new TalvevoDb())
            {
                // Raw SQL sets the fixed master id that the parameterless call is later checked
                // against.
                db.Database.ExecuteSqlCommand("INSERT INTO TblProjectMasters (Id, Name) VALUES (@p0, @p1)", 42, "Master 42");
                var project = db.TblProjects.Add(DatabaseFixture.Project(new TblProjectMaster { Name = "Master of 54" }, "Project 54"));
                db.SaveChanges();
                // The project is first saved through EF with all its required settings, then given
                // id 54 in SQL.
                db.Database.ExecuteSqlCommand("UPDATE TblProjects SET Id = @p0 WHERE Id = @p1", 54, project.Id);
            }

            DbClone.testCloneProject();

            using (var db = new TalvevoDb())
            {
                var copy = db.TblProjects.Single(p => p.ProjectMasterId == 42);
                Assert.StartsWith("Test Clone Project V2 Finished - ", copy.Description);
            }
        }

        /// <summary>
        /// Clones tour 1 within its project and checks what the copy owns and shares. It then
        /// clones a tour without texts, and finally an id that does not exist.
        /// </summary>
        [Fact]
        public void CloneTour_CopiesTheTourWithinItsProject()
        {
            var projectId = SourceProject(Master("Tour master"));
            int tourId;
            using (var db = new TalvevoDb())
                tourId = db.TblTours.Single(t => t.ProjectId == projectId && t.Description == "tour 1").Id;

            DbClone.CloneTour(tourId);

            using (var db = new TalvevoDb())
            {
                // The original and the copy both keep the description "tour 1", so they are told
                // apart by Id.
                var tours = db.TblTours.Where(t => t.ProjectId == projectId && t.Description == "tour 1").ToList();
                var original = tours.Single(t => t.Id == tourId);
                var copy = tours.Single(t => t.Id != tourId);
                Assert.Same(original.Level, copy.Level);
                Assert.Same(original.OverviewImage, copy.OverviewImage);
                Assert.Equal(90, copy.TourData.StartDirectionOfView);
                Assert.NotEqual(original.HeaderText.Id, copy.HeaderText.Id);
                Assert.Equal("tour 1", copy.HeaderText.En);
                Assert.Equal(projectId, copy.DetailText.ProjectId);
                Assert.NotEqual(original.ZoomRectangle.Id, copy.ZoomRectangle.Id);
                Assert.NotEqual(original.TourIconPosition.Id, copy.TourIconPosition.Id);
                // Pins the source route first, so the next assertion cannot pass on two empty
                // routes.
                Assert.Equal(new List<double> { 47.1, 47.2, 47.3 }, Route(original));
                Assert.Equal(Route(original), Route(copy));
                Assert.Equal(2, original.TblTourSyncPoints.Count);
                Assert.Equal(2, copy.TblTourSyncPoints.Count);
                // The category link is copied, but it points at the same category row.
                Assert.Same(original.TblCategories.Single().TblCategory, copy.TblCategories.Single().TblCategory);
                // Tour 1 is linked from both POIs with ranges 50 and 100. The copy must carry the
                // same POI ids with the same ranges, so it has two links.
                Assert.Equal(
                    original.TblPois.Select(p => (p.TblPoiId, p.PoiVisibilityRangeTour)).OrderBy(p => p.TblPoiId),
                    copy.TblPois.Select(p => (p.TblPoiId, p.PoiVisibilityRangeTour)).OrderBy(p => p.TblPoiId));
                Assert.Equal(2, copy.TblPois.Count);
            }

            // A tour without header and detail text is copied without them.
            using (var db = new TalvevoDb())
            {
                // Include loads both texts, so that setting them to null is saved.
                var tour = db.TblTours.Include(t => t.HeaderText).Include(t => t.DetailText)
                    .Single(t => t.ProjectId == projectId && t.Description == "tour 2");
                tour.HeaderText = null;
                tour.DetailText = null;
                db.SaveChanges();
                tourId = tour.Id;
            }
            DbClone.CloneTour(tourId);
            using (var db = new TalvevoDb())
            {
                var tours = db.TblTours.Where(t => t.ProjectId == projectId && t.Description == "tour 2").ToList();
                // Two "tour 2" rows now exist, the original and its copy, and neither has a detail
                // text.
                Assert.Equal(2, tours.Count);
                Assert.All(tours, t => Assert.Null(t.DetailText));
            }

            int count;
            using (var db = new TalvevoDb())
                count = db.TblTours.Count();
            // An unknown id must leave the tour count unchanged without throwing.
            DbClone.CloneTour(-1);
            using (var db = new TalvevoDb())
                Assert.Equal(count, db.TblTours.Count());
        }

        /// <summary>
        /// Clones POI 1 within its project and checks its own and shared parts, then clones an id
        /// that does not exist.
        /// </summary>
        [Fact]
        public void ClonePoi_CopiesThePoiWithinItsProject()
        {
            var projectId = SourceProject(Master("Poi master"));
            int poiId;
            using (var db = new TalvevoDb())
                poiId = db.TblPois.Single(p => p.ProjectId == projectId && p.Description == "poi 1").Id;

            DbClone.ClonePoi(poiId);

            using (var db = new TalvevoDb())
            {
                var pois = db.TblPois.Where(p => p.ProjectId == projectId && p.Description == "poi 1").ToList();
                var original = pois.Single(p => p.Id == poiId);
                var copy = pois.Single(p => p.Id != poiId);
                Assert.Same(original.Level, copy.Level);
                // POI 1 was placed at longitude 8 + 1 = 9, and the copy keeps that position.
                Assert.Equal(8 + 1, copy.Coordinates.Lon);
                Assert.Equal(100, copy.Poi.VisibilityRange);
                Assert.NotEqual(original.HeaderText.Id, copy.HeaderText.Id);
                Assert.Equal("poi detail 1", copy.DetailText.En);
                Assert.Equal(projectId, copy.DetailText.ProjectId);
                Assert.NotEqual(original.Metadata.Id, copy.Metadata.Id);
                Assert.NotEqual(original.Metadata.Content.Id, copy.Metadata.Content.Id);
                Assert.Equal("poi caption 1", copy.Metadata.Content.En);
                // The metadata row and its caption are copied, but the localized image row is
                // shared.
                Assert.Same(original.Metadata.LocalizedImage, copy.Metadata.LocalizedImage);
                Assert.Equal(original.TblCategories.Select(c => c.TblCategoryId).OrderBy(c => c), copy.TblCategories.Select(c => c.TblCategoryId).OrderBy(c => c));
                Assert.Equal(2, copy.TblCategories.Count);
                // The tour link and the jump target stay on the source's tours, because the copy
                // remains in the same project; the jump action row itself is new.
                Assert.Same(original.TblTours.Single().TblTour, copy.TblTours.Single().TblTour);
                Assert.Equal(50, copy.TblTours.Single().PoiVisibilityRangeTour);
                Assert.NotEqual(original.TblJumpToTourActionSet.Id, copy.TblJumpToTourActionSet.Id);
                Assert.Same(original.TblJumpToTourActionSet.TblTour, copy.TblJumpToTourActionSet.TblTour);
                Assert.Equal(2500, copy.TblJumpToTourActionSet.Millisecond);
            }

            int count;
            using (var db = new TalvevoDb())
                count = db.TblPois.Count();
            // An unknown POI id must leave the POI count unchanged.
            DbClone.ClonePoi(-1);
            using (var db = new TalvevoDb())
                Assert.Equal(count, db.TblPois.Count());
        }
    }
}
