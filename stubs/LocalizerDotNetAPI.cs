// Stand-in for the maker's LocalizerDotNetAPI library, which can't be had: a gettext localizer
// handing on to NGettext. Catalogs are read from <locale folder>/<language>/LC_MESSAGES/<domain>.mo.
using System.IO;
using NGettext;

namespace LocalizerDotNetAPI
{
    public enum FSLangaugeModuleTypes
    {
        JAWS,
    }

    public static class Localizer
    {
        private static string _localizerDirectory = string.Empty;
        private static string _messageDomain = string.Empty;
        private static string _localeDirectory = string.Empty;
        private static Catalog _catalog = new Catalog();

        public static void SetLocalizerDLLDirectory(string directory)
        {
            _localizerDirectory = directory;
        }

        public static void FindProductLocaleDirectory(ref string localeDir, ref string messageDomain, string language, string[] productLocales)
        {
            localeDir = Path.Combine(_localizerDirectory, "locale");
            messageDomain = productLocales[0];
        }

        public static void SetDefaultMessageDomain(string messageDomain, string localeDir)
        {
            _messageDomain = messageDomain;
            _localeDirectory = localeDir;
        }

        public static void SetLocaleFromThreeLetterAbbrev(string language)
        {
            string catalogPath = Path.Combine(_localeDirectory, language, "LC_MESSAGES", _messageDomain + ".mo");
            if (File.Exists(catalogPath))
            {
                using (FileStream stream = File.OpenRead(catalogPath))
                {
                    _catalog = new Catalog(stream);
                }
            }
            else
            {
                _catalog = new Catalog();
            }
        }

        public static string Localize(string context, string text)
        {
            return _catalog.GetParticularString(context, text);
        }
    }
}
