/*
 * Reads named configuration values, preferring an entity's own row over the entity-0 default; the
 * boolean and integer readers both go through GetConfigurationString.
 */
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    using Configuration = Brinofen.BusinessObjects.Configuration;

    public static class ConfigurationService
    {
        public static string GetConfigurationString(ConfigurationEnum configuration, long entityID = 0)
        {
            string name = configuration.ToString();
            // Descending EntityID puts the entity's row ahead of the entity-0 row; null when
            // neither exists.
            Configuration row = DataStore.Current.Configurations
                .Where(c => c.Name == name && (c.EntityID == entityID || c.EntityID == 0))
                .OrderByDescending(c => c.EntityID)
                .FirstOrDefault();
            return row != null ? row.Value : null;
        }

        public static bool GetConfigurationBoolean(ConfigurationEnum configuration, long entityID = 0)
        {
            string value = GetConfigurationString(configuration, entityID);
            // Only "1" or "true" in any case give true; a missing value gives false.
            return value == "1" || string.Equals(value, "true", System.StringComparison.OrdinalIgnoreCase);
        }

        public static int GetConfigurationInteger(ConfigurationEnum configuration, long entityID = 0)
        {
            int value;
            // Missing or non-numeric values give 0.
            return int.TryParse(GetConfigurationString(configuration, entityID), out value) ? value : 0;
        }
    }
}
