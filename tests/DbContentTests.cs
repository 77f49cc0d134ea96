/*
 * Unit tests for DbContent.GetContent and the localized image and video lookups, run on unsaved
 * entities without a database. Each test builds a TblContent of one content type and checks which
 * value the export puts in Content and AdditionalContent, how AutoPlay turns into CustomFlag, and
 * which language is used when the requested one is missing. Caption holds only German and English
 * text, so asking for another language shows the fallback to the default language.
 */
using Database;
using Database.Helper;
using Exchange.Enums;
using Xunit;

namespace Database.Tests
{
    public class DbContentTests
    {
        private static TblLanguage Caption()
        {
            return new TblLanguage { De = "Bild", En = "Picture" };
        }

        private static TblImage Image(string name)
        {
            return new TblImage { ImageHigh = name + "-high", ImageLow = name + "-low" };
        }

        /// <summary>
        /// A missing content row exports as null rather than throwing.
        /// </summary>
        [Fact]
        public void GetContent_GivesNullForAMissingRow()
        {
            Assert.Null(DbContent.GetContent(null, "en", "de"));
        }

        [Fact]
        public void Audio_ExportsTheTrackAndTheCoverOrTheText()
        {
            var withCover = new TblContent
            {
                ContentType = EnumContentType.Audio,
                AutoPlay = true,
                Audio = new TblAudio { Mp3Link = new TblLanguage { De = "de.mp3", En = "en.mp3" } },
                Image = Image("cover"),
                Content = Caption()
            };
            var background = new TblContent
            {
                ContentType = EnumContentType.Audio,
                Audio = new TblAudio { Mp3LinkBackground = "background.mp3" },
                Content = Caption()
            };

            // The first track comes from Mp3Link in the requested language, with the cover's high
            // image as additional content. The second has no Mp3Link or image, so it uses the
            // background link and the caption text.
            var first = DbContent.GetContent(withCover, "en", "de");
            var second = DbContent.GetContent(background, "en", "de");

            Assert.Equal("en.mp3", first.Content);
            Assert.Equal("cover-high", first.AdditionalContent);
            Assert.True(first.CustomFlag);
            Assert.Equal("background.mp3", second.Content);
            Assert.Equal("Picture", second.AdditionalContent);
        }

        /// <summary>
        /// Both types export the same way. Only ImageLow is set, so Content falls back to it, and
        /// the caption, which has no "fr" text, comes from the default "en".
        /// </summary>
        [Theory]
        [InlineData(EnumContentType.Figure)]
        [InlineData(EnumContentType.ImageWithAudio)]
        public void Figure_ExportsTheImageWithItsCaptionInTheDefaultLanguage(EnumContentType type)
        {
            var content = new TblContent
            {
                ContentType = type,
                Image = new TblImage { ImageLow = "only-low" },
                Content = Caption()
            };

            var result = DbContent.GetContent(content, "fr", "en");

            Assert.Equal(type, result.ContentType);
            Assert.Equal("only-low", result.Content);
            Assert.Equal("Picture", result.AdditionalContent);
        }

        [Fact]
        public void Movie_AndMusic_ExportTheirLinks()
        {
            var movie = new TblContent { ContentType = EnumContentType.Movie, AutoPlay = true, Video = new TblVideo { Link = "movie.mp4" } };
            // The music has only a German link, so the English request falls back to the default
            // "de".
            var music = new TblContent { ContentType = EnumContentType.MusicFull, Audio = new TblAudio { Mp3Link = new TblLanguage { De = "de.mp3" } } };

            var movieResult = DbContent.GetContent(movie, "en", "de");

            Assert.Equal("movie.mp4", movieResult.Content);
            Assert.True(movieResult.CustomFlag);
            Assert.Equal("de.mp3", DbContent.GetContent(music, "en", "de").Content);
        }

        [Fact]
        public void LocalizedImage_IsExportedAsAFigure()
        {
            var content = new TblContent
            {
                ContentType = EnumContentType.LocalizedImage,
                LocalizedImage = new TblLocalizedImage { En = Image("english"), It = Image("italian") },
                Content = Caption()
            };

            // Italian finds its own image. French has none and falls back to English. Both are
            // reported as Figure.
            var italian = DbContent.GetContent(content, "it", "en");
            var french = DbContent.GetContent(content, "fr", "en");

            Assert.Equal(EnumContentType.Figure, italian.ContentType);
            Assert.Equal("italian-high", italian.Content);
            Assert.Equal("english-high", french.Content);
            Assert.Equal("Picture", french.AdditionalContent);
        }

        [Fact]
        public void LocalizedMovie_IsExportedAsAMovie()
        {
            var content = new TblContent
            {
                ContentType = EnumContentType.LocalizedMovie,
                AutoPlay = true,
                LocalizedVideo = new TblLocalizedVideo { De = new TblVideo { Link = "de.mp4" } }
            };

            // There is no "tr" video, so the default German one is used, and the type is reported
            // as Movie.
            var result = DbContent.GetContent(content, "tr", "de");

            Assert.Equal(EnumContentType.Movie, result.ContentType);
            Assert.Equal("de.mp4", result.Content);
            Assert.True(result.CustomFlag);
        }

        [Fact]
        public void AnyOtherType_ExportsTheText()
        {
            // 99 is not a named type, so the fallback branch exports the caption in the requested
            // language.
            var content = new TblContent { ContentType = (EnumContentType)99, Content = Caption() };

            Assert.Equal("Bild", DbContent.GetContent(content, "de", "en").Content);
        }

        [Fact]
        public void GetLocalizedImageItem_FallsBackToTheDefaultLanguage()
        {
            var image = new TblLocalizedImage { Pt = Image("pt"), Zh = Image("zh") };

            // An unknown code such as "xx" falls back just like a missing "ar". The result is null
            // when neither the requested nor the default image is set, or when the row itself is
            // null.
            Assert.Equal("pt-low", DbImage.GetLocalizedImageItem(image, "pt", "zh").Low);
            Assert.Equal("zh-low", DbImage.GetLocalizedImageItem(image, "ar", "zh").Low);
            Assert.Equal("zh-low", DbImage.GetLocalizedImageItem(image, "xx", "zh").Low);
            Assert.Null(DbImage.GetLocalizedImageItem(image, "ar", "es"));
            Assert.Null(DbImage.GetLocalizedImageItem(null, "ar", "es"));
        }

        [Fact]
        public void GetLocalizedVideoItem_FallsBackToTheDefaultLanguage()
        {
            var video = new TblLocalizedVideo { Es = new TblVideo { Link = "es.mp4" }, Ar = new TblVideo { Link = "ar.mp4" } };

            // The requested language is used when present, otherwise the default. The result is
            // null when neither exists.
            Assert.Equal("es.mp4", DbVideo.GetLocalizedVideoItem(video, "es", "ar").Link);
            Assert.Equal("ar.mp4", DbVideo.GetLocalizedVideoItem(video, "fr", "ar").Link);
            Assert.Null(DbVideo.GetLocalizedVideoItem(video, "fr", "de"));
        }
    }
}
