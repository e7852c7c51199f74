using System.Threading;

namespace InformationManagerLogic
{
    // classes for determine applications language
    public class LanguageTools
    {
        // returns the current language in a lower 2-letter long string e.g. "en"
        public static string GetCurrentLocale()
        {
            // Returns a neutral language code such as "en" or "de", with no region.
            return Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }
    }
}
