/*
 * Chooses a culture and a three-letter product language, then applies them to the thread, to WPF
 * elements and to the Localizer library. It can also turn a code such as "enu" back into a
 * culture. InitializeLocalization takes a culture or falls back to the current one, and derives
 * Language through GetLanguageFromCulture. It then points the Localizer at the application's base
 * directory and the JAWS product locales. Language is shared static state that the Localizer steps
 * read.
 */
using FSLogging;
using LocalizerDotNetAPI;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using static FSLogging.Logging;

namespace JAWS.AboutUI
{
    public class LocalizationInitializer
    {
        /// <summary>
        /// Lowercase three-letter code handed to the Localizer; it stays "enu" until some culture
        /// yields a non-empty code.
        /// </summary>
        public static string Language { get; private set; } = "enu";
        /// <summary>
        /// Searches all known cultures by Windows three-letter name, then by ISO name, ignoring
        /// case, and the first match in the returned order wins. For "enu", the first culture whose
        /// Windows name is ENU is chosen; no match in either pass gives null.
        /// </summary>
        public static CultureInfo GetCultureInfoFromProductLanguage(string threeLetterCode)
        {
            CultureInfo[] cultures = CultureInfo.GetCultures(CultureTypes.AllCultures);
            if (cultures.Length == 0)
            {
                return null;
            }
            CultureInfo cultureInfo = cultures.FirstOrDefault(c => c.ThreeLetterWindowsLanguageName.Equals(threeLetterCode, StringComparison.OrdinalIgnoreCase));
            if (cultureInfo == null)  // no match found, try to do a crosswalk from the ThreeLetterISOLanguage value
            {
                cultureInfo = cultures.FirstOrDefault(c => c.ThreeLetterISOLanguageName.Equals(threeLetterCode, StringComparison.OrdinalIgnoreCase));
            }
            if (cultureInfo == null)
            {
                return null;
            }
            // Builds a new culture from the match's name instead of returning the array element
            // itself.
            return new CultureInfo(cultureInfo.Name);
        }

        public static bool InitializeLocalization(CultureInfo? cultureInfo)
        {
            try
            {
                CultureInfo culture;
                string language;
                if (cultureInfo != null && !cultureInfo.Equals(CultureInfo.InvariantCulture))  // pass null or CultureInfo.InvariantCulture to use the current culture
                {
                    culture = cultureInfo;
                    language = GetLanguageFromCulture(cultureInfo);
                }
                else
                {
                    culture = CultureInfo.CurrentCulture;
                    language = GetLanguageFromCulture(CultureInfo.CurrentCulture);
                }
                if (culture == null)
                {
                    FSLogError(AboutJAWS.AboutUI, "Failed to get a valid CultureInfo.");
                    return false;
                }
                CultureInfo.CurrentCulture = culture;
                CultureInfo.CurrentUICulture = culture;
                // WPF accepts one override of this metadata per type, so a second call in the same
                // process throws, is caught, and returns false before any Localizer setup runs.
                FrameworkElement.LanguageProperty.OverrideMetadata(
                    typeof(FrameworkElement),
                    new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(culture.IetfLanguageTag)));
                // A null or empty code leaves the earlier Language in place, so the Localizer
                // still receives a code.
                if (!string.IsNullOrEmpty(language))
                {
                    Language = language;
                }

                // Order matters: the DLL directory is set first, FindProductLocaleDirectory fills
                // localeDir and messageDomain through ref, and both feed SetDefaultMessageDomain
                // before the locale is set.
                Localizer.SetLocalizerDLLDirectory(GetLocalizerDllDirectory());
                string localeDir = "";
                string messageDomain = "";
                string[] productLocales = { FSLangaugeModuleTypes.JAWS.ToString() };
                Localizer.FindProductLocaleDirectory(ref localeDir, ref messageDomain, Language, productLocales);
                Localizer.SetDefaultMessageDomain(messageDomain, localeDir);
                Localizer.SetLocaleFromThreeLetterAbbrev(Language);
            }
            catch (Exception ex)
            {
                FSLogError(AboutJAWS.AboutUI, $"Failed to initialize localization. Exception: {ex}");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Example: en-US has Windows name "ENU" and returns "enu"; a Windows name of "ARA" becomes
        /// "ara" and then "arb". Null, invariant or empty input returns null.
        /// </summary>
        private static string GetLanguageFromCulture(CultureInfo? cultureInfo)
        {
            if (cultureInfo == null || cultureInfo.Equals(CultureInfo.InvariantCulture))
            {
                return null;
            }
            // For some languages (e.g. Armenian), culture.ThreeLetterWindowsLanguageName returns "ZZZ". 
            // For those cases, we will use culture.ThreeLetterISOLanguageName.
            string language = string.Empty;
            if (cultureInfo.ThreeLetterWindowsLanguageName == "ZZZ")
            {
                language = cultureInfo.ThreeLetterISOLanguageName.ToLower();
            }
            else
            {
                language = cultureInfo.ThreeLetterWindowsLanguageName.ToLower();
            }
            if (string.IsNullOrEmpty(language))
            {
                return null;
            }
            if (language.Equals("ara"))
            {
                language = "arb";  // handle exception for Arabic
            }

            language = language.ToLower();
            return language;
        }

        /// <summary>
        /// A base directory that ends in a separator comes back without that last separator.
        /// </summary>
        private static string GetLocalizerDllDirectory()
        {
            return Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory);
        }
    }
}
