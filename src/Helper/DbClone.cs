/*
 * Copies a project and the rows that hang off it, either as a full clone into a given project
 * master or as a single tour or POI duplicated inside its own project. CloneProject works in
 * stages, each ending in its own SaveChanges: the bare project row, its direct references and
 * texts, links, levels and categories, advertisements, tours, then POIs. Most rows are read
 * untracked and added back, so Entity Framework inserts them under new keys, while fonts, audios,
 * videos and content images are looked up through the tracked context and reused. The per-thread
 * maps from source Id to copied entity are filled while levels, categories, ads and tours are
 * copied and are read when later stages relink tours, POIs and link rows, so the stages must run
 * in this order. CloneTour and ClonePoi instead load tracked rows and switch their state to Added.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using Biss.Log.Producer.Logging;
using EntityFramework.BulkInsert.Extensions;

namespace Database.Helper
{
    /// <summary>
    /// Klont die gewünschten Projekte. Mit eigenen Methoden für verschiedene Szenarien.
    /// </summary>
    public static class DbClone
    {
        /// <summary>
        /// Maps each source row Id to the entity instance that becomes its clone. Later steps use
        /// these maps to point tours, POIs and link rows at the copied levels, categories, ads and
        /// tours instead of the originals. Each thread has its own maps, so a clone running on
        /// another thread at the same time neither resets nor fills them.
        /// </summary>
        [ThreadStatic] private static Dictionary<int, TblCategory> lstCategories;
        [ThreadStatic] private static Dictionary<int, TblLevel> lstLevels;
        [ThreadStatic] private static Dictionary<int, TblAdvertisement> lstAds;
        [ThreadStatic] private static Dictionary<int, TblTour> lstTours;
        [ThreadStatic] private static Dictionary<int, TblPoi> lstPois;

        private static List<TblJumpToTourActionSet> lstJumpToTourActionSets;

        /// <summary>
        /// Runs CloneProject with fixed source and master ids and a description ending in the
        /// current short date. Any exception, including the wrapped stage failures thrown by
        /// CloneProject, ends in Debugger.Break and is not rethrown, so the caller gets no sign of
        /// a failed clone.
        /// </summary>
        public static void testCloneProject()
        {
            try
            {
                CloneProject(54, 42, "Test Clone Project V2 Finished - " + DateTime.Now.ToShortDateString());
            }
            catch (Exception)
            {
                Debugger.Break();
            }
            
        }

        /// <summary>
        /// Klont ein Projekt V2 (erste Erweiterung). Mit separaten Methoden im Helper um verschiedene Szenarien abzudecken
        /// </summary>
        /// <param name="sourceProjectId">ProjektId, aus welcher das Projekt geklont wird</param>
        /// <param name="destinationMasterId">ProjektMasterId, in welche das Projekt kopiert wird</param>
        /// <param name="description">Beschreibung des neuen Projekts. Wenn null, dann wird Name vom Quellprojekt genommen</param>
        /// <exception cref="Exception"></exception>
        public static void CloneProject(int sourceProjectId, int destinationMasterId, string description = null)
        {
            // The stopwatch runs across all stages, so each PerformanceWatch log shows the total
            // elapsed so far, not the time of the stage just finished. Only the hours, minutes and
            // seconds components are printed, so 1h 2min 3.9sec logs as 1h 2min 3sec.
            var watch = new Stopwatch();
            watch.Start();

            // The maps are ThreadStatic, so on a thread that has not run a clone yet they are
            // null. Creating them before any stage makes them usable and drops entries left by an
            // earlier clone on this thread, including one that failed before the reset at the end.
            lstLevels = new Dictionary<int, TblLevel>();
            lstCategories = new Dictionary<int, TblCategory>();
            lstTours = new Dictionary<int, TblTour>();
            lstPois = new Dictionary<int, TblPoi>();
            lstAds = new Dictionary<int, TblAdvertisement>();

            Log.LogInfo($"Starting Clone Project V2 with Source Project Id {sourceProjectId} and Destination Master Project Id {destinationMasterId} with description {description}");

            // One context serves every stage, so the copied project and other rows saved in an
            // earlier stage stay tracked, and later stages hang new rows off them through
            // navigation properties rather than by Id.
            using (var db = new TalvevoDb())
            {
                //Wir kopieren das Projekt in vier Schritten. Grund dafür ist zum einen die Rückantwort des SQL Servers, wir bekommen eine Exception,
                //wenn man wie vorher versucht alles mit einmal zu kopieren. Weiterhin gibt es außenherum keine Möglichkeit das im Browser zu handlen.
                //Jede Kopie-Anfrage beauftragt einmal kurz den Server mit wiederum 3 - 30 abfragen

                #region Schritt 1: Erstelle das Projekt als Grundstruktur

                var sourceProject =
                    db.TblProjects.Include(pro => pro.LogoImage)
                        .Include(pro => pro.BrowserIconImage)
                        .Include(pro => pro.ZoomRectangle)
                        .Include(pro => pro.TagOgImage)
                        .Include(pro => pro.MenuCategoryImage)
                        .Include(pro => pro.MenuTourImage)
                        .Include(pro => pro.MenuPoiImage)
                        .Include(pro => pro.LoadingIconImage)
                        .Include(pro => pro.MenuLanguageItemImage)
                        .Include(pro => pro.MenuFeedbackItemImage)
                        .Include(pro => pro.MenuCancelItemImage)
                        .Include(pro => pro.PostcardShareItemImage)
                        .AsNoTracking().FirstOrDefault(pro => pro.Id == sourceProjectId);
                // The source project was read untracked with its images and zoom rectangle, so the
                // Add below marks the whole loaded graph as new: the project row and each included
                // image and rectangle are inserted again under new keys. From here on
                // sourceProject refers to the copy, not the source.
                try
                {
                    Log.LogInfo("Projekt Instanz wird angelegt!");
                    // If no project has the source Id, the query returned null and Add throws; the
                    // catch below turns that into this stage's failure message.
                    db.TblProjects.Add(sourceProject);
                    // These references and collections are emptied before the first save, so it
                    // inserts the bare project with its images. Later stages set the font, audio,
                    // welcome content, postcard and static texts again and copy links, levels,
                    // categories, tours and POIs for the copy.
                    sourceProject.FontFamily = null;
                    sourceProject.BackgroundMusic = null;
                    sourceProject.WellcomeContent = null;
                    sourceProject.PostCardSettings = null;
                    sourceProject.PlayerStaticsText = null;
                    sourceProject.Categories.Clear();
                    sourceProject.Levels.Clear();
                    sourceProject.Pois.Clear();
                    sourceProject.Tours.Clear();
                    sourceProject.TblLanguages.Clear();
                    sourceProject.Links.Clear();

                    // A null or empty description keeps the description read from the source
                    // project.
                    if (!string.IsNullOrEmpty(description))
                        sourceProject.Description = description;
                    // Both the foreign key and the navigation point at the destination master; the
                    // master comes from the tracked context, so it is referenced, not inserted.
                    sourceProject.ProjectMasterId = destinationMasterId;
                    sourceProject.ProjectMaster =
                        db.TblProjectsMasters.FirstOrDefault(x => x.Id == destinationMasterId);

                    // The copy starts as not released, whatever flag the source carried.
                    sourceProject.IsRelease = false;
                    // After this save the copy has its generated Id, and every later stage
                    // attaches its rows to this tracked object.
                    db.SaveChanges();
                    Log.LogInfo("Projekt Instanz erfolreich erzeugt!");
                }
                catch (Exception e)
                {
                    Log.LogError("Projekt Instanz erzeugen fehlgeschlagen: " + e);
                    // The cause is only logged; the thrown exception carries just a message and no
                    // inner exception. Stages save separately, so a failure in any stage leaves
                    // the rows written by earlier stages in the database.
                    throw new Exception("Projekt Instanz erzeugen fehlgeschlagen");
                }

                Log.LogInfo($"PerformanceWatch: Basis Projekt Kopie fertig; aktuelle Zeit verbraucht: {watch.Elapsed.Hours}h {watch.Elapsed.Minutes}min {watch.Elapsed.Seconds}sec ");

                #endregion

                #region Schritt 2: Hänge alle Normale Referenzen Projekt -> (TblImages, TblLanquages, TblRectangles) an

                try
                {
                    // The source is read again, untracked, now with its texts, font, audio,
                    // welcome content, postcard and static texts. These instances are the material
                    // copied below, while sourceProject is the tracked copy they get attached to.
                    // First throws if the source vanished since the first stage.
                    var source =
                        db.TblProjects
                            .Include(x => x.LogoImageLink)
                            .Include(x => x.FontFamily)
                            .Include(x => x.FontFamily.Regular)
                            .Include(x => x.FontFamily.Bold)
                            .Include(x => x.BackgroundMusic)
                            .Include(x => x.BackgroundMusic.Mp3Link)
                            .Include(x => x.BackgroundMusic.Mp3Tag)
                            .Include(x => x.WellcomeContent)
                            .Include(x => x.WellcomeContent.Video)
                            .Include(x => x.WellcomeContent.Audio)
                            .Include(x => x.WellcomeContent.Image)
                            .Include(x => x.WellcomeContent.Content)
                            .Include(x => x.PostCardSettings)
                            .Include(x => x.PlayerStaticsText)
                            .Include(x => x.TagOgDescription)
                            .Include(x => x.TagOgTitle)
                            .AsNoTracking().First(x => x.Id == sourceProjectId);

                    Log.LogInfo($"Projekt Referenzen werden zugeordnet!");

                    #region Reference: LogoImageLink

                    // The logo link text is an untracked instance, so adding it inserts a new
                    // language row, which is then owned by the copy; this is the AddLang pattern
                    // written inline.
                    if (source.LogoImageLink != null)
                        {
                            db.TblLanguages.Add(source.LogoImageLink);
                            sourceProject.LogoImageLink = source.LogoImageLink;
                            sourceProject.LogoImageLink.TblProject = sourceProject;
                        }

                    #endregion

                    #region Reference: WelcomeHeaderText

                    // The welcome texts are duplicated rather than shared, so editing the copy's
                    // texts later leaves the source project's texts untouched.
                    if (source.WelcomeHeaderText != null)
                            sourceProject.WelcomeHeaderText = AddLang(db, source.WelcomeHeaderText, sourceProject.WelcomeHeaderText, sourceProject);

                        #endregion

                    #region Reference: WelcomeDetailText

                    
                    if (source.WelcomeDetailText != null)
                            sourceProject.WelcomeDetailText = AddLang(db, source.WelcomeDetailText, sourceProject.WelcomeDetailText, sourceProject);

                        #endregion
                        #region Reference: FontFamily
                    
                    // The font family is shared: the tracked lookup makes the copy reference the
                    // existing row. Assigning the untracked source.FontFamily instead would have
                    // inserted it again together with its Regular and Bold rows.
                    if (source.FontFamily != null)
                    {
                        sourceProject.FontFamily = db.TblFontFamilies.FirstOrDefault(x => x.Id == source.FontFamily.Id);
                    }

                        #endregion
                        #region Reference: BackgroundMusic

                    
                    // The existing audio is looked up through the tracked context, so it is reused,
                    // not inserted, and EF knows which texts it pointed at. Only the language rows
                    // added below become new rows, and they belong to the clone.
                    if (source.BackgroundMusic != null)
                    {
                        var newBgAudio = db.TblAudios.First(x => x.Id == source.BackgroundMusic.Id);

                        if (source.BackgroundMusic.Mp3Link != null)
                        {
                            // The owner is set before the Add; Add returns the same instance,
                            // which then becomes the audio's link text.
                            source.BackgroundMusic.Mp3Link.TblProject = sourceProject;
                            newBgAudio.Mp3Link = db.TblLanguages.Add(source.BackgroundMusic.Mp3Link);
                        }

                        if (source.BackgroundMusic.Mp3Tag != null)
                        {
                            source.BackgroundMusic.Mp3Tag.TblProject = sourceProject;
                            newBgAudio.Mp3Tag = db.TblLanguages.Add(source.BackgroundMusic.Mp3Tag);
                        }


                        sourceProject.BackgroundMusic = newBgAudio;
                    }

                        #endregion

                    

                        #region Reference: WellcomeContent

                        Log.LogInfo($"Welcome Content wird kopiert!");
                    
                    if (source.WellcomeContent != null)
                    {
                        // Welcome content is rebuilt as a new row: only description, autoplay flag
                        // and type are copied, the media are reused through tracked lookups, and
                        // the text becomes a new language row owned by the copy.
                        var newWC = new TblContent
                        {
                            Description = source.WellcomeContent.Description,
                            AutoPlay = source.WellcomeContent.AutoPlay,
                            ContentType = source.WellcomeContent.ContentType
                        };
                        db.TblContents.Add(newWC);

                        if (source.WellcomeContent.Audio != null)
                        {
                            // FirstOrDefault yields null if the medium was deleted between the
                            // reads, which leaves that slot empty on the copy.
                            newWC.Audio = db.TblAudios.FirstOrDefault(x => x.Id == source.WellcomeContent.Audio.Id);
                        }

                        if (source.WellcomeContent.Video != null)
                        {
                            newWC.Video = db.TblVideos.FirstOrDefault(x => x.Id == source.WellcomeContent.Video.Id);
                        }

                        if (source.WellcomeContent.Image != null)
                        {
                            newWC.Image = db.TblImages.FirstOrDefault(x => x.Id == source.WellcomeContent.Image.Id);
                        }

                        if (source.WellcomeContent.Content != null)
                        {
                            var wcLang = source.WellcomeContent.Content;
                            wcLang.TblProject = sourceProject;
                            db.TblLanguages.Add(wcLang);

                            newWC.Content = wcLang;
                        }

                        // The new content replaces the null set on the copy in the first stage.
                        sourceProject.WellcomeContent = newWC;
                    }
                    

                            #endregion

                            #region Reference: PostCardSettings

                            Log.LogInfo($"Postkarte wird kopiert!");

                    if (source.PostCardSettings != null)
                    {
                        // The postcard is read again untracked with all its texts, so each text
                        // handed to AddLang is a separate instance that can be inserted as a new
                        // row.
                        var pc =
                            db.TblPostcards.Include(x => x.PostcardImage)
                                .Include(x => x.FailMessage)
                                .Include(x => x.SuccessMessage)
                                .Include(x => x.SendDisplayname)
                                .Include(x => x.ValMessageRequired)
                                .Include(x => x.ValToMailRequired)
                                .Include(x => x.ValFromMailRequired)
                                .Include(x => x.TitleDisplayname)
                                .Include(x => x.MessageDisplayname)
                                .Include(x => x.ToMailDisplayname)
                                .Include(x => x.FromMailDisplayname)
                                .Include(x => x.LinkWording)
                                .AsNoTracking()
                                .FirstOrDefault(x => x.Id == source.PostCardSettings.Id);

                        // A fresh postcard row is created; only the texts assigned below and the
                        // image are set on it from the source postcard.
                        var newPC = new TblPostcard();
                        db.TblPostcards.Add(newPC);
                        {
                            // Each postcard text passes through AddLang: a set one becomes a new
                            // language row of the clone, an unset one stays unset.
                            newPC.FailMessage = AddLang(db, pc.FailMessage, newPC.FailMessage, sourceProject);
                            newPC.SuccessMessage = AddLang(db, pc.SuccessMessage, newPC.SuccessMessage, sourceProject);
                            newPC.SendDisplayname = AddLang(db, pc.SendDisplayname, newPC.SendDisplayname, sourceProject);
                            newPC.ValMessageRequired = AddLang(db, pc.ValMessageRequired, newPC.ValMessageRequired, sourceProject);
                            newPC.ValToMailRequired = AddLang(db, pc.ValToMailRequired, newPC.ValToMailRequired, sourceProject);
                            newPC.ValFromMailRequired = AddLang(db, pc.ValFromMailRequired, newPC.ValFromMailRequired, sourceProject);
                            newPC.TitleDisplayname = AddLang(db, pc.TitleDisplayname, newPC.TitleDisplayname, sourceProject);
                            newPC.MessageDisplayname = AddLang(db, pc.MessageDisplayname, newPC.MessageDisplayname, sourceProject);
                            newPC.ToMailDisplayname = AddLang(db, pc.ToMailDisplayname, newPC.ToMailDisplayname, sourceProject);
                            newPC.FromMailDisplayname = AddLang(db, pc.FromMailDisplayname, newPC.FromMailDisplayname, sourceProject);
                            newPC.LinkWording = AddLang(db, pc.LinkWording, newPC.LinkWording, sourceProject);

                            // The postcard image is shared through a tracked lookup, not copied.
                            if (pc.PostcardImage != null)
                                newPC.PostcardImage = db.TblImages.FirstOrDefault(x => x.Id == pc.PostcardImage.Id);
                        }

                        sourceProject.PostCardSettings = newPC;
                    }

                            #endregion

                            #region Reference: PlayerStaticsText

                            Log.LogInfo($"Statische Texte werden kopiert!");

                    if (source.PlayerStaticsText != null)
                    {
                        // The source static-texts row is read untracked, and a new row is added
                        // whose text slots are each filled from it.
                        var ps = db.TblPlayerLabelTexts.AsNoTracking().FirstOrDefault(x => x.Id == source.PlayerStaticsText.Id);
                        var newPlayerStaticTexts = new TblPlayerStaticText();
                        db.TblPlayerLabelTexts.Add(newPlayerStaticTexts);
                        {
                            newPlayerStaticTexts.ProjectTitle = AddLang(db, ps.ProjectTitle, newPlayerStaticTexts.ProjectTitle, sourceProject);
                            newPlayerStaticTexts.LabelCategories = AddLang(db, ps.LabelCategories, newPlayerStaticTexts.LabelCategories, sourceProject);
                            newPlayerStaticTexts.LabelTours = AddLang(db, ps.LabelTours, newPlayerStaticTexts.LabelTours, sourceProject);
                            newPlayerStaticTexts.LabelPois = AddLang(db, ps.LabelPois, newPlayerStaticTexts.LabelPois, sourceProject);
                            newPlayerStaticTexts.LabelLevel = AddLang(db, ps.LabelLevel, newPlayerStaticTexts.LabelLevel, sourceProject);

                            newPlayerStaticTexts.GlobalMenuLanguageItem = AddLang(db, ps.GlobalMenuLanguageItem, newPlayerStaticTexts.GlobalMenuLanguageItem, sourceProject);
                            newPlayerStaticTexts.GlobalMenuFaqItem = AddLang(db, ps.GlobalMenuFaqItem, newPlayerStaticTexts.GlobalMenuFaqItem, sourceProject);
                            newPlayerStaticTexts.GlobalMenuFeedbackItem = AddLang(db, ps.GlobalMenuFeedbackItem, newPlayerStaticTexts.GlobalMenuFeedbackItem, sourceProject);
                            newPlayerStaticTexts.GlobalMenuCancelItem = AddLang(db, ps.GlobalMenuCancelItem, newPlayerStaticTexts.GlobalMenuCancelItem, sourceProject);
                            newPlayerStaticTexts.GlobalMenuAgbItem = AddLang(db, ps.GlobalMenuAgbItem, newPlayerStaticTexts.GlobalMenuAgbItem, sourceProject);

                            newPlayerStaticTexts.TooltipLogo = AddLang(db, ps.TooltipLogo, newPlayerStaticTexts.TooltipLogo, sourceProject);
                            newPlayerStaticTexts.TooltipHome = AddLang(db, ps.TooltipHome, newPlayerStaticTexts.TooltipHome, sourceProject);
                            newPlayerStaticTexts.TooltipAltitudeChart = AddLang(db, ps.TooltipAltitudeChart, newPlayerStaticTexts.TooltipAltitudeChart, sourceProject);
                            newPlayerStaticTexts.TooltipMap = AddLang(db, ps.TooltipMap, newPlayerStaticTexts.TooltipMap, sourceProject);
                            newPlayerStaticTexts.TooltipSearch = AddLang(db, ps.TooltipSearch, newPlayerStaticTexts.TooltipSearch, sourceProject);
                            newPlayerStaticTexts.TooltipGlobalMenu = AddLang(db, ps.TooltipGlobalMenu, newPlayerStaticTexts.TooltipGlobalMenu, sourceProject);
                            newPlayerStaticTexts.TooltipCategoryItemMenu = AddLang(db, ps.TooltipCategoryItemMenu, newPlayerStaticTexts.TooltipCategoryItemMenu, sourceProject);
                            newPlayerStaticTexts.TooltipTourItemMenu = AddLang(db, ps.TooltipTourItemMenu, newPlayerStaticTexts.TooltipTourItemMenu, sourceProject);
                            newPlayerStaticTexts.TooltipPoiItemMenu = AddLang(db, ps.TooltipPoiItemMenu, newPlayerStaticTexts.TooltipPoiItemMenu, sourceProject);
                            newPlayerStaticTexts.TooltipVideoFullscreen = AddLang(db, ps.TooltipVideoFullscreen, newPlayerStaticTexts.TooltipVideoFullscreen, sourceProject);
                            newPlayerStaticTexts.TooltipAudioMute = AddLang(db, ps.TooltipAudioMute, newPlayerStaticTexts.TooltipAudioMute, sourceProject);
                            newPlayerStaticTexts.TooltipAudioUnmute = AddLang(db, ps.TooltipAudioUnmute, newPlayerStaticTexts.TooltipAudioUnmute, sourceProject);
                            newPlayerStaticTexts.TooltipVideoHamburgerMenu = AddLang(db, ps.TooltipVideoHamburgerMenu, newPlayerStaticTexts.TooltipVideoHamburgerMenu, sourceProject);
                            newPlayerStaticTexts.TooltipVideoPointsMenu = AddLang(db, ps.TooltipVideoPointsMenu, newPlayerStaticTexts.TooltipVideoPointsMenu, sourceProject);
                            newPlayerStaticTexts.TooltipVideoMinimize = AddLang(db, ps.TooltipVideoMinimize, newPlayerStaticTexts.TooltipVideoMinimize, sourceProject);
                            newPlayerStaticTexts.TooltipClose = AddLang(db, ps.TooltipClose, newPlayerStaticTexts.TooltipClose, sourceProject);
                            newPlayerStaticTexts.TooltipVideoSettings = AddLang(db, ps.TooltipVideoSettings, newPlayerStaticTexts.TooltipVideoSettings, sourceProject);

                            newPlayerStaticTexts.TooltipVideoPlay = AddLang(db, ps.TooltipVideoPlay, newPlayerStaticTexts.TooltipVideoPlay, sourceProject);
                            newPlayerStaticTexts.TooltipVideoPause = AddLang(db, ps.TooltipVideoPause, newPlayerStaticTexts.TooltipVideoPause, sourceProject);
                            newPlayerStaticTexts.TooltipPostcard = AddLang(db, ps.TooltipPostcard, newPlayerStaticTexts.TooltipPostcard, sourceProject);
                            newPlayerStaticTexts.TooltipClipboard = AddLang(db, ps.TooltipClipboard, newPlayerStaticTexts.TooltipClipboard, sourceProject);
                            newPlayerStaticTexts.TooltipGooglePlus = AddLang(db, ps.TooltipGooglePlus, newPlayerStaticTexts.TooltipGooglePlus, sourceProject);
                            newPlayerStaticTexts.TooltipFacebook = AddLang(db, ps.TooltipFacebook, newPlayerStaticTexts.TooltipFacebook, sourceProject);
                            newPlayerStaticTexts.TooltipTwitter = AddLang(db, ps.TooltipTwitter, newPlayerStaticTexts.TooltipTwitter, sourceProject);
                            newPlayerStaticTexts.TooltipSmsOrMms = AddLang(db, ps.TooltipSmsOrMms, newPlayerStaticTexts.TooltipSmsOrMms, sourceProject);
                            newPlayerStaticTexts.TooltipShare = AddLang(db, ps.TooltipShare, newPlayerStaticTexts.TooltipShare, sourceProject);
                            newPlayerStaticTexts.TooltipMinimizeMainElement = AddLang(db, ps.TooltipMinimizeMainElement, newPlayerStaticTexts.TooltipMinimizeMainElement, sourceProject);
                            newPlayerStaticTexts.TooltipMapSettings = AddLang(db, ps.TooltipMapSettings, newPlayerStaticTexts.TooltipMapSettings, sourceProject);
                            newPlayerStaticTexts.MapModeMap = AddLang(db, ps.MapModeMap, newPlayerStaticTexts.MapModeMap, sourceProject);
                            newPlayerStaticTexts.MapModeStreet = AddLang(db, ps.MapModeStreet, newPlayerStaticTexts.MapModeStreet, sourceProject);
                            newPlayerStaticTexts.MapModeHybrid = AddLang(db, ps.MapModeHybrid, newPlayerStaticTexts.MapModeHybrid, sourceProject);
                            newPlayerStaticTexts.MapModeNoMap = AddLang(db, ps.MapModeNoMap, newPlayerStaticTexts.MapModeNoMap, sourceProject);
                            newPlayerStaticTexts.VideoQualityLow = AddLang(db, ps.VideoQualityLow, newPlayerStaticTexts.VideoQualityLow, sourceProject);
                            newPlayerStaticTexts.VideoQualityMedium = AddLang(db, ps.VideoQualityMedium, newPlayerStaticTexts.VideoQualityMedium, sourceProject);
                            newPlayerStaticTexts.VideoQualityHigh = AddLang(db, ps.VideoQualityHigh, newPlayerStaticTexts.VideoQualityHigh, sourceProject);
                            newPlayerStaticTexts.VideoQualityAuto = AddLang(db, ps.VideoQualityAuto, newPlayerStaticTexts.VideoQualityAuto, sourceProject);
                            newPlayerStaticTexts.SuccessCopyToClipboard = AddLang(db, ps.SuccessCopyToClipboard, newPlayerStaticTexts.SuccessCopyToClipboard, sourceProject);
                            newPlayerStaticTexts.SmsShareText = AddLang(db, ps.SmsShareText, newPlayerStaticTexts.SmsShareText, sourceProject);
                            newPlayerStaticTexts.LanguageText = AddLang(db, ps.LanguageText, newPlayerStaticTexts.LanguageText, sourceProject);
                            newPlayerStaticTexts.LabelFeedbackName = AddLang(db, ps.LabelFeedbackName, newPlayerStaticTexts.LabelFeedbackName, sourceProject);
                            newPlayerStaticTexts.LabelFeedbackEmail = AddLang(db, ps.LabelFeedbackEmail, newPlayerStaticTexts.LabelFeedbackEmail, sourceProject);
                            newPlayerStaticTexts.LabelFeedbackTitle = AddLang(db, ps.LabelFeedbackTitle, newPlayerStaticTexts.LabelFeedbackTitle, sourceProject);
                            newPlayerStaticTexts.LabelFeedbackMessage = AddLang(db, ps.LabelFeedbackMessage, newPlayerStaticTexts.LabelFeedbackMessage, sourceProject);
                            newPlayerStaticTexts.LabelFeedbackSend = AddLang(db, ps.LabelFeedbackSend, newPlayerStaticTexts.LabelFeedbackSend, sourceProject);
                            newPlayerStaticTexts.ValErrorNameRequired = AddLang(db, ps.ValErrorNameRequired, newPlayerStaticTexts.ValErrorNameRequired, sourceProject);
                            newPlayerStaticTexts.ValErrorMailRequired = AddLang(db, ps.ValErrorMailRequired, newPlayerStaticTexts.ValErrorMailRequired, sourceProject);
                            newPlayerStaticTexts.ValErrorMailFormatWrong = AddLang(db, ps.ValErrorMailFormatWrong, newPlayerStaticTexts.ValErrorMailFormatWrong, sourceProject);
                            newPlayerStaticTexts.ValErrorTitleRequired = AddLang(db, ps.ValErrorTitleRequired, newPlayerStaticTexts.ValErrorTitleRequired, sourceProject);
                            newPlayerStaticTexts.ValErrorMessageRequired = AddLang(db, ps.ValErrorMessageRequired, newPlayerStaticTexts.ValErrorMessageRequired, sourceProject);
                            newPlayerStaticTexts.MessageFeedbackSendSuccessful = AddLang(db, ps.MessageFeedbackSendSuccessful, newPlayerStaticTexts.MessageFeedbackSendSuccessful, sourceProject);
                            newPlayerStaticTexts.MessageFeedbackSendFailed = AddLang(db, ps.MessageFeedbackSendFailed, newPlayerStaticTexts.MessageFeedbackSendFailed, sourceProject);
                            newPlayerStaticTexts.LabelVisibleInCard = AddLang(db, ps.LabelVisibleInCard, newPlayerStaticTexts.LabelVisibleInCard, sourceProject);
                            newPlayerStaticTexts.TooltipRemoveFilter = AddLang(db, ps.TooltipRemoveFilter, newPlayerStaticTexts.TooltipRemoveFilter, sourceProject);
                            newPlayerStaticTexts.SearchPlaceholderText = AddLang(db, ps.SearchPlaceholderText, newPlayerStaticTexts.SearchPlaceholderText, sourceProject);
                            newPlayerStaticTexts.LabelBackgroundMusic = AddLang(db, ps.LabelBackgroundMusic, newPlayerStaticTexts.LabelBackgroundMusic, sourceProject);
                            newPlayerStaticTexts.LabelOn = AddLang(db, ps.LabelOn, newPlayerStaticTexts.LabelOn, sourceProject);
                            newPlayerStaticTexts.LabelOff = AddLang(db, ps.LabelOff, newPlayerStaticTexts.LabelOff, sourceProject);
                            newPlayerStaticTexts.LabelSwitchFullScreen = AddLang(db, ps.LabelSwitchFullScreen, newPlayerStaticTexts.LabelSwitchFullScreen, sourceProject);
                            newPlayerStaticTexts.LabelYes = AddLang(db, ps.LabelYes, newPlayerStaticTexts.LabelYes, sourceProject);
                            newPlayerStaticTexts.LabelNo = AddLang(db, ps.LabelNo, newPlayerStaticTexts.LabelNo, sourceProject);
                            newPlayerStaticTexts.BrowserNotSupported = AddLang(db, ps.BrowserNotSupported, newPlayerStaticTexts.BrowserNotSupported, sourceProject);
                            newPlayerStaticTexts.LikeLinkQuickinfo = AddLang(db, ps.LikeLinkQuickinfo, newPlayerStaticTexts.LikeLinkQuickinfo, sourceProject);
                            newPlayerStaticTexts.VrMode = AddLang(db, ps.VrMode, newPlayerStaticTexts.VrMode, sourceProject);
                            newPlayerStaticTexts.EnlargeMap = AddLang(db, ps.EnlargeMap, newPlayerStaticTexts.EnlargeMap, sourceProject);
                            newPlayerStaticTexts.LinkedProjectsButtonTitle = AddLang(db, ps.LinkedProjectsButtonTitle, newPlayerStaticTexts.LinkedProjectsButtonTitle, sourceProject);
                        }
                        sourceProject.PlayerStaticsText = newPlayerStaticTexts;
                    }

                            #endregion

                            #region Metadata OG Reference setzen

                    // The Open Graph title and description are untracked instances re-added as new
                    // language rows owned by the copy, again the AddLang pattern inline.
                    if (source.TagOgTitle != null)
                    {
                        db.TblLanguages.Add(source.TagOgTitle);
                        sourceProject.TagOgTitle = source.TagOgTitle;
                        sourceProject.TagOgTitle.TblProject = sourceProject;
                    }

                    if (source.TagOgDescription != null)
                    {
                        db.TblLanguages.Add(source.TagOgDescription);
                        sourceProject.TagOgDescription = source.TagOgDescription;
                        sourceProject.TagOgDescription.TblProject = sourceProject;
                    }
                    #endregion
                    // One save writes the whole stage: new language, content, postcard and
                    // static-text rows, and the copy's references to them. SaveChanges runs in one
                    // transaction, so a failure writes none of this stage while the bare project
                    // row from the first stage remains.
                    db.SaveChanges();
                    Log.LogInfo($"Projekt Referenzen erfolgreich kopiert!");
                }
                catch (Exception e)
                {
                    Log.LogError($"Projekt Referenzen konnten nicht zugeordnet werden: {e}");
                    throw new Exception("Projekt Referenzen konnten nicht zugeordnet werden");
                }

                Log.LogInfo($"PerformanceWatch: Erweiterte Projekt Kopie fertig; aktuelle Zeit verbraucht: {watch.Elapsed.Hours}h {watch.Elapsed.Minutes}min {watch.Elapsed.Seconds}sec ");

                #endregion

                #region Schritt 3: Links, Levels, Categories.

                try
                {
                    Log.LogInfo($"Links werden kopiert!");
                    // Links are read untracked with image and texts. Adding a link marks it and
                    // everything loaded with it as new, so the copy gets its own link images,
                    // unlike the media that are looked up through the context.
                    var sl = db.TblLinks.Include(x => x.Image)
                        .Include(x => x.Title)
                        .Include(x => x.Link).AsNoTracking().Where(c => c.ProjectId == sourceProjectId);

                    if (sl.Any())
                    {
                        foreach (var singleLink in sl.ToList())
                        {
                            db.TblLinks.Add(singleLink);
                            singleLink.TblProject = sourceProject;
                            if (singleLink.Title != null)
                            {
                                // The title was already marked new when its link was added;
                                // AddLang's effect here is to make the copied project its owner.
                                // The link text below works the same way.
                                singleLink.Title = AddLang(db, singleLink.Title, singleLink.Title, sourceProject);
                            }

                            if (singleLink.Link != null)
                            {
                                singleLink.Link = AddLang(db, singleLink.Link, singleLink.Link, sourceProject);
                            }
                        }
                    }
                    db.SaveChanges();
                    Log.LogInfo($"Links erfolgreich gespeichert!");
                }
                catch (Exception e)
                {
                    Log.LogError($"Links konnten nicht erfolgreich anglegt werden: {e}");
                    throw new Exception("Links konnten nicht erfolgreich anglegt werden");
                }

                Log.LogInfo($"PerformanceWatch: Links Kopie fertig; aktuelle Zeit verbraucht: {watch.Elapsed.Hours}h {watch.Elapsed.Minutes}min {watch.Elapsed.Seconds}sec ");

                try
                {
                    Log.LogInfo($"Levels werden kopiert!");
                    // Levels are read untracked with their header texts; each is re-added as a new
                    // row of the copy and mapped by its source Id for the tour and POI stages.
                    var levels =
                        db.TblLevel.Include(x => x.HeaderText).AsNoTracking().Where(c => c.ProjectId == sourceProjectId);

                    if (levels.Any())
                    {
                        foreach (var singleLevel in levels.ToList())
                        {
                            // The Id is taken before the save gives this object its new key. For a
                            // source level 7 saved as 15, lstLevels[7] holds that object, so a
                            // tour or POI on level 7 is later pointed at level 15. Dictionary.Add
                            // throws on a repeated key, which the reset at the start of the method
                            // prevents across calls.
                            var id = singleLevel.Id;
                            lstLevels.Add(id, singleLevel);

                            db.TblLevel.Add(singleLevel);
                            singleLevel.TblProject = sourceProject;

                            if(singleLevel.HeaderText != null)
                                singleLevel.HeaderText = AddLang(db, singleLevel.HeaderText, singleLevel.HeaderText, sourceProject);

                            // Attach sets the overlay to Unchanged even if the Add above reached
                            // it, so the copied level points at the existing overlay instead of
                            // inserting a duplicate.
                            if(singleLevel.Overlay != null)
                                db.TblOverlays.Attach(singleLevel.Overlay);
                        }
                    }

                    Log.LogInfo($"Kategorien werden kopiert!");
                    // Categories follow the level pattern and are mapped by source Id; their
                    // images, loaded with them, are inserted again by the Add, and header and
                    // detail texts become new language rows owned by the copy.
                    var ca = db.TblCategories.Include(x => x.HeaderText).Include(x => x.DetailText).Include(x => x.Image).AsNoTracking().Where(c => c.ProjectId == sourceProjectId);
                    if (ca.Any())
                    {
                        foreach (var singleCat in ca.ToList())
                        {
                            var id = singleCat.Id;
                            lstCategories.Add(id, singleCat);

                            db.TblCategories.Add(singleCat);
                            singleCat.TblProject = sourceProject;

                            if (singleCat.HeaderText != null)
                                singleCat.HeaderText = AddLang(db, singleCat.HeaderText, singleCat.HeaderText, sourceProject);

                            if (singleCat.DetailText != null)
                                singleCat.DetailText = AddLang(db, singleCat.DetailText, singleCat.DetailText, sourceProject);
                        }
                    }
                    // Levels and categories are saved together, so afterwards the maps hold
                    // objects carrying their new keys.
                    db.SaveChanges();
                    Log.LogInfo($"Levels und Kategorien erfolgreich gespeichert!");
                }
                catch (Exception e)
                {
                    Log.LogError($"Levels und Kategorien konnten nicht erfolgreich anglegt werden: {e}");
                    throw new Exception("Levels und Kategorien konnten nicht erfolgreich anglegt werden");
                }

                Log.LogInfo($"PerformanceWatch: Levels und Kategorien Kopie fertig; aktuelle Zeit verbraucht: {watch.Elapsed.Hours}h {watch.Elapsed.Minutes}min {watch.Elapsed.Seconds}sec ");

                #endregion

                #region Schritt 4: TblTour, TblPoi

                // isSameMaster decides how tour advertisements are linked: inside the same master
                // the copy keeps using the existing ads by Id, otherwise the source master's ads
                // are copied into the destination master and mapped in lstAds.
                bool isSameMaster = false;

                try
                {
                    // ProjectMasterId is nullable; a source project without a master makes Value
                    // throw, which fails this stage with the advertisement message.
                    var sourceMasterId = db.TblProjects.Where(x => x.Id == sourceProjectId).Select(x => x.ProjectMasterId).First();
                    if (sourceMasterId.Value == destinationMasterId)
                    {
                        isSameMaster = true;
                    }
                    else
                    {
                        // Every ad of the source master is copied, not just those used by the
                        // source project's tours, and each is keyed in lstAds by its source Id.
                        var ads =
                       db.TblAdvertisements.Include(x => x.HeaderText)
                           .Include(x => x.DetailText)
                           .Include(x => x.LinkText)
                           .Include(x => x.Link).AsNoTracking().Where(x => x.ProjectMasterId == sourceMasterId.Value);

                        // First throws if the destination master does not exist, failing this
                        // stage.
                        var dmaster =
                            db.TblProjectsMasters.First(x => x.Id == destinationMasterId);

                        if (ads.Any())
                        {
                            foreach (var ad in ads.ToList())
                            {
                                var id = ad.Id;
                                lstAds.Add(id, ad);

                                db.TblAdvertisements.Add(ad);
                                // The copied ad moves to the destination master, while AddLang
                                // makes its texts language rows owned by the copied project.
                                ad.ProjectMaster = dmaster;

                                if (ad.HeaderText != null)
                                    ad.HeaderText = AddLang(db, ad.HeaderText, ad.HeaderText, sourceProject);

                                if (ad.DetailText != null)
                                    ad.DetailText = AddLang(db, ad.DetailText, ad.DetailText, sourceProject);

                                if (ad.LinkText != null)
                                    ad.LinkText = AddLang(db, ad.LinkText, ad.LinkText, sourceProject);

                                if (ad.Link != null)
                                    ad.Link = AddLang(db, ad.Link, ad.Link, sourceProject);
                            }

                            // The save runs only when there were ads; with none, lstAds stays
                            // empty, and in the different-master case every tour advertisement is
                            // then skipped with a warning.
                            db.SaveChanges();
                            Log.LogInfo($"Werbungen erfolgreich gespeichert!");
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.LogError($"Kopiervorgang der Werbung war nicht erfolgreich : {e}");
                    throw new Exception("Kopiervorgang der Werbung war nicht erfolgreich");
                }


                try
                {
                    Log.LogInfo($"Touren Kopie gestartet ...");
                    // Tours are read untracked with images, zoom rectangle and texts; the loaded
                    // images are inserted again with each tour, while the rectangle is swapped for
                    // a fresh copy below.
                    var tours =
                        db.TblTours.Include(x => x.OverviewImage)
                            .Include(x => x.ImageMapVideo)
                            .Include(x => x.ImagePostcard)
                            .Include(x => x.ZoomRectangle)
                            .Include(x => x.HeaderText)
                            .Include(x => x.DetailText)
                            .AsNoTracking()
                            .Where(c => c.ProjectId == sourceProjectId);

                    if (tours.Any())
                    {
                        foreach (var tour in tours.ToList())
                        {
                            Log.LogInfo($"Tour {tour.Description}: Kopiervorgang gestartet...");

                            // The source Id is kept because the save below gives this same object
                            // its new key. For a source tour 12 saved as 40, lstTours[12] is that
                            // object, and its icon, sync points and route points are read by 12
                            // and written for 40.
                            var oldTourId = tour.Id;

                            tour.TblProject = sourceProject;
                            if (tour.HeaderText != null)
                                tour.HeaderText = AddLang(db, tour.HeaderText, tour.HeaderText, sourceProject);
                            if (tour.DetailText != null)
                                tour.DetailText = AddLang(db, tour.DetailText, tour.DetailText, sourceProject);

                            if (tour.ZoomRectangle != null)
                            {
                                // Only the two corners are copied into a new rectangle; the
                                // untracked source rectangle leaves the graph, so the Add does not
                                // insert it.
                                var newRect = new TblRectangle
                                {
                                    LeftTop = tour.ZoomRectangle.LeftTop,
                                    RightBotton = tour.ZoomRectangle.RightBotton
                                };
                                db.TblRectangle.Add(newRect);
                                tour.ZoomRectangle = newRect;
                            }

                            // When the source level was copied, the tour points at its copy
                            // through the map.
                            if (tour.Level != null)
                            {
                                if (lstLevels.ContainsKey(tour.Level.Id))
                                {
                                    tour.Level = lstLevels[tour.Level.Id];
                                }
                                else
                                {
                                    Log.LogWarning($"Tour {tour.Description}: Level konnte nicht zugewiesen werden, da nicht in der Liste enthalten");
                                }
                            }
                            else
                            {
                                tour.Level = null;
                            }

                            // The video container is shared through a tracked lookup rather than
                            // copied.
                            if (tour.TblVideo360Container != null)
                            {
                                tour.TblVideo360Container =
                                    db.TblVideo360Containers.FirstOrDefault(x => x.Id == tour.TblVideo360Container.Id);
                            }

                            // The icon position is cleared before the first save and copied after
                            // it from a fresh read of the source tour.
                            tour.TourIconPosition = null;

                            // Fresh empty collections keep the Add from inserting any children of
                            // the source instance; sync points, ads and categories are rebuilt
                            // below from a separate read, and route points go in by bulk insert.
                            tour.TblCategories = new List<TblTourCategory>();
                            tour.TblPois = new List<TblTourPoi>();
                            tour.TblTourPoints = new List<TblCoordinates>();
                            tour.TblJumpToTourActionSet = new List<TblJumpToTourActionSet>();
                            tour.TblTourSyncPoints = new List<TblTourSyncPoints>();
                            tour.TourAdvertisements = new List<TblTourAdvertisement>();

                            // The tour is mapped before it is saved, so the POI stage finds the
                            // copy under the source Id.
                            lstTours.Add(oldTourId, tour);
                            db.TblTours.Add(tour);

                            // Saving each tour alone gives it the new Id that the projected route
                            // points need as TourId.
                            db.SaveChanges();

                            Log.LogInfo($"Tour {tour.Description}: Zwischenspeicherung erfolgreich...");

                            // A second untracked read of the source tour supplies the icon
                            // position and the child rows to copy, since the first instance has
                            // become the copy.
                            var sourceTour =
                                    db.TblTours.AsNoTracking()
                                    .Include(x => x.TourIconPosition)
                                    .First(x => x.Id == oldTourId);

                            
                            var sourceCoordinates = sourceTour.TourIconPosition;
                            // The untracked coordinate row is added again as a new row that the
                            // copied tour points at. It is not one of the tour's route points.
                            if (sourceCoordinates != null)
                            {
                                db.TblCoordinates.Add(sourceCoordinates);
                                tour.TourIconPosition = sourceCoordinates;
                            }

                            // Each sync point is copied field by field into a new row of the
                            // copied tour; the source rows are only read.
                            if (sourceTour.TblTourSyncPoints.Any())
                            {
                                foreach (var syncPoints in sourceTour.TblTourSyncPoints.ToList())
                                {
                                    var newSyncPoint = new TblTourSyncPoints
                                    {
                                        Altitude = syncPoints.Altitude,
                                        Latitude = syncPoints.Latitude,
                                        Longitude = syncPoints.Longitude,
                                        TimeId = syncPoints.TimeId,
                                        TblTour = tour
                                    };
                                    db.TblTourSyncPoints.Add(newSyncPoint);
                                    newSyncPoint.TblTour = tour;
                                    tour.TblTourSyncPoints.Add(newSyncPoint);
                                }
                            }


                            // Advertisement links whose Advertisement is null are skipped without
                            // a warning.
                            if (sourceTour.TourAdvertisements.Any())
                            {
                                foreach (var sad in sourceTour.TourAdvertisements.ToList())
                                {
                                    if (sad.Advertisement != null)
                                    {
                                        // Same master: the new link keeps the source
                                        // AdvertisementId and points at the shared ad. Different
                                        // master: it points at the copied ad from lstAds, so a
                                        // source ad 5 copied as ad 9 yields a link to ad 9.
                                        if (isSameMaster)
                                        {
                                            var newAd = new TblTourAdvertisement
                                            {
                                                DurationInSeconds = sad.DurationInSeconds,
                                                ShowFullTour = sad.ShowFullTour,
                                                StartSecond = sad.StartSecond,
                                                AdvertisementId = sad.AdvertisementId
                                            };
                                            db.TblTourAdvertisements.Add(newAd);
                                            newAd.Tour = tour;
                                            tour.TourAdvertisements.Add(newAd);
                                        }
                                        else if (lstAds.ContainsKey(sad.AdvertisementId))
                                        {
                                            var newAd = new TblTourAdvertisement
                                            {
                                                DurationInSeconds = sad.DurationInSeconds,
                                                ShowFullTour = sad.ShowFullTour,
                                                StartSecond = sad.StartSecond,
                                            };
                                            db.TblTourAdvertisements.Add(newAd);
                                            newAd.Advertisement = lstAds[sad.AdvertisementId];
                                            newAd.Tour = tour;
                                            tour.TourAdvertisements.Add(newAd);
                                        }
                                        else
                                        {
                                            Log.LogWarning($"Tour {tour.Description}: Werbung konnte nicht zugewiesen werden, da nicht in der Liste enthalten");
                                        }
                                    }
                                }
                            }

                            // Category links become new link rows between the copied tour and the
                            // copied category; a category missing from the map is logged and its
                            // link dropped.
                            foreach (var x in sourceTour.TblCategories.ToList())
                            {
                                if (x.TblCategory != null)
                                {
                                    if (!lstCategories.ContainsKey(x.TblCategory.Id))
                                    {
                                        Log.LogWarning($"Tour {tour.Description}: Kategorie konnte nicht zugewiesen werden, da nicht in der Liste enthalten");
                                    }
                                    else
                                    {
                                        var newTourCat = new TblTourCategory
                                        {
                                            TblCategory = lstCategories[x.TblCategory.Id],
                                            TblTour = tour
                                        };
                                        db.TblTourCategories.Add(newTourCat);
                                    }
                                }
                            }

                            Log.LogInfo($"Tour {tour.Description}: Tourpunkte werden für Bulkinsert vorbereitet...");
                            // The points are read, materialized and then projected in memory into
                            // new objects that carry only the vector and the new tour's key. The
                            // original rows and Ids are not reused.
                            var tourpoints =
                                db.TblCoordinates.AsNoTracking().Where(tpp => tpp.TblTour.Id == oldTourId).ToList().Select(s => new TblCoordinates()
                            {
                                Vector = s.Vector,
                                TourId = tour.Id
                            }).ToList();

                            

                            // BulkInsert writes the points directly, outside the change tracker,
                            // which avoids one insert statement per route point. They are not
                            // put in tour.TblTourPoints, or the save would insert them again.
                            db.BulkInsert(tourpoints);

                            // This save writes the icon position, sync points and the
                            // advertisement and category links; the route points were already
                            // written by the bulk insert.
                            db.SaveChanges();
                            Log.LogInfo($"Tour {tour.Description}: erfolgreich kopiert!");
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.LogError($"Kopiervorgang der Touren war nicht erfolgreich : {e}");
                    throw new Exception("Kopiervorgang der Touren war nicht erfolgreich");
                }

                Log.LogInfo($"PerformanceWatch: Touren Kopie fertig; aktuelle Zeit verbraucht: {watch.Elapsed.Hours}h {watch.Elapsed.Minutes}min {watch.Elapsed.Seconds}sec ");

                try
                {
                    Log.LogInfo($"Pois werden kopiert...");
                    // POIs are read untracked with images, texts, metadata with every media slot,
                    // and the jump action. The overview image and map video image loaded with a
                    // POI are inserted again by its Add, unlike the metadata media, which are
                    // looked up.
                    var pois =
                        db.TblPois.Include(x => x.OverviewImage)
                            .Include(x => x.ImageMapVideo)
                            .Include(x => x.HeaderText)
                            .Include(x => x.DetailText)
                            .Include(x => x.Metadata)
                            .Include(x => x.Metadata.Video)
                            .Include(x => x.Metadata.Audio)
                            .Include(x => x.Metadata.Image)
                            .Include(x => x.Metadata.Content)
                            .Include(x => x.Metadata.LocalizedImage)
                            .Include(x => x.Metadata.LocalizedImage.Ar)
                            .Include(x => x.Metadata.LocalizedImage.De)
                            .Include(x => x.Metadata.LocalizedImage.En)
                            .Include(x => x.Metadata.LocalizedImage.Es)
                            .Include(x => x.Metadata.LocalizedImage.Fr)
                            .Include(x => x.Metadata.LocalizedImage.It)
                            .Include(x => x.Metadata.LocalizedImage.Pt)
                            .Include(x => x.Metadata.LocalizedImage.Tr)
                            .Include(x => x.Metadata.LocalizedImage.Zh)
                            .Include(x => x.Metadata.LocalizedVideo)
                            .Include(x => x.Metadata.LocalizedVideo.Ar)
                            .Include(x => x.Metadata.LocalizedVideo.De)
                            .Include(x => x.Metadata.LocalizedVideo.En)
                            .Include(x => x.Metadata.LocalizedVideo.Es)
                            .Include(x => x.Metadata.LocalizedVideo.Fr)
                            .Include(x => x.Metadata.LocalizedVideo.It)
                            .Include(x => x.Metadata.LocalizedVideo.Pt)
                            .Include(x => x.Metadata.LocalizedVideo.Tr)
                            .Include(x => x.Metadata.LocalizedVideo.Zh)
                            .Include(x => x.TblJumpToTourActionSet).AsNoTracking()
                            .Where(c => c.ProjectId == sourceProjectId);

                    if (pois.Any())
                    {
                        foreach (var poi in pois.ToList())
                        {
                            // newPoi and poi are the same object; the two names only mark which
                            // side of the copy a line works on.
                            var newPoi = poi;
                            var oldPoiId = poi.Id;
                            newPoi.TblProject = sourceProject;
                            if (newPoi.HeaderText != null)
                                newPoi.HeaderText = AddLang(db, poi.HeaderText, newPoi.HeaderText, sourceProject);
                            if (newPoi.DetailText != null)
                                newPoi.DetailText = AddLang(db, poi.DetailText, newPoi.DetailText, sourceProject);

                            // A mapped level replaces the source level with its copy; a level
                            // missing from the map is only logged.
                            if (poi.Level != null)
                            {
                                if (!lstLevels.ContainsKey(poi.Level.Id))
                                {
                                    Log.LogWarning($"Poi {poi.Description}: Level konnte nicht zugewiesen werden, da nicht in der Liste enthalten");
                                }
                                else
                                {
                                    newPoi.Level = lstLevels[poi.Level.Id];
                                }
                            }
                            else
                            {
                                newPoi.Level = null;
                            }

                            if (poi.Metadata != null)
                            {
                                // The metadata is rebuilt as a new content row with description,
                                // autoplay flag and type. Replacing poi.Metadata with it before
                                // the Add keeps the untracked source metadata and its media out of
                                // the insert.
                                var newMeta = new TblContent
                                {
                                    Description = poi.Metadata.Description,
                                    AutoPlay = poi.Metadata.AutoPlay,
                                    ContentType = poi.Metadata.ContentType
                                };
                                db.TblContents.Add(newMeta);

                                if (poi.Metadata.Audio != null)
                                {
                                    newMeta.Audio = db.TblAudios.FirstOrDefault(x => x.Id == poi.Metadata.Audio.Id);
                                }

                                if (poi.Metadata.Video != null)
                                {
                                    newMeta.Video = db.TblVideos.FirstOrDefault(x => x.Id == poi.Metadata.Video.Id);
                                }

                                if (poi.Metadata.Image != null)
                                {
                                    newMeta.Image = db.TblImages.FirstOrDefault(x => x.Id == poi.Metadata.Image.Id);
                                }

                                if (poi.Metadata.Content != null)
                                {
                                    // The metadata text becomes a new language row owned by the
                                    // copied project.
                                    newMeta.Content = AddLang(db, poi.Metadata.Content, newMeta.Content, sourceProject);
                                }

                                // Each set language slot points at the same image or video; an
                                // unset one stays unset.
                                if (poi.Metadata.LocalizedImage != null)
                                {
                                    newMeta.LocalizedImage = new TblLocalizedImage
                                    {
                                        Ar = poi.Metadata.LocalizedImage.Ar == null ? null :
                                            db.TblImages.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedImage.Ar.Id),
                                        De = poi.Metadata.LocalizedImage.De == null ? null :
                                            db.TblImages.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedImage.De.Id),
                                        En = poi.Metadata.LocalizedImage.En == null ? null :
                                            db.TblImages.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedImage.En.Id),
                                        Es = poi.Metadata.LocalizedImage.Es == null ? null :
                                            db.TblImages.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedImage.Es.Id),
                                        Fr = poi.Metadata.LocalizedImage.Fr == null ? null :
                                            db.TblImages.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedImage.Fr.Id),
                                        It = poi.Metadata.LocalizedImage.It == null ? null :
                                            db.TblImages.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedImage.It.Id),
                                        Pt = poi.Metadata.LocalizedImage.Pt == null ? null :
                                            db.TblImages.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedImage.Pt.Id),
                                        Tr = poi.Metadata.LocalizedImage.Tr == null ? null :
                                            db.TblImages.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedImage.Tr.Id),
                                        Zh = poi.Metadata.LocalizedImage.Zh == null ? null :
                                            db.TblImages.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedImage.Zh.Id)
                                    };
                                }

                                if (poi.Metadata.LocalizedVideo != null)
                                {
                                    newMeta.LocalizedVideo = new TblLocalizedVideo
                                    {
                                        Ar = poi.Metadata.LocalizedVideo.Ar == null ? null :
                                            db.TblVideos.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedVideo.Ar.Id),
                                        De = poi.Metadata.LocalizedVideo.De == null ? null :
                                            db.TblVideos.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedVideo.De.Id),
                                        En = poi.Metadata.LocalizedVideo.En == null ? null :
                                            db.TblVideos.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedVideo.En.Id),
                                        Es = poi.Metadata.LocalizedVideo.Es == null ? null :
                                            db.TblVideos.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedVideo.Es.Id),
                                        Fr = poi.Metadata.LocalizedVideo.Fr == null ? null :
                                            db.TblVideos.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedVideo.Fr.Id),
                                        It = poi.Metadata.LocalizedVideo.It == null ? null :
                                            db.TblVideos.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedVideo.It.Id),
                                        Pt = poi.Metadata.LocalizedVideo.Pt == null ? null :
                                            db.TblVideos.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedVideo.Pt.Id),
                                        Tr = poi.Metadata.LocalizedVideo.Tr == null ? null :
                                            db.TblVideos.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedVideo.Tr.Id),
                                        Zh = poi.Metadata.LocalizedVideo.Zh == null ? null :
                                            db.TblVideos.FirstOrDefault(
                                                x => x.Id == poi.Metadata.LocalizedVideo.Zh.Id)
                                    };
                                }
                                newPoi.Metadata = newMeta;
                            }

                            // A jump action is recreated only when its target tour was copied, so
                            // the POI jumps into the copied tour and not the original. Otherwise the
                            // copy shares the source's action, looked up through the tracked context,
                            // so the untracked action and its tour are not inserted again.
                            if (poi.TblJumpToTourActionSet?.TblTour != null)
                            {

                                if (!lstTours.ContainsKey(poi.TblJumpToTourActionSet.TblTour.Id))
                                {
                                    Log.LogWarning($"Poi {poi.Description}: Jump To Tour ACtion konnte nicht zugewiesen werden, da Tour nicht in der Liste enthalten");
                                    newPoi.TblJumpToTourActionSet = db.TblJumpToTourActionSet.Find(poi.TblJumpToTourActionSet.Id);
                                }
                                else
                                {
                                
                                    var action = new TblJumpToTourActionSet
                                    {
                                        Millisecond = poi.TblJumpToTourActionSet.Millisecond,
                                        ZoomLevel = poi.TblJumpToTourActionSet.ZoomLevel,
                                        TblTour = lstTours[poi.TblJumpToTourActionSet.TblTour.Id]
                                    };
                                    db.TblJumpToTourActionSet.Add(action);
                                    newPoi.TblJumpToTourActionSet = action;
                                }
                            }

                            // Empty link collections keep the source's tour and category links out
                            // of the insert; they are rebuilt after the save from a fresh read.
                            newPoi.TblTours = new List<TblTourPoi>();
                            newPoi.TblCategories = new List<TblPoiCategory>();

                            db.TblPois.Add(newPoi);

                            lstPois.Add(oldPoiId, newPoi);

                            // Saving each POI gives it its new key before link rows are created
                            // for it.
                            db.SaveChanges();

                            Log.LogInfo($"Poi {poi.Description}: Zwischenspeicherung erfolgreich");
                            // The source POI is read again untracked for its category and tour
                            // links, since the loaded instance is now the copy.
                            var sourcePoi =
                                db.TblPois.AsNoTracking().Where(c => c.Id == oldPoiId)
                                    .First();
                            

                            // Category links point at the copied category through the map; a
                            // missing category is logged and its link dropped.
                            if (sourcePoi.TblCategories.Any())
                            {
                                foreach (var cat in sourcePoi.TblCategories.ToList())
                                {
                                    if (cat.TblCategory != null)
                                    {
                                        if (!lstCategories.ContainsKey(cat.TblCategory.Id))
                                        {
                                            Log.LogWarning($"Poi {poi.Description}: Kategorie konnte nicht zugewiesen werden, da nicht in der Liste enthalten");
                                        }
                                        else
                                        {
                                            var newpoicat = new TblPoiCategory
                                            {
                                                TblCategory = lstCategories[cat.TblCategory.Id],
                                                TblPoi = newPoi
                                            };
                                            db.TblPoiCategories.Add(newpoicat);
                                            newPoi.TblCategories.Add(newpoicat);
                                        }
                                    }
                                }
                            }

                            // Tour links point at the copied tour and keep the visibility range; a
                            // POI linked to source tour 12 gets a link to lstTours[12]. A tour
                            // missing from the map is logged and its link dropped.
                            if (sourcePoi.TblTours.Any())
                            {
                                foreach (var x in sourcePoi.TblTours)
                                {
                                    if (x.TblTour != null)
                                    {
                                        if (!lstTours.ContainsKey(x.TblTour.Id))
                                        {
                                            Log.LogWarning($"Poi {poi.Description}: TourPoi konnte nicht zugewiesen werden, da Tour nicht in der Liste enthalten");
                                        }
                                        else
                                        {
                                            var newTour = new TblTourPoi
                                            {
                                                TblTour = lstTours[x.TblTour.Id],
                                                TblPoi = newPoi,
                                                PoiVisibilityRangeTour = x.PoiVisibilityRangeTour
                                            };
                                            db.TblTourPois.Add(newTour);
                                            newPoi.TblTours.Add(newTour);
                                        }
                                    }
                                }
                            }

                            // Saves this POI's link rows in one transaction; if it fails, the POI
                            // stays saved without them and the stage fails.
                            db.SaveChanges();
                            Log.LogInfo($"Poi {poi.Description}: erfolgreich kopiert!");
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.LogError($"Kopiervorgang der Pois war nicht erfolgreich : {e}");
                    throw new Exception("Kopiervorgang der Pois war nicht erfolgreich");
                }

                Log.LogInfo($"PerformanceWatch: Poi Kopie fertig; aktuelle Zeit verbraucht: {watch.Elapsed.Hours}h {watch.Elapsed.Minutes}min {watch.Elapsed.Seconds}sec ");

                #endregion
                try
                {
                    // Fresh maps drop the references to this clone's entities. After a failed
                    // stage this reset is skipped, and the reset at the start of the next call on
                    // the thread clears the leftovers.
                    lstLevels = new Dictionary<int, TblLevel>();
                    lstCategories = new Dictionary<int, TblCategory>();
                    lstTours = new Dictionary<int, TblTour>();
                    lstPois = new Dictionary<int, TblPoi>();
                    lstAds = new Dictionary<int, TblAdvertisement>();
                }
                catch (Exception)
                { //pass
                }
                Log.LogInfo($"Kopiervorgang erfolgreich beendet...");
                watch.Stop();
                Log.LogInfo($"PerformanceWatch: Kopiervorgang erfolgreich beendet innerhalb {watch.Elapsed.Hours}h {watch.Elapsed.Minutes}min {watch.Elapsed.Seconds}sec ");
            }
        }

        /// <summary>
        /// Adds the untracked source text as a new language row owned by the given project and
        /// returns it; an unset source text stays unset. The target argument is overwritten and
        /// has no effect on the result.
        /// </summary>
        private static TblLanguage AddLang(TalvevoDb db, TblLanguage source, TblLanguage target, TblProject project)
        {
            if (source == null)
                return null;
            // Add marks the untracked row and whatever is reachable from it as new, so SaveChanges
            // inserts it under a new key; the owner is set on that same object, and returning it
            // puts the row to be inserted into the caller's slot.
            db.TblLanguages.Add(source);
            source.TblProject = project;
            target = source;
            return target;
        }

        /// <summary>
        /// Klont eine Tour in die Datenbank in die sie selbst schon reingehört
        /// </summary>
        /// <param name="tourId"></param>
        /// <exception cref="Exception"></exception>
        public static void CloneTour(int tourId)
        {
            // Copies the tour inside its own project: the tour is loaded tracked, and it, its
            // texts, zoom rectangle and sync points are switched to Added, so SaveChanges inserts
            // them again under new keys. Level and postcard image stay Unchanged and are shared.
            // An unknown tourId changes nothing and raises no error.
            using (var db = new TalvevoDb())
            {
                //Finde die Tour
                var tour =
                    db.TblTours.Include("DetailText")
                        .Include("TblTourSyncPoints")
                        .Include("HeaderText")
                        .Include("Level")
                        .Include("ZoomRectangle")
                        .Include(x => x.ImagePostcard)
                        .FirstOrDefault(c => c.Id == tourId);

                //Tour gefunden!
                if (tour != null)
                {
                    // The Id is captured because after the save this tour object carries the new
                    // key; icon position, category links, route points and POI links are then read
                    // by the old Id.
                    var oldTourId = tour.Id;
                    //finde projekt des source projects
                    var sourceId = tour.TblProject.Id;
                    // The project is read by Id and assigned, so the copy stays in the tour's own
                    // project; First throws if it is missing.
                    var source = db.TblProjects.First(x => x.Id == sourceId);

                    // Für insert muss der context geändert werden. Wir löschen den Entity-Status
                    db.Entry(tour).State = EntityState.Added;
                    tour.TblProject = source;

                    //Language kopieren mit Trick state geändert und Source angehängt, s.o.
                    if (tour.DetailText != null)
                    {
                        db.Entry(tour.DetailText).State = EntityState.Added;
                        tour.DetailText.TblProject = source;
                    }

                    //Language kopieren mit Stateänderung
                    if (tour.HeaderText != null)
                        db.Entry(tour.HeaderText).State = EntityState.Added;
                    if (tour.HeaderText != null)
                        tour.HeaderText.TblProject = source;
                    //ZoomRectangle würde das selbe Problem haben, also auch wiederum neu anlegen
                    if (tour.ZoomRectangle != null)
                        db.Entry(tour.ZoomRectangle).State = EntityState.Added;

                    // Each sync point is switched to Added and reassigned to the tour, so copies
                    // are inserted for the new tour while the original rows stay with the source.
                    if (tour.TblTourSyncPoints.Any())
                    {

                        foreach (var x in tour.TblTourSyncPoints.ToList())
                        {
                            db.Entry(x).State = EntityState.Added;
                            x.TblTour = tour;
                        }
                    }

                    // After this save the tour object has its new Id, which the following
                    // projections write as TourId.
                    db.SaveChanges();
                    

                    // The icon position is read from the original tour row by the old Id, because
                    // the tracked tour object is now the copy.
                    var iconPos =
                        db.TblTours.Include("TourIconPosition")
                            .First(x => x.Id == oldTourId)
                            .TourIconPosition;
                    if (iconPos != null)
                    {
                        // An untracked read of the same coordinate gives a separate instance,
                        // which Add inserts as a new row for the copy.
                        var newTourIconPos =
                            (from tc in db.TblCoordinates.AsNoTracking() where tc.Id == iconPos.Id select tc).First();
                        db.TblCoordinates.Add(newTourIconPos);
                        tour.TourIconPosition = newTourIconPos;


                    }
                    // Category links of the original become new link rows from the copy to the
                    // same categories.
                    var tourcat = from tourcat2 in db.TblTourCategories where tourcat2.TblTour.Id == oldTourId select tourcat2;
                    foreach (var tourcatcurr in tourcat)
                    {
                        var newcat = new TblTourCategory()
                        {
                            TblCategory = tourcatcurr.TblCategory,
                            TblTour = tour
                        };
                        db.TblTourCategories.Add(newcat);
                    }

                    // The route points are loaded with tracking here, projected in memory into new
                    // objects carrying the new tour Id, and bulk inserted outside the change
                    // tracker.
                    var tourpoints =
                    db.TblCoordinates.Where(tpp => tpp.TblTour.Id == oldTourId).ToList().Select(s => new TblCoordinates()
                    {
                        Vector = s.Vector,
                        TourId = tour.Id
                    }).ToList();

                    db.BulkInsert(tourpoints);

                    // Saves the icon position and category links added above.
                    db.SaveChanges();

                    // POI links keep the POI and the visibility range and take the new tour Id;
                    // the Select stays lazy and runs when BulkInsert enumerates it.
                    var newTourPois = db.TblTourPois.Where(tourpois => tourpois.TblTour.Id == oldTourId).ToList().Select(ss => new TblTourPoi()
                    {
                        PoiVisibilityRangeTour = ss.PoiVisibilityRangeTour,
                        TblPoiId = ss.TblPoiId,
                        TblTourId = tour.Id
                    });

                    db.BulkInsert(newTourPois);

                    db.SaveChanges();


                }
            }
        }

        /// <summary>
        /// Klont einen Poi in die Datenbank in die er reingehört
        /// </summary>
        /// <param name="poiId"></param>
        public static void ClonePoi(int poiId)
        {
            // As in CloneTour, the POI is loaded with tracking and the rows to be copied are
            // switched to Added. Everything else it points at (level, images, the metadata's media,
            // categories, tours) is shared.
            using (var db = new TalvevoDb())
            {
                // The POI is loaded tracked with its texts, metadata text, jump action and link
                // rows; only these included rows are switched to Added below.
                var poi =
                    db.TblPois.Include(x => x.HeaderText)
                        .Include(x => x.DetailText)
                        .Include(x => x.Metadata.Content)
                        .Include(x => x.TblJumpToTourActionSet)
                        .Include(x => x.TblCategories)
                        .Include(x => x.TblTours)
                        .FirstOrDefault(c => c.Id == poiId);

                // An unknown poiId changes nothing and raises no error.
                if (poi != null)
                {
                    // Switching the tracked POI to Added makes SaveChanges insert it as a new row
                    // with a new key; the source row stays in the database unchanged.
                    db.Entry(poi).State = EntityState.Added;

                    // The texts become new rows of the same project.
                    if (poi.HeaderText != null)
                        db.Entry(poi.HeaderText).State = EntityState.Added;
                    if (poi.DetailText != null)
                        db.Entry(poi.DetailText).State = EntityState.Added;

                    // The metadata row and its text are copied; its media stay shared.
                    if (poi.Metadata != null)
                    {
                        db.Entry(poi.Metadata).State = EntityState.Added;
                        if (poi.Metadata.Content != null)
                            db.Entry(poi.Metadata.Content).State = EntityState.Added;
                    }

                    // A new action set that jumps to the same tour.
                    if (poi.TblJumpToTourActionSet != null)
                        db.Entry(poi.TblJumpToTourActionSet).State = EntityState.Added;

                    // The link rows are copied and point at the copy, and at the same categories
                    // and tours.
                    foreach (var x in poi.TblCategories.ToList())
                        db.Entry(x).State = EntityState.Added;

                    foreach (var x in poi.TblTours.ToList())
                        db.Entry(x).State = EntityState.Added;

                    // One save inserts the POI and every row switched above; Entity Framework sets
                    // the new POI's key on the link rows that point at it.
                    db.SaveChanges();
                }
            }
        }
    }
}
