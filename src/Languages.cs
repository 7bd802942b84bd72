using System.Globalization;
using System.Resources;
using System.Threading;

namespace service
{
    /// <summary>
    /// The texts of the chosen language, read from Resources/Lang/&lt;lang&gt;.resx.
    /// </summary>
    public static class Languages
    {
        static ResourceManager rm;
        static CultureInfo ci;

        /// <summary>
        /// "cz" is the resource name and "cs" the culture, as in LoadLanguage. The culture becomes
        /// the current and the default one, so decimals are parsed with a comma.
        /// </summary>
        public static void SetLanguge(string lang)
        {
            rm = new ResourceManager("service.Resources.Lang." + lang, typeof(Languages).Assembly);
            ci = CultureInfo.CreateSpecificCulture(lang == "cz" ? "cs" : lang);
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = ci;
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = ci;
        }

        public static string GetString(string key)
        {
            return rm.GetString(key, ci);
        }
    }
}
