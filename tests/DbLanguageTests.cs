/*
 * Checks how DbLanguage picks text from a record that has one column per language. It covers
 * case-insensitive lookup, the fallback to a default language, the placeholder for a null record,
 * and the parsing of a language list. It also checks that the default static texts and default
 * postcard export a non-empty value for every property.
 */
using System;
using System.Linq;
using Database;
using Database.Entities.Customer;
using Database.Helper;
using Exchange.Export;
using Xunit;

namespace Database.Tests
{
    public class DbLanguageTests
    {
        private static TblLanguage Text()
        {
            // Fr is an empty string and every other column is left unset, so the tests can reach
            // both the empty case and the missing case.
            return new TblLanguage { De = "Hallo", En = "Hello", Fr = "" };
        }

        [Fact]
        public void GetContent_ReturnsTheRequestedLanguageIgnoringCase()
        {
            // "EN" in upper case still selects the En column.
            Assert.Equal("Hello", DbLanguage.GetContent(Text(), "EN", "de"));
        }

        [Fact]
        public void GetContent_FallsBackToTheDefaultForMissingEmptyOrUnknownLanguages()
        {
            // The It column is unset, so the German default is used.
            Assert.Equal("Hallo", DbLanguage.GetContent(Text(), "it", "de"));
            // An empty string counts as missing, just as null does.
            Assert.Equal("Hallo", DbLanguage.GetContent(Text(), "fr", "de"));
            // An unknown code falls back as well; here the default is English.
            Assert.Equal("Hello", DbLanguage.GetContent(Text(), "xx", "en"));
        }

        [Fact]
        public void GetContent_GivesAPlaceholderForAMissingRecord()
        {
            // A null record yields this marker string instead of throwing.
            Assert.Equal("[Content Null]", DbLanguage.GetContent(null, "de", "en"));
        }

        [Fact]
        public void GetContent_ThrowsForAnUnknownDefaultLanguage()
        {
            // The fallback needs the default column, and "xx" names none, so the call throws.
            Assert.Throws<NotSupportedException>(() => DbLanguage.GetContent(Text(), "it", "xx"));
        }

        [Fact]
        public void GetText_ReadsOneColumnWithoutFallback()
        {
            Assert.Equal("Hello", DbLanguage.GetText(Text(), SupportedLanguages.En));
            // GetText reads a single column with no fallback, so an unset column gives null.
            Assert.Null(DbLanguage.GetText(Text(), SupportedLanguages.Pt));
            Assert.Null(DbLanguage.GetText(null, SupportedLanguages.De));
            // A value outside the enum is rejected with ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => DbLanguage.GetText(Text(), (SupportedLanguages)42));
        }

        [Fact]
        public void GetSupportedLanguages_ListsTheCodesInOrderWithTheirNames()
        {
            // Empty entries between or after the semicolons are skipped, and the order of the list
            // is kept.
            var languages = DbLanguage.GetSupportedLanguages(Text(), "en;;de;");

            Assert.Equal(new[] { "en", "de" }, languages.Select(l => l.IsoCode));
            // Each display name comes from the given record's column for that code.
            Assert.Equal(new[] { "Hello", "Hallo" }, languages.Select(l => l.DisplayName));
            // One unknown code in the list makes the whole call throw.
            Assert.Throws<NotSupportedException>(() => DbLanguage.GetSupportedLanguages(Text(), "de;xx"));
        }

        [Fact]
        public void GetStaticTextPlayer_ExportsEveryDefaultText()
        {
            var project = new TblProject();
            var texts = DbLanguage.GetDefaultStaticText(project);

            var english = DbLanguage.GetStaticTextPlayer(texts, "en", "de");
            var french = DbLanguage.GetStaticTextPlayer(texts, "fr", "de");

            Assert.Equal("Cancel", english.GlobalMenuCancelItem);
            // French has no default text here, so the German default is used.
            Assert.Equal("Abbrechen", french.GlobalMenuCancelItem);
            // The generated texts point back at the project they were made for.
            Assert.Same(project, texts.LabelTours.TblProject);
            // Reflection covers every exported property, so a property added without a default
            // text fails this test by name.
            foreach (var property in typeof(ExPlayerStaticText).GetProperties())
            {
                // The cast assumes that every property of ExPlayerStaticText is a string.
                var value = (string)property.GetValue(english);
                Assert.False(string.IsNullOrEmpty(value) || value == "[Content Null]", property.Name);
            }
        }

        [Fact]
        public void GetPlayerPostcard_ExportsTheDefaultPostcard()
        {
            var card = DbLanguage.GetDefaultPostcard(new TblProject());
            // An image is attached so the test can check how the image is exported.
            card.PostcardImage = new TblImage { ImageHigh = "high.jpg", ImageLow = "low.jpg" };

            var english = DbPostcard.GetPlayerPostcard(card, "en", "de");
            var chinese = DbPostcard.GetPlayerPostcard(card, "zh", "de");

            Assert.Equal("Send Postcard", english.TitleDisplayname);
            Assert.Equal("Postkarte versenden", chinese.TitleDisplayname);
            // The export's Heigh value is taken from the image's ImageHigh.
            Assert.Equal("high.jpg", english.PostcardImage.Heigh);
            // Only string properties are checked, because PostcardImage is an object.
            foreach (var property in typeof(ExPostcard).GetProperties().Where(p => p.PropertyType == typeof(string)))
            {
                var value = (string)property.GetValue(english);
                Assert.False(string.IsNullOrEmpty(value) || value == "[Content Null]", property.Name);
            }
            // A null card is exported as null.
            Assert.Null(DbPostcard.GetPlayerPostcard(null, "en", "de"));
        }
    }
}
