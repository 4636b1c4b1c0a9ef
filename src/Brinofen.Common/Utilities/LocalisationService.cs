/*
 * Looks up culture names and translations in the in-memory data store by linear search, taking the
 * first match. A missing culture gives null, while a missing translation falls back to the key
 * itself, so the caller still has text to show.
 */
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Common.Utilities
{
    public static class LocalisationService
    {
        public static string GetCultureById(int cultureID)
        {
            Culture culture = DataStore.Current.Cultures.FirstOrDefault(c => c.CultureID == cultureID);
            return culture != null ? culture.Name : null;
        }

        public static string GetTranslationSpecial(string culture, string section, string key)
        {
            Translation translation = DataStore.Current.Translations.FirstOrDefault(t => t.Culture == culture && t.Section == section && t.Key == key);
            return translation != null ? translation.Text : key;
        }
    }
}
