/*
 * Represents one project, the root that owns categories, levels, points of interest, tours,
 * language texts and links. It also gathers the project's exported data, colors, map modes, social
 * and postcard settings, welcome content, font, lock state, and the icons and menu images. A
 * project can be grouped under a TblProjectMaster through ProjectMasterId. Every property with a
 * backing field raises PropertyChanged when set, except that LanguagesForProject and
 * DefaultTourManagerLanguage skip the event when the new value equals the old one; auto-properties
 * never notify. The constructor fills the six owned collections with empty hash sets, so items can
 * be added before the project is saved.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Database.Annotations;
using Exchange.Export;

namespace Database
{
    public class TblProject : INotifyPropertyChanged
    {
        #region constructor

        public TblProject()
        {
            // Without these initial sets, adding to any collection of a new project would throw a
            // NullReferenceException.
            Categories = new HashSet<TblCategory>();
            Levels = new HashSet<TblLevel>();
            Pois = new HashSet<TblPoi>();
            Tours = new HashSet<TblTour>();
            TblLanguages = new HashSet<TblLanguage>();
            Links = new HashSet<TblLink>();
        }

        #endregion

        #region properties

        [Key]
        public int Id { get; set; }

        /// <summary>
        /// Project, ProjectColors, AvailibleMapModes and Social hold Exchange.Export types directly
        /// and are not virtual, unlike the navigation properties further down.
        /// </summary>
        public ExProject Project { get; set; }

        public ExProjectColors ProjectColors { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Kept together with WelcomeHeaderText and WelcomeDetailText as separate references; none
        /// of the three notifies on change.
        /// </summary>
        public virtual TblContent WellcomeContent { get; set; }

        public virtual TblLanguage WelcomeHeaderText { get; set; }

        public virtual TblLanguage WelcomeDetailText { get; set; }

        private bool _isRelease;
        public bool IsRelease
        {
            get
            {
                return _isRelease;
            }
            set
            {
                _isRelease = value;
                // Raised on every assignment, including when the same value is set again, unlike
                // LanguagesForProject below.
                OnPropertyChanged(nameof(IsRelease));
            }
        }

        /// <summary>
        /// Nothing in this class ties IsLockedForEditing to IsLockedByUserName, so clearing the
        /// flag leaves the stored user name as it was.
        /// </summary>
        private bool _isLockedForEditing;
        public bool IsLockedForEditing
        {
            get
            {
                return _isLockedForEditing;
            }
            set
            {
                _isLockedForEditing = value;
                OnPropertyChanged(nameof(IsLockedForEditing));
            }
        }
        
        private string _isLockedByUserName;
        public string IsLockedByUserName
        {
            get
            {
                return _isLockedByUserName;
            }
            set
            {
                _isLockedByUserName = value;
                OnPropertyChanged(nameof(IsLockedByUserName));
            }
        }

        public ExProjectAvailibleMapModes AvailibleMapModes { get; set; }

        public ExProjectSocial Social { get; set; }

        private TblPostcard _postCardSettings;

        public virtual TblPostcard PostCardSettings
        {
            get
            {
                return _postCardSettings;
            }
            set
            {
                _postCardSettings = value;
                // The notification uses the property name PostCardSettings, which is the name
                // bindings must listen for.
                OnPropertyChanged(nameof(PostCardSettings));
            }
        }

        /// <summary>
        /// This is an auto-property, so assigning it raises no PropertyChanged, unlike the
        /// neighbouring settings.
        /// </summary>
        public virtual TblPlayerStaticText PlayerStaticsText { get; set; }

        private string _languagesForProject;
        public string LanguagesForProject
        {
            get
            {
                return _languagesForProject;
            }
            set
            {
                // String equality here is ordinal, and null equals null, so setting the same value
                // twice raises the event only once.
                if (_languagesForProject == value) return;
                _languagesForProject = value;
                OnPropertyChanged(nameof(LanguagesForProject));
            }
        }
        
        private string _defaultTourManagerLanguage;
        public string DefaultTourManagerLanguage
        {
            get
            {
                return _defaultTourManagerLanguage;
            }
            set
            {
                // Same guard as LanguagesForProject with the operands swapped; the result is
                // identical.
                if (value == _defaultTourManagerLanguage) return;
                _defaultTourManagerLanguage = value;
                OnPropertyChanged(nameof(DefaultTourManagerLanguage));
            }
        }
        
        //Hintergrundmusik, welche bei allen Inhalten abgespielt wird.
        private TblAudio _backgroundMusic;
        public virtual TblAudio BackgroundMusic
        {
            get
            {
                return _backgroundMusic;
            }
            set
            {
                _backgroundMusic = value;
                OnPropertyChanged(nameof(BackgroundMusic));
            }
        }
        
        private TblImage _logoImage;
        public virtual TblImage LogoImage
        {
            get
            {
                return _logoImage;
            }
            set
            {
                _logoImage = value;
                OnPropertyChanged(nameof(LogoImage));
            }
        }
        /// <summary>
        /// Because this is a language text, each language column can hold its own link value, while
        /// LogoImage is one image shared by all languages.
        /// </summary>
        public virtual TblLanguage LogoImageLink { get; set; }

        private TblImage _browserIconImage;
        public virtual TblImage BrowserIconImage
        {
            get
            {
                return _browserIconImage;
            }
            set
            {
                _browserIconImage = value;
                OnPropertyChanged(nameof(BrowserIconImage));
            }
        }

        /// <summary>
        /// No validation attribute is applied, so any string, or null, is accepted on save.
        /// </summary>
        public string FeedbackReceiverEmail { get; set; }

        /// <summary>
        /// TagOgTitle and TagOgDescription are language texts while TagOgImage is a single
        /// TblImage; all three are auto-properties without notification.
        /// </summary>
        public virtual TblLanguage TagOgTitle { get; set; }

        public virtual TblLanguage TagOgDescription { get; set; }

        public virtual TblImage TagOgImage { get; set; }

        private TblFontFamily _fontFamily;
        public virtual TblFontFamily FontFamily
        {
            get
            {
                return _fontFamily;
            }
            set
            {
                _fontFamily = value;
                OnPropertyChanged(nameof(FontFamily));
            }
        }

        /// <summary>
        /// TblTour also uses TblRectangle as its zoom rectangle; each rectangle holds two ExVector
        /// corners.
        /// </summary>
        public virtual TblRectangle ZoomRectangle { get; set; }

        /// <summary>
        /// The ForeignKey attribute names ProjectMasterId as the key column for this navigation.
        /// </summary>
        [ForeignKey("ProjectMasterId")]
        public virtual TblProjectMaster ProjectMaster { get; set; }

        /// <summary>
        /// Null leaves the project outside any master; TblProjectMaster.TblProjects lists the
        /// projects that point to it.
        /// </summary>
        public int? ProjectMasterId { get; set; }

        /// <summary>
        /// Each icon or menu slot from here on is a pair of a glyphicon name string and a TblImage.
        /// Both values are stored independently, and nothing here makes one exclude the other.
        /// </summary>
        private string _loadingIconGlyphicon;
        public string LoadingIconGlyphicon
        {
            get
            {
                return _loadingIconGlyphicon;
            }
            set
            {
                _loadingIconGlyphicon = value;
                OnPropertyChanged(nameof(LoadingIconGlyphicon));
            }
        }

        private TblImage _loadingIconImage;
        public virtual TblImage LoadingIconImage
        {
            get
            {
                return _loadingIconImage;
            }
            set
            {
                _loadingIconImage = value;
                OnPropertyChanged(nameof(LoadingIconImage));
            }
        }

        /// <summary>
        /// The category menu slot follows the same string-and-image pair, each half notifying under
        /// its own property name.
        /// </summary>
        private string _menuCategoryGlyphicon;
        public string MenuCategoryGlyphicon
        {
            get
            {
                return _menuCategoryGlyphicon;
            }
            set
            {
                _menuCategoryGlyphicon = value;
                OnPropertyChanged(nameof(MenuCategoryGlyphicon));
            }
        }

        private TblImage _menuCategoryImage;
        public virtual TblImage MenuCategoryImage
        {
            get
            {
                return _menuCategoryImage;
            }
            set
            {
                _menuCategoryImage = value;
                OnPropertyChanged(nameof(MenuCategoryImage));
            }
        }

        private string _menuTourGlyphicon;
        public string MenuTourGlyphicon
        {
            get
            {
                return _menuTourGlyphicon;
            }
            set
            {
                _menuTourGlyphicon = value;
                OnPropertyChanged(nameof(MenuTourGlyphicon));
            }
        }

        private TblImage _menuTourImage;
        public virtual TblImage MenuTourImage
        {
            get
            {
                return _menuTourImage;
            }
            set
            {
                _menuTourImage = value;
                OnPropertyChanged(nameof(MenuTourImage));
            }
        }

        private string _menuPoiGlyphicon;
        public string MenuPoiGlyphicon
        {
            get
            {
                return _menuPoiGlyphicon;
            }
            set
            {
                _menuPoiGlyphicon = value;
                OnPropertyChanged(nameof(MenuPoiGlyphicon));
            }
        }

        private TblImage _menuPoiImage;
        public virtual TblImage MenuPoiImage
        {
            get
            {
                return _menuPoiImage;
            }
            set
            {
                _menuPoiImage = value;
                OnPropertyChanged(nameof(MenuPoiImage));
            }
        }

        /// <summary>
        /// The language menu item slot follows the same pair pattern as the other menu slots.
        /// </summary>
        private string _menuLanguageItemGlyphicon;
        public string MenuLanguageItemGlyphicon
        {
            get
            {
                return _menuLanguageItemGlyphicon;
            }
            set
            {
                _menuLanguageItemGlyphicon = value;
                OnPropertyChanged(nameof(MenuLanguageItemGlyphicon));
            }
        }

        private TblImage _menuLanguageItemImage;
        public virtual TblImage MenuLanguageItemImage
        {
            get
            {
                return _menuLanguageItemImage;
            }
            set
            {
                _menuLanguageItemImage = value;
                OnPropertyChanged(nameof(MenuLanguageItemImage));
            }
        }

        private string _menuFeedbackItemGlyphicon;
        public string MenuFeedbackItemGlyphicon
        {
            get
            {
                return _menuFeedbackItemGlyphicon;
            }
            set
            {
                _menuFeedbackItemGlyphicon = value;
                OnPropertyChanged(nameof(MenuFeedbackItemGlyphicon));
            }
        }

        private TblImage _menuFeedbackItemImage;
        public virtual TblImage MenuFeedbackItemImage
        {
            get
            {
                return _menuFeedbackItemImage;
            }
            set
            {
                _menuFeedbackItemImage = value;
                OnPropertyChanged(nameof(MenuFeedbackItemImage));
            }
        }

        private string _menuCancelItemGlyphicon;
        public string MenuCancelItemGlyphicon
        {
            get
            {
                return _menuCancelItemGlyphicon;
            }
            set
            {
                _menuCancelItemGlyphicon = value;
                OnPropertyChanged(nameof(MenuCancelItemGlyphicon));
            }
        }

        private TblImage _menuCancelItemImage;
        public virtual TblImage MenuCancelItemImage
        {
            get
            {
                return _menuCancelItemImage;
            }
            set
            {
                _menuCancelItemImage = value;
                OnPropertyChanged(nameof(MenuCancelItemImage));
            }
        }
        /// <summary>
        /// The postcard share slot uses the same pair; its image is a separate TblImage reference,
        /// so one image record can be referenced by several slots.
        /// </summary>
        private string _postcardShareItemGlyphicon;
        public string PostcardShareItemGlyphicon
        {
            get
            {
                return _postcardShareItemGlyphicon;
            }
            set
            {
                _postcardShareItemGlyphicon = value;
                OnPropertyChanged(nameof(PostcardShareItemGlyphicon));
            }
        }

        private TblImage _postcardShareItemImage;
        public virtual TblImage PostcardShareItemImage
        {
            get
            {
                return _postcardShareItemImage;
            }
            set
            {
                _postcardShareItemImage = value;
                OnPropertyChanged(nameof(PostcardShareItemImage));
            }
        }
        
        /// <summary>
        /// Categories, levels, points of interest, tours and language texts each point back through
        /// their own nullable ProjectId with a ForeignKey attribute.
        /// </summary>
        public virtual ICollection<TblCategory> Categories { get; set; }
        public virtual ICollection<TblLevel> Levels { get; set; }
        public virtual ICollection<TblPoi> Pois { get; set; }
        public virtual ICollection<TblTour> Tours { get; set; }

        public virtual ICollection<TblLanguage> TblLanguages { get; set; }
        public virtual ICollection<TblLink> Links { get; set; }

        /// <summary>
        /// Only a file name is stored; no attribute limits its length or format.
        /// </summary>
        public string CssFileName { get; set; }

        #endregion

        #region events

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call skips raising when no handler is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
