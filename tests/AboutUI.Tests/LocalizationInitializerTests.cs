/*
 * Checks the culture chosen for a three-letter product language code.
 */
using JAWS.AboutUI;
using Xunit;

namespace AboutUI.Tests
{
    public class LocalizationInitializerTests
    {
        [Theory]
        [InlineData("enu", "en")]
        [InlineData("deu", "de")]
        [InlineData("xqz", null)]
        public void ProductLanguageGivesItsCulture(string productLanguage, string? twoLetterLanguage)
        {
            var culture = LocalizationInitializer.GetCultureInfoFromProductLanguage(productLanguage);

            Assert.Equal(twoLetterLanguage, culture?.TwoLetterISOLanguageName);
        }
    }
}
