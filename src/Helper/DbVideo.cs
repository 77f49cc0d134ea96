/*
 * Maps stored video records to export objects carrying the link and video type. It also selects
 * the video for a language code from a record with one slot per language, retrying with the
 * default language when the requested one gives nothing.
 */
using Exchange.Export;

namespace Database.Helper
{
    public static class DbVideo
    {
        public static ExVideoItem GetVideoItem(TblVideo video)
        {
            if (video == null) return null;
            else return new ExVideoItem
            {
                Link = video.Link,
                VideoType = video.VideoType
            };
        }

        public static ExVideoItem GetLocalizedVideoItem(TblLocalizedVideo video, string langIsoCode, string defaultLang)
        {
            if (video == null)
                return null;

            var result = getItem(video, langIsoCode);

            // Null means either the code is not among the nine listed or that language's slot is
            // empty. Both cases fall through to the default language.
            if (result == null)
                result = getItem(video, defaultLang);

            return result;
        }

        private static ExVideoItem getItem(TblLocalizedVideo video, string langIsoCode)
        {
            ExVideoItem result = null;
            // Only the first character is upper-cased, so "it" becomes "It" and matches, while
            // "IT" stays "IT" and returns null.
            switch (langIsoCode.Substring(0, 1).ToUpperInvariant() + langIsoCode.Substring(1))
            {
                case "Ar":
                    result = GetVideoItem(video.Ar);
                    break;
                case "De":
                    result = GetVideoItem(video.De);
                    break;
                case "En":
                    result = GetVideoItem(video.En);
                    break;
                case "Es":
                    result = GetVideoItem(video.Es);
                    break;
                case "Fr":
                    result = GetVideoItem(video.Fr);
                    break;
                case "It":
                    result = GetVideoItem(video.It);
                    break;
                case "Pt":
                    result = GetVideoItem(video.Pt);
                    break;
                case "Tr":
                    result = GetVideoItem(video.Tr);
                    break;
                case "Zh":
                    result = GetVideoItem(video.Zh);
                    break;
            }
            return result;
        }
    }
}
