/*
 * Collects a player's fixed localized texts in one row: project title, section labels, global menu
 * entries, tooltips, map and video-quality choices, feedback form labels and validation messages,
 * and other UI strings. Every property is a virtual TblLanguage reference with no declared key
 * property, so EF6 maps each as an independent association with its own column. A new text needs
 * both a property and a column. Because each reference lazy-loads on its own, reading many texts
 * without Include can send one query per property.
 */
using System.ComponentModel.DataAnnotations;

// ReSharper disable once CheckNamespace
namespace Database
{
    public class TblPlayerStaticText
    {
        [Key]
        public int Id { get; set; }

        public virtual TblLanguage ProjectTitle { get; set; }

        public virtual TblLanguage LabelCategories { get; set; }

        public virtual TblLanguage LabelTours { get; set; }

        public virtual TblLanguage LabelPois { get; set; }

        public virtual TblLanguage LabelLevel { get; set; }

        public virtual TblLanguage GlobalMenuLanguageItem { get; set; }

        public virtual TblLanguage GlobalMenuFaqItem { get; set; }

        public virtual TblLanguage GlobalMenuFeedbackItem { get; set; }

        public virtual TblLanguage GlobalMenuCancelItem { get; set; }

        public virtual TblLanguage GlobalMenuAgbItem { get; set; }

        /// <summary>
        /// Tooltip texts run from here through TooltipMapSettings. Controls that toggle have one
        /// entry per state, such as TooltipAudioMute and TooltipAudioUnmute, or TooltipVideoPlay
        /// and TooltipVideoPause.
        /// </summary>
        public virtual TblLanguage TooltipLogo { get; set; }

        public virtual TblLanguage TooltipHome { get; set; }

        public virtual TblLanguage TooltipAltitudeChart { get; set; }

        public virtual TblLanguage TooltipMap { get; set; }

        public virtual TblLanguage TooltipSearch { get; set; }

        public virtual TblLanguage TooltipGlobalMenu { get; set; }

        public virtual TblLanguage TooltipCategoryItemMenu { get; set; }

        public virtual TblLanguage TooltipTourItemMenu { get; set; }

        public virtual TblLanguage TooltipPoiItemMenu { get; set; }

        public virtual TblLanguage TooltipVideoFullscreen { get; set; }

        public virtual TblLanguage TooltipAudioMute { get; set; }

        public virtual TblLanguage TooltipAudioUnmute { get; set; }

        public virtual TblLanguage TooltipVideoHamburgerMenu { get; set; }

        public virtual TblLanguage TooltipVideoPointsMenu { get; set; }

        public virtual TblLanguage TooltipVideoMinimize { get; set; }

        public virtual TblLanguage TooltipClose { get; set; }

        public virtual TblLanguage TooltipVideoSettings { get; set; }

        public virtual TblLanguage TooltipVideoPlay { get; set; }

        public virtual TblLanguage TooltipVideoPause { get; set; }

        public virtual TblLanguage TooltipPostcard { get; set; }

        public virtual TblLanguage TooltipClipboard { get; set; }

        /// <summary>
        /// Each sharing service has its own tooltip reference, alongside the general TooltipShare,
        /// so dropping a service means removing its property and its column.
        /// </summary>
        public virtual TblLanguage TooltipGooglePlus { get; set; }

        public virtual TblLanguage TooltipFacebook { get; set; }

        public virtual TblLanguage TooltipTwitter { get; set; }

        public virtual TblLanguage TooltipSmsOrMms { get; set; }

        public virtual TblLanguage TooltipShare { get; set; }

        public virtual TblLanguage TooltipMinimizeMainElement { get; set; }

        public virtual TblLanguage TooltipMapSettings { get; set; }

        /// <summary>
        /// Four map-mode names here and four video-quality names below, one reference per choice;
        /// adding a choice needs a new property.
        /// </summary>
        public virtual TblLanguage MapModeMap { get; set; }

        public virtual TblLanguage MapModeStreet { get; set; }

        public virtual TblLanguage MapModeHybrid { get; set; }

        public virtual TblLanguage MapModeNoMap { get; set; }

        public virtual TblLanguage VideoQualityLow { get; set; }

        public virtual TblLanguage VideoQualityMedium { get; set; }

        public virtual TblLanguage VideoQualityHigh { get; set; }

        public virtual TblLanguage VideoQualityAuto { get; set; }

        public virtual TblLanguage SuccessCopyToClipboard { get; set; }

        // content values
        public virtual TblLanguage SmsShareText { get; set; }

        // ui-text
        public virtual TblLanguage LanguageText { get; set; }

        /// <summary>
        /// Feedback form labels; the ValError and MessageFeedbackSend texts below cover the same
        /// form's required fields, mail format and send result.
        /// </summary>
        public virtual TblLanguage LabelFeedbackName { get; set; }

        public virtual TblLanguage LabelFeedbackEmail { get; set; }

        public virtual TblLanguage LabelFeedbackTitle { get; set; }

        public virtual TblLanguage LabelFeedbackMessage { get; set; }

        public virtual TblLanguage LabelFeedbackSend { get; set; }

        public virtual TblLanguage ValErrorNameRequired { get; set; }

        public virtual TblLanguage ValErrorMailRequired { get; set; }

        public virtual TblLanguage ValErrorMailFormatWrong { get; set; }

        public virtual TblLanguage ValErrorTitleRequired { get; set; }

        public virtual TblLanguage ValErrorMessageRequired { get; set; }

        public virtual TblLanguage MessageFeedbackSendSuccessful { get; set; }

        public virtual TblLanguage MessageFeedbackSendFailed { get; set; }

        public virtual TblLanguage LabelVisibleInCard { get; set; }

        public virtual TblLanguage TooltipRemoveFilter { get; set; }

        public virtual TblLanguage SearchPlaceholderText { get; set; }

        /// <summary>
        /// LabelOn and LabelOff are separate texts, as are LabelYes and LabelNo, so each state of a
        /// switch or answer has its own translation.
        /// </summary>
        public virtual TblLanguage LabelBackgroundMusic { get; set; }

        public virtual TblLanguage LabelOn { get; set; }

        public virtual TblLanguage LabelOff { get; set; }

        public virtual TblLanguage LabelSwitchFullScreen { get; set; }

        public virtual TblLanguage LabelYes { get; set; }

        public virtual TblLanguage LabelNo { get; set; }

        public virtual TblLanguage BrowserNotSupported { get; set; }

        // link tags
        public virtual TblLanguage LikeLinkQuickinfo { get; set; }

        public virtual TblLanguage VrMode { get; set; }

        public virtual TblLanguage EnlargeMap { get; set; }

        public virtual TblLanguage LinkedProjectsButtonTitle { get; set; }
    }
}
