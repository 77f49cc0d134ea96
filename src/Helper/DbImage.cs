/*
 * Maps stored image records to export objects holding a high- and a low-resolution link. It also
 * picks the image for a language code from a record with one slot per language, falling back to
 * the default language when the requested one yields nothing.
 */
using Exchange.Export;

namespace Database.Helper
{
    public static class DbImage
    {
        public static ExImage GetImageLinks(TblImage image)
        {
            if (image == null) return null;
            else return new ExImage
            {
                Heigh = image.ImageHigh,
                Low = image.ImageLow
            };
        }

        public static ExImage GetLocalizedImageItem(TblLocalizedImage image, string langIsoCode, string defaultLang)
        {
            if (image == null)
                return null;

            var result = getItem(image, langIsoCode);

            // A null result covers both an unlisted code and an empty slot for a listed code.
            // Either way the default language gets a second try.
            if (result == null)
                result = getItem(image, defaultLang);

            return result;
        }

        private static ExImage getItem(TblLocalizedImage image, string langIsoCode)
        {
            ExImage result = null;
            // Only the first letter is upper-cased, so "de" and "De" both match "De", but "DE"
            // matches no case and yields null.
            switch (langIsoCode.Substring(0, 1).ToUpperInvariant() + langIsoCode.Substring(1))
            {
                case "Ar":
                    result = GetImageLinks(image.Ar);
                    break;
                case "De":
                    result = GetImageLinks(image.De);
                    break;
                case "En":
                    result = GetImageLinks(image.En);
                    break;
                case "Es":
                    result = GetImageLinks(image.Es);
                    break;
                case "Fr":
                    result = GetImageLinks(image.Fr);
                    break;
                case "It":
                    result = GetImageLinks(image.It);
                    break;
                case "Pt":
                    result = GetImageLinks(image.Pt);
                    break;
                case "Tr":
                    result = GetImageLinks(image.Tr);
                    break;
                case "Zh":
                    result = GetImageLinks(image.Zh);
                    break;
            }
            return result;
        }
    }
}
