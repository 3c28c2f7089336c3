using DeepL.ViewModels.DocumentTranslation.Glossary;
using Xunit;

namespace Tests
{
    public class GlossaryTests
    {
        [Fact]
        public void IsFilteredLetsThroughOnlyPairsThatPassBothFilters()
        {
            var pair = new GlossaryLanguagePairViewModel("EN", "de");

            // Empty and white-space filters let any pair through.
            Assert.True(pair.IsFiltered("", ""));
            Assert.True(pair.IsFiltered(null, " \t"));

            // A source filter alone, ignoring case.
            Assert.True(pair.IsFiltered("en", ""));
            Assert.False(pair.IsFiltered("fr", ""));

            // A target filter alone, ignoring case.
            Assert.True(pair.IsFiltered(" ", "DE"));
            Assert.False(pair.IsFiltered(" ", "en"));

            // Both filters together.
            Assert.True(pair.IsFiltered("En", "De"));
            Assert.False(pair.IsFiltered("en", "fr"));
            Assert.False(pair.IsFiltered("de", "en"));
        }
    }
}
