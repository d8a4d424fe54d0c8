using System.Globalization;
using FenraLia.MultiLanguageResources;

namespace FenraLia
{
    public static class ClientResources
    {
        /// <summary>
        /// The text of a literal key in the agent's language (HKLM Language, en-US when unset); the
        /// key itself when there is no such text.
        /// </summary>
        public static string getLiteral(string key)
        {
            CultureInfo culture = new CultureInfo(string.IsNullOrEmpty(FenraLia.language) ? "en-US" : FenraLia.language);
            return MultilanguageResources.ResourceManager.GetString(key, culture) ?? key;
        }
    }
}
