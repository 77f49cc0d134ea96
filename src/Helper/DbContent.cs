/*
 * Turns a stored content record into an export object for one language. GetContent uses the
 * content type to choose which stored field becomes the main content, which becomes the secondary
 * content, and whether the autoplay flag is copied. Localized text and audio links are resolved
 * through DbLanguage.GetContent. Localized images and videos go through DbImage and DbVideo, which
 * fall back to the default language. Both localized types are reported under the plain Figure and
 * Movie types.
 */
using Exchange.Export;
using Exchange.Enums;

namespace Database.Helper
{
    public static class DbContent
    {
        public static ExContent GetContent(TblContent dbContent, string language, string defaultLanguage)
        {
            // A missing record yields no export object rather than an empty one.
            if (dbContent == null)
                return null;

            var result = new ExContent
            {
                ContentType = dbContent.ContentType
            };

            switch (dbContent.ContentType)
            {
                case EnumContentType.Audio:
                    // The Mp3Link is used, resolved for the language, whenever it is set. Only
                    // when it is null is the background link used, taken as stored with no
                    // language resolution.
                    result.Content = dbContent.Audio?.Mp3Link == null ? dbContent.Audio?.Mp3LinkBackground : DbLanguage.GetContent(dbContent.Audio.Mp3Link, language, defaultLanguage);
                    // The cover picture prefers the high-resolution image, then the low one. With
                    // no image at all, the localized text fills this slot.
                    result.AdditionalContent = dbContent?.Image?.ImageHigh ?? dbContent?.Image?.ImageLow ?? DbLanguage.GetContent(dbContent.Content, language, defaultLanguage);
                    result.CustomFlag = dbContent.AutoPlay;
					break;
                case EnumContentType.Figure:
                case EnumContentType.ImageWithAudio:
                    result.Content = dbContent?.Image?.ImageHigh ?? dbContent?.Image?.ImageLow;
                    result.AdditionalContent = DbLanguage.GetContent(dbContent.Content, language, defaultLanguage);
                    break;
                case EnumContentType.Movie:
                    result.Content = dbContent.Video.Link;
                    result.CustomFlag = dbContent.AutoPlay;
                    break;
                case EnumContentType.MusicFull:
                    result.Content = dbContent.Audio?.Mp3Link == null ? dbContent.Audio?.Mp3LinkBackground : DbLanguage.GetContent(dbContent.Audio.Mp3Link, language, defaultLanguage);
					result.CustomFlag = dbContent.AutoPlay;
					break;
                case EnumContentType.LocalizedImage:
                    var dbImage = DbImage.GetLocalizedImageItem(dbContent.LocalizedImage, language, defaultLanguage);
                    result.Content = dbImage?.Heigh;
                    result.AdditionalContent = DbLanguage.GetContent(dbContent.Content, language, defaultLanguage);
					// Callers receive the plain Figure type, so they handle a localized image like
					// an ordinary one.
					result.ContentType = EnumContentType.Figure;
					break;
                case EnumContentType.LocalizedMovie:
                    var dbVideo = DbVideo.GetLocalizedVideoItem(dbContent.LocalizedVideo, language, defaultLanguage);
                    result.Content = dbVideo?.Link;
                    result.CustomFlag = dbContent.AutoPlay;
					result.ContentType = EnumContentType.Movie;
					break;
				default:
                    // Every type without its own case is treated as localized text.
                    result.Content = DbLanguage.GetContent(dbContent.Content, language, defaultLanguage);
                    break;
            }
            return result;
        }
    }
}
