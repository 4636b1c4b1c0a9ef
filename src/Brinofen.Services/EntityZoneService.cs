/*
 * Lists the entities linked to a zone; an entity with several links for that zone still appears
 * once.
 */
using System.Collections.Generic;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public static class EntityZoneService
    {
        public static List<Entity> ListEntityByZoneID(int zoneID)
        {
            return DataStore.Current.Entities
                .Where(e => DataStore.Current.EntityZones.Any(z => z.ZoneID == zoneID && z.EntityID == e.EntityID))
                .ToList();
        }
    }
}
