using System.Globalization;

namespace ZenteLix.Helpers
{
    /// <summary>
    /// Switches the language of the texts: the resource classes read the current UI culture.
    /// </summary>
    public class LocalizationManager
    {
        public void SetLanguage(CultureInfo culture)
        {
            CultureInfo.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
        }
    }
}
