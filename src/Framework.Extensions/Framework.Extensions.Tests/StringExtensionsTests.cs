/*
 * Tests the string helpers for appending, blank checks, formatting with the invariant culture, and
 * culture lookup with fallbacks.
 */
using System.Globalization;
using Xunit;

namespace Framework.Extensions.Tests
{
    public class StringExtensionsTests
    {
        [Fact]
        public void AppendItems_AppendsArgumentsToItem()
        {
            Assert.Equal("a1b", "a".AppendItems(1, "b"));
            // A null item adds nothing, so only the arguments appear in the result.
            Assert.Equal("1", ((object)null).AppendItems(1));
        }

        [Fact]
        public void IsNullOrWhiteSpace_TrimsBeforeChecking()
        {
            // Spaces and tabs alone count as blank, because the text is trimmed before the check.
            Assert.True(" \t".IsNullOrWhiteSpace());
            Assert.True(((string)null).IsNullOrWhiteSpace());
            Assert.False(" a ".IsNullOrWhiteSpace());
        }

        [Fact]
        public void GetFormattedString_FormatsInvariantlyOrFallsBackToAppending()
        {
            // The current culture is set to de-DE so that the test would see "1,5" if the
            // invariant culture were not used.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");

            Assert.Equal("1.5", "{0}".GetFormattedString(1.5));
            // "{0" is not a valid format string, so the argument is appended to the text instead.
            Assert.Equal("{01", "{0".GetFormattedString(1));
        }

        [Fact]
        public void ToCulture_FallsBackToDefaultOrLanguage()
        {
            Assert.Equal("fr-FR", "fr-FR".ToCulture().Name);
            // Blank text gives the en-US default.
            Assert.Equal("en-US", " ".ToCulture().Name);
            // An unusable name gives the default that was passed in.
            Assert.Equal("de-DE", "x".ToCulture("de-DE").Name);
            // An invalid name still gives a culture for its language part, en.
            Assert.Equal("en", "en_!!".ToCulture().Name);
        }
    }
}
