/*
 * Turns stored multilingual text rows into plain strings for export, and builds default German and
 * English wording for new projects. Each TblLanguage row holds one column per language (De, En,
 * Fr, It, Zh, Ar, Es, Tr, Pt). GetText picks a column by enum value. The two-argument GetContent
 * picks one by string code, and the three-argument GetContent adds one fallback step to a default
 * language. GetStaticTextPlayer and DbPostcard.GetPlayerPostcard send every field of a stored
 * entity through that fallback to fill their export objects. GetDefaultStaticText and
 * GetDefaultPostcard build new entity graphs that fill mostly De and En, so for any other language
 * the fallback decides the exported text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Database.Enums;
using Exchange.Export;
using Database.Entities.Customer;


namespace Database.Helper
{
    /// <summary>
    /// Has no fields or other state; every member is static and works only on its arguments, so no
    /// setup or call order is needed before any method is used.
    /// </summary>
    public static class DbLanguage
    {
        /// <summary>
        /// Looks up a column by enum value instead of by string code. A null row gives null, not
        /// the "[Content Null]" marker the three-argument GetContent uses, and no fallback language
        /// is tried, so an empty column comes back as stored. An enum value outside the nine listed
        /// cases, such as one cast from an integer, throws ArgumentOutOfRangeException. The string
        /// overload throws NotSupportedException instead, so code that catches one of these will
        /// not catch the other. Example: SupportedLanguages.Fr on a row whose Fr is null returns
        /// null even when En is filled.
        /// </summary>
        public static string GetText(TblLanguage l, SupportedLanguages language)
        {
            // The null test runs before the switch, so a null row returns null even for an
            // out-of-range enum value that would otherwise throw.
            return l == null 
                ? null 
                : language switch
                {
                    SupportedLanguages.De => l.De,
                    SupportedLanguages.En => l.En,
                    SupportedLanguages.Fr => l.Fr,
                    SupportedLanguages.It => l.It,
                    SupportedLanguages.Zh => l.Zh,
                    SupportedLanguages.Ar => l.Ar,
                    SupportedLanguages.Es => l.Es,
                    SupportedLanguages.Tr => l.Tr,
                    SupportedLanguages.Pt => l.Pt,
                    _ => throw new ArgumentOutOfRangeException(nameof(language), language, null)
                };
        }

        /// <summary>
        /// Flattens a stored static-text entity into the export type. Every localized field goes
        /// through the three-argument GetContent with the same language and defaultLanguage, so
        /// each field follows the same order: requested language, then defaultLanguage when that
        /// text is empty or the code is unknown, and "[Content Null]" when the field's row is
        /// missing. t must be non-null, because its members are read without a check. An unknown
        /// defaultLanguage throws NotSupportedException at the first field that needs the fallback.
        /// </summary>
        public static ExPlayerStaticText GetStaticTextPlayer(TblPlayerStaticText t, string language, string defaultLanguage)
        {
            // Each export property is filled from the entity property of the same name. A new
            // localized field needs its own line here, or it is left unset in the result.
            return new ExPlayerStaticText
            {
                GlobalMenuAgbItem = GetContent(t.GlobalMenuAgbItem, language, defaultLanguage),
                GlobalMenuCancelItem = GetContent(t.GlobalMenuCancelItem, language, defaultLanguage),
                GlobalMenuFaqItem = GetContent(t.GlobalMenuFaqItem, language, defaultLanguage),
                GlobalMenuFeedbackItem = GetContent(t.GlobalMenuFeedbackItem, language, defaultLanguage),
                GlobalMenuLanguageItem = GetContent(t.GlobalMenuLanguageItem, language, defaultLanguage),
                LabelCategories = GetContent(t.LabelCategories, language, defaultLanguage),
                LabelLevel = GetContent(t.LabelLevel, language, defaultLanguage),
                LabelPois = GetContent(t.LabelPois, language, defaultLanguage),
                LabelTours = GetContent(t.LabelTours, language, defaultLanguage),
                TooltipShare = GetContent(t.TooltipShare, language, defaultLanguage),
                TooltipAltitudeChart = GetContent(t.TooltipAltitudeChart, language, defaultLanguage),
                TooltipAudioMute = GetContent(t.TooltipAudioMute, language, defaultLanguage),
                TooltipAudioUnmute = GetContent(t.TooltipAudioUnmute, language, defaultLanguage),
                TooltipCategoryItemMenu = GetContent(t.TooltipCategoryItemMenu, language, defaultLanguage),
                TooltipClipboard = GetContent(t.TooltipClipboard, language, defaultLanguage),
                TooltipClose = GetContent(t.TooltipClose, language, defaultLanguage),
                TooltipFacebook = GetContent(t.TooltipFacebook, language, defaultLanguage),
                TooltipGlobalMenu = GetContent(t.TooltipGlobalMenu, language, defaultLanguage),
                TooltipGooglePlus = GetContent(t.TooltipGooglePlus, language, defaultLanguage),
                TooltipTourItemMenu = GetContent(t.TooltipTourItemMenu, language, defaultLanguage),
                TooltipHome = GetContent(t.TooltipHome, language, defaultLanguage),
                TooltipLogo = GetContent(t.TooltipLogo, language, defaultLanguage),
                TooltipMap = GetContent(t.TooltipMap, language, defaultLanguage),
                TooltipMapSettings = GetContent(t.TooltipMapSettings, language, defaultLanguage),
                TooltipMinimizeMainElement = GetContent(t.TooltipMinimizeMainElement, language, defaultLanguage),
                TooltipPoiItemMenu = GetContent(t.TooltipPoiItemMenu, language, defaultLanguage),
                TooltipPostcard = GetContent(t.TooltipPostcard, language, defaultLanguage),
                TooltipSearch = GetContent(t.TooltipSearch, language, defaultLanguage),
                TooltipTwitter = GetContent(t.TooltipTwitter, language, defaultLanguage),
                TooltipVideoSettings = GetContent(t.TooltipVideoSettings, language, defaultLanguage),
                TooltipVideoPause = GetContent(t.TooltipVideoPause, language, defaultLanguage),
                TooltipVideoPlay = GetContent(t.TooltipVideoPlay, language, defaultLanguage),
                ProjectTitle = GetContent(t.ProjectTitle, language, defaultLanguage),
                TooltipSmsOrMms = GetContent(t.TooltipSmsOrMms, language, defaultLanguage),
                TooltipVideoFullscreen = GetContent(t.TooltipVideoFullscreen, language, defaultLanguage),
                TooltipVideoHamburgerMenu = GetContent(t.TooltipVideoHamburgerMenu, language, defaultLanguage),
                TooltipVideoMinimize = GetContent(t.TooltipVideoMinimize, language, defaultLanguage),
                TooltipVideoPointsMenu = GetContent(t.TooltipVideoPointsMenu, language, defaultLanguage),
                MapModeMap = GetContent(t.MapModeMap, language, defaultLanguage),
                MapModeStreet = GetContent(t.MapModeStreet, language, defaultLanguage),
                MapModeHybrid = GetContent(t.MapModeHybrid, language, defaultLanguage),
                MapModeNoMap = GetContent(t.MapModeNoMap, language, defaultLanguage),
                VideoQualityLow = GetContent(t.VideoQualityLow, language, defaultLanguage),
                VideoQualityMedium = GetContent(t.VideoQualityMedium, language, defaultLanguage),
                VideoQualityHigh = GetContent(t.VideoQualityHigh, language, defaultLanguage),
                VideoQualityAuto = GetContent(t.VideoQualityAuto, language, defaultLanguage),
                SuccessCopyToClipboard = GetContent(t.SuccessCopyToClipboard, language, defaultLanguage),
                SmsShareText = GetContent(t.SmsShareText, language, defaultLanguage),
                LabelFeedbackTitle = GetContent(t.LabelFeedbackTitle, language, defaultLanguage),
                LabelFeedbackName = GetContent(t.LabelFeedbackName, language, defaultLanguage),
                LabelFeedbackEmail = GetContent(t.LabelFeedbackEmail, language, defaultLanguage),
                LabelFeedbackMessage = GetContent(t.LabelFeedbackMessage, language, defaultLanguage),
                LabelFeedbackSend = GetContent(t.LabelFeedbackSend, language, defaultLanguage),
                ValErrorNameRequired = GetContent(t.ValErrorNameRequired, language, defaultLanguage),
                ValErrorMailRequired = GetContent(t.ValErrorMailRequired, language, defaultLanguage),
                ValErrorMailFormatWrong = GetContent(t.ValErrorMailFormatWrong, language, defaultLanguage),
                ValErrorTitleRequired = GetContent(t.ValErrorTitleRequired, language, defaultLanguage),
                ValErrorMessageRequired = GetContent(t.ValErrorMessageRequired, language, defaultLanguage),
                MessageFeedbackSendSuccessful = GetContent(t.MessageFeedbackSendSuccessful, language, defaultLanguage),
                MessageFeedbackSendFailed = GetContent(t.MessageFeedbackSendFailed, language, defaultLanguage),
                LabelVisibleInCard = GetContent(t.LabelVisibleInCard, language, defaultLanguage),
                TooltipRemoveFilter = GetContent(t.TooltipRemoveFilter, language, defaultLanguage),
                SearchPlaceholderText = GetContent(t.SearchPlaceholderText, language, defaultLanguage),
                LabelBackgroundMusic = GetContent(t.LabelBackgroundMusic, language, defaultLanguage),
                LabelOn = GetContent(t.LabelOn, language, defaultLanguage),
                LabelOff = GetContent(t.LabelOff, language, defaultLanguage),
                LabelSwitchFullScreen = GetContent(t.LabelSwitchFullScreen, language, defaultLanguage),
                LabelYes = GetContent(t.LabelYes, language, defaultLanguage),
                LabelNo = GetContent(t.LabelNo, language, defaultLanguage),               
                BrowserNotSupported = GetContent(t.BrowserNotSupported, language, defaultLanguage),
                LikeLinkQuickinfo = GetContent(t.LikeLinkQuickinfo, language, defaultLanguage),
                VrMode = GetContent(t.VrMode, language, defaultLanguage),
                EnlargeMap = GetContent(t.EnlargeMap, language, defaultLanguage),
                LinkedProjectsButtonTitle = GetContent(t.LinkedProjectsButtonTitle, language, defaultLanguage)
            };
        }

        /// <summary>
        /// Builds a new static-text graph for project p, with one new TblLanguage per text. Each
        /// text is linked back to p and tagged with ContentType Text and Description "PLAYER_TEXT".
        /// Every entry fills only De and En, except LanguageText, which gives a display name in all
        /// nine columns. Through GetContent's fallback, a request for "fr" with default "en" finds
        /// TooltipShare's Fr unassigned and returns "Share". With default "fr", it returns whatever
        /// Fr holds, because the fallback result is not checked again.
        /// </summary>
        public static TblPlayerStaticText GetDefaultStaticText(TblProject p)
        {
            // Apart from wording and LanguageText's extra columns, rows built here differ from
            // those of GetDefaultPostcard only in their Description tag: PLAYER_TEXT here,
            // POSTCARD_TEXT there. Every call allocates new objects, so one project's default
            // texts are never the same instances as another's.
            return new TblPlayerStaticText
            {
                LikeLinkQuickinfo = new TblLanguage
                {
                    De = "Like",
                    En = "Like",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                BrowserNotSupported = new TblLanguage
                {
                    De = "Diese Funktion ist derzeit für ihren Browser nicht verfügbar.",
                    En = "This feature for your Browser is not available at the moment.",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                GlobalMenuAgbItem = new TblLanguage
                {
                    De = "AGB",
                    En = "Terms and Conditions",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                GlobalMenuCancelItem = new TblLanguage
                {
                    De = "Abbrechen",
                    En = "Cancel",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                GlobalMenuFaqItem = new TblLanguage
                {
                    De = "FAQ",
                    En = "FAQ",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                GlobalMenuFeedbackItem = new TblLanguage
                {
                    De = "Feedback",
                    En = "Feedback",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                GlobalMenuLanguageItem = new TblLanguage
                {
                    De = "Sprache",
                    En = "Language",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelCategories = new TblLanguage
                {
                    De = "Kategorien",
                    En = "Categories",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelLevel = new TblLanguage
                {
                    De = "Ebene",
                    En = "Level",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelPois = new TblLanguage
                {
                    De = "POIs",
                    En = "POIs",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelTours = new TblLanguage
                {
                    De = "Route",
                    En = "Tour",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipShare = new TblLanguage
                {
                    De = "Teilen",
                    En = "Share",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipAltitudeChart = new TblLanguage
                {
                    De = "Höhenprofil",
                    En = "Altitude Profile",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipAudioMute = new TblLanguage
                {
                    De = "Stummschaltung",
                    En = "Mute",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipAudioUnmute = new TblLanguage
                {
                    De = "Stummschaltung deaktivieren",
                    En = "Unmute",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipCategoryItemMenu = new TblLanguage
                {
                    De = "Kategorie Menü",
                    En = "Category Menu",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipClipboard = new TblLanguage
                {
                    De = "Zwischenablage",
                    En = "Clipboard",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipClose = new TblLanguage
                {
                    De = "Schließen",
                    En = "Close",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipFacebook = new TblLanguage
                {
                    De = "Facebook",
                    En = "Facebook",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipGlobalMenu = new TblLanguage
                {
                    De = "Menü",
                    En = "Menu",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipGooglePlus = new TblLanguage
                {
                    De = "Google Plus",
                    En = "Google Plus",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipTourItemMenu = new TblLanguage
                {
                    De = "Routenmenü",
                    En = "Tourmenu",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipHome = new TblLanguage
                {
                    De = "Zurück zur Startseite",
                    En = "Back to Home",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipLogo = new TblLanguage
                {
                    De = "Zurück zur Startseite",
                    En = "Back to Home",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipMap = new TblLanguage
                {
                    De = "Karte",
                    En = "map",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipMapSettings = new TblLanguage
                {
                    De = "Kartenmodus",
                    En = "Mapmode",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipMinimizeMainElement = new TblLanguage
                {
                    De = "minimieren",
                    En = "minimize",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipPoiItemMenu = new TblLanguage
                {
                    De = "POI Menü",
                    En = "POI Menu",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipPostcard = new TblLanguage
                {
                    De = "Postkarte",
                    En = "Postcard",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipSearch = new TblLanguage
                {
                    De = "Suche",
                    En = "Search",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipTwitter = new TblLanguage
                {
                    De = "Twitter",
                    En = "Twitter",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipVideoSettings = new TblLanguage
                {
                    De = "Videoqualität",
                    En = "Video Quality",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipVideoPause = new TblLanguage
                {
                    De = "Pause",
                    En = "Pause",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipVideoPlay = new TblLanguage
                {
                    De = "Start",
                    En = "Play",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                ProjectTitle = new TblLanguage
                {
                    De = "360° Video Player",
                    En = "360° Video Player",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipSmsOrMms = new TblLanguage
                {
                    De = "SMS/MMS",
                    En = "SMS/MMS",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipVideoFullscreen = new TblLanguage
                {
                    De = "Vollbildmodus aktivieren",
                    En = "activate fullscreen",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipVideoHamburgerMenu = new TblLanguage
                {
                    De = "Karte / Höhenprofil",
                    En = "Map / Altitude Profile",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipVideoMinimize = new TblLanguage
                {
                    De = "Vollbildmodus deaktivieren",
                    En = "deactivate fullscreen",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipVideoPointsMenu = new TblLanguage
                {
                    De = "Videoqualität",
                    En = "Video Quality",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                MapModeMap = new TblLanguage
                {
                    De = "Satellite",
                    En = "Satellite",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                MapModeStreet = new TblLanguage
                {
                    De = "Straße",
                    En = "Street",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                MapModeHybrid = new TblLanguage
                {
                    De = "Hybrid",
                    En = "Hybrid",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                MapModeNoMap = new TblLanguage
                {
                    De = "Keine Karte",
                    En = "No Map",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                VideoQualityLow = new TblLanguage
                {
                    De = "Low",
                    En = "Low",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                VideoQualityMedium = new TblLanguage
                {
                    De = "Medium",
                    En = "Medium",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                VideoQualityHigh = new TblLanguage
                {
                    De = "High",
                    En = "High",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                VideoQualityAuto = new TblLanguage
                {
                    De = "Auto",
                    En = "Auto",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                SuccessCopyToClipboard = new TblLanguage
                {
                    De = "Wurde in die Zwischenablage kopiert",
                    En = "Successfully copied to clipboard",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                SmsShareText = new TblLanguage
                {
                    De = "Ich habe eine super Seite entdeckt …",
                    En = "I'v found an interesting website...",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LanguageText = new TblLanguage
                {
                    De = "Deutsch (German)",
                    En = "English",
                    Fr = "français (French)",
                    It = "italiano (Italian)",
                    Zh = "中文 (Chinese)",
                    Ar = "العربية (Arabic)",
                    Es = "español (Spanish)",
                    Tr = "Türkçe (Turkish)",
                    Pt = "português (Portuguese)",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelFeedbackTitle = new TblLanguage
                {
                    De = "Feedback",
                    En = "Feedback",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelFeedbackName = new TblLanguage
                {
                    De = "Name",
                    En = "Name",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelFeedbackMessage = new TblLanguage
                {
                    De = "Nachricht",
                    En = "Message",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelFeedbackEmail = new TblLanguage
                {
                    De = "E-Mail",
                    En = "E-Mail",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelFeedbackSend = new TblLanguage
                {
                    De = "Absenden",
                    En = "Send",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                ValErrorNameRequired = new TblLanguage
                {
                    De = "Name benötigt",
                    En = "Name required",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                ValErrorMailRequired = new TblLanguage
                {
                    De = "E-Mail benötigt",
                    En = "E-Mail required",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                ValErrorMailFormatWrong = new TblLanguage
                {
                    De = "E-Mail Format ungültig",
                    En = "E-Mail Format not valid",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                ValErrorTitleRequired = new TblLanguage
                {
                    De = "Titel benötigt",
                    En = "Title required",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                ValErrorMessageRequired = new TblLanguage
                {
                    De = "Nachricht benötigt",
                    En = "Message needed",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                MessageFeedbackSendSuccessful = new TblLanguage
                {
                    De = "Feedback wurde erfolgreich versandt",
                    En = "Feedback successfully sent",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                MessageFeedbackSendFailed = new TblLanguage
                {
                    De = "Feedback konnte nicht versandt werden",
                    En = "Feedback couldn't be sent",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelVisibleInCard = new TblLanguage
                {
                    De = "Sichtbar in Karte",
                    En = "Visible in Map",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                TooltipRemoveFilter = new TblLanguage
                {
                    De = "Filter entfernen",
                    En = "Remove Filter",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                SearchPlaceholderText = new TblLanguage
                {
                    De = "Suche nach...",
                    En = "Searchcriteria...",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelBackgroundMusic = new TblLanguage
                {
                    De = "Hintergrundmusik",
                    En = "Background music",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelOn = new TblLanguage
                {
                    De = "Ein",
                    En = "On",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelOff = new TblLanguage
                {
                    De = "Aus",
                    En = "Off",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelSwitchFullScreen = new TblLanguage
                {
                    De = "Wechseln in Vollbildmodus?",
                    En = "Switch to fullscreen?",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelYes = new TblLanguage
                {
                    De = "Ja",
                    En = "Yes",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LabelNo = new TblLanguage
                {
                    De = "Nein",
                    En = "No",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                VrMode = new TblLanguage
                {
                    De = "VR Modus",
                    En = "VR Mode",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                EnlargeMap = new TblLanguage
                {
                    De = "Vergrößern",
                    En = "Expand",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
                LinkedProjectsButtonTitle = new TblLanguage
                {
                    De = "Projekte",
                    En = "Projects",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "PLAYER_TEXT"
                },
            };
        }

        /// <summary>
        /// Builds a new postcard graph for project p in the same way as GetDefaultStaticText. Each
        /// text is a new TblLanguage linked to p, tagged Text and "POSTCARD_TEXT", with only De and
        /// En filled. PostcardImage is not assigned here. The eleven texts set here are the same
        /// eleven that DbPostcard.GetPlayerPostcard resolves. A postcard built from this default
        /// therefore exports German or English wording, and any other language falls through to
        /// defaultLanguage when its column reads as empty.
        /// </summary>
        public static TblPostcard GetDefaultPostcard(TblProject p)
        {
            // Each text entity is created inline and belongs to this postcard alone, so editing
            // one text in one project leaves every other project's postcard unchanged.
            return new TblPostcard
            {
                FromMailDisplayname = new TblLanguage
                {
                    De = "Absender",
                    En = "Sender",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "POSTCARD_TEXT"
                },
                ToMailDisplayname = new TblLanguage
                {
                    De = "Empfänger E-Mail",
                    En = "Receiver E-Mail",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "POSTCARD_TEXT"
                },
                MessageDisplayname = new TblLanguage
                {
                    De = "Nachricht",
                    En = "Message",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "POSTCARD_TEXT"
                },
                TitleDisplayname = new TblLanguage
                {
                    De = "Postkarte versenden",
                    En = "Send Postcard",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "POSTCARD_TEXT"
                },
                ValFromMailRequired = new TblLanguage
                {
                    De = "Absender benötigt",
                    En = "Sender required",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "POSTCARD_TEXT"
                },
                ValToMailRequired = new TblLanguage
                {
                    De = "Empfänger-Email benötigt",
                    En = "Receiver E-Mail requied",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "POSTCARD_TEXT"
                },
                ValMessageRequired = new TblLanguage
                {
                    De = "Nachricht benötigt",
                    En = "Message required",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "POSTCARD_TEXT"
                },
                SendDisplayname = new TblLanguage
                {
                    De = "Senden",
                    En = "Send",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "POSTCARD_TEXT"
                },
                SuccessMessage = new TblLanguage
                {
                    De = "Nachricht erfolgreich versandt",
                    En = "Message sent successfully",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "POSTCARD_TEXT"
                },
                FailMessage = new TblLanguage
                {
                    De = "Nachricht konnte nicht verschickt werden",
                    En = "Message could not be sent",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "POSTCARD_TEXT"
                },
                LinkWording = new TblLanguage
                {
                    De = "Klicken Sie hier für das 360° Tour Erlebnis!",
                    En = "Click here for the 360° Tour experience!",
                    TblProject = p,
                    ContentType = Enums.EnumLanguageContentType.Text,
                    Description = "POSTCARD_TEXT"
                },
            };
        }

        /// <summary>
        /// Resolves one localized text with a single fallback step. The requested language is tried
        /// first. If that column is null or empty, or the code is not one of the nine known ones,
        /// the defaultLanguage column is returned as it stands, even if it is also empty. Examples:
        /// with En = "Map" and Fr = "", language "FR" and default "en" give "Map"; language "nl"
        /// with default "de" raises NotSupportedException, which is caught, and De is returned. A
        /// null language throws NullReferenceException from ToLower, and that is not caught.
        /// </summary>
        public static string GetContent(TblLanguage content, string language, string defaultLanguage)
        {
            // A missing row returns a visible marker instead of null, so a field whose TblLanguage
            // was never created shows up in the exported text. Null can still be returned when the
            // row exists but its default-language column is null.
            if (content == null) { return "[Content Null]"; }
            // The try also covers the fallback call inside it. An unknown defaultLanguage that
            // throws there is caught once, tried again in the catch, throws again and leaves the
            // method. So whenever the fallback is reached, an unknown default always ends in
            // NotSupportedException for the caller.
            try
            {
                // Calls the two-argument overload, which has no fallback and throws
                // NotSupportedException for unknown codes; that exception is what sends control to
                // the catch block.
                string desiredLanguage = GetContent(content, language);
                // Null and empty both count as missing text, but whitespace-only text counts as
                // present and is returned unchanged, with no fallback.
                if (string.IsNullOrEmpty(desiredLanguage))
                {
                    // The default-language result is not checked again: an empty default column
                    // gives an empty string, and a null one gives null.
                    return GetContent(content, defaultLanguage);
                }
                else
                {
                    // The requested text is returned exactly as stored, with no trimming or case
                    // change.
                    return desiredLanguage;
                }
            }
            catch (NotSupportedException)
            {
                // Reached when language is not a known code; for example, "nl" with default "en"
                // returns content.En. This call is outside the try, so an unknown defaultLanguage
                // here goes to the caller.
                return GetContent(content, defaultLanguage);
            }
        }
        /// <summary>
        /// Builds one ExLanguage per code in a semicolon-separated string, with the display name
        /// taken from the same content row in that code's own column. Example: "de;en;;fr" gives
        /// three entries (de → content.De, en → content.En, fr → content.Fr). The empty segment is
        /// dropped, input order is kept, and duplicates are not removed. IsoCode keeps the caller's
        /// casing, while the lookup ignores case. There is no fallback, so a language with an empty
        /// column gets a null or empty DisplayName.
        /// </summary>
        public static List<ExLanguage> GetSupportedLanguages(TblLanguage content, string supportedLanguages)
        {
            var ret = new List<ExLanguage>();
            // Segments are not trimmed, so "de; en" yields " en". The lookup rejects " en" with
            // NotSupportedException, which is not caught here and aborts the whole list. A null
            // supportedLanguages throws when Split is called.
            var splittedLanguages = supportedLanguages.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            // Adds one entry per non-empty segment, in the order the segments appear in the input.
            foreach (var splittedLanguage in splittedLanguages)
            {
                // Uses the two-argument GetContent directly, so an unknown code throws instead of
                // falling back. A null content row throws NullReferenceException when the column
                // of a known code is read.
                ret.Add(new ExLanguage{IsoCode = splittedLanguage, DisplayName = GetContent(content, splittedLanguage)});
            }

            // An empty input, or one made only of separators, returns an empty list, not null.
            return ret;
        }

        /// <summary>
        /// Reads one column by code, matching case-insensitively through ToLower, so "EN" and "en"
        /// both select En. It returns the stored value unchanged, including null, and adds no
        /// fallback; the three-argument overload adds that by catching the NotSupportedException
        /// thrown here for other codes such as "nl" or "en-US". language must be non-null, and
        /// content must be non-null whenever the code is known.
        /// </summary>
        public static string GetContent(TblLanguage content, string language)
        {
            // Throwing in the default arm keeps an unknown code apart from a known code with no
            // text. The three-argument overload relies on this to choose between its empty-text
            // path and its catch path.
            return language.ToLower() switch
            {
                "de" => content.De,
                "en" => content.En,
                "fr" => content.Fr,
                "it" => content.It,
                "zh" => content.Zh,
                "ar" => content.Ar,
                "es" => content.Es,
                "tr" => content.Tr,
                "pt" => content.Pt,
                _ => throw new NotSupportedException()
            };
        }
    }
}
