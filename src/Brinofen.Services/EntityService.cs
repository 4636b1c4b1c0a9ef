/*
 * Looks up entities by id or store number and gives an entity's local time. The explicit interface
 * methods forward to the static ones, so callers through IEntityService or IEntityTimeService get
 * the same results.
 */
using System;
using System.Linq;
using Brinofen.BusinessObjects;
using Brinofen.Data.Core;
using Brinofen.Inventory.Services.Interfaces;
using Brinofen.Services.Interfaces;

namespace Brinofen.Services
{
    public class EntityService : IEntityService, IEntityTimeService
    {
        public static Entity GetEntityByEntityID(long entityID, bool includeInactive)
        {
            return DataStore.Current.Entities.FirstOrDefault(e => e.EntityID == entityID);
        }

        public static string GetStoreNumberByEntityID(long entityID)
        {
            Entity entity = GetEntityByEntityID(entityID, true);
            return entity != null ? entity.StoreNumber : null;
        }

        public static long GetEntityIDByStoreNumber(string storeNumber)
        {
            Entity entity = DataStore.Current.Entities.FirstOrDefault(e => e.StoreNumber == storeNumber);
            // 0 is returned when no entity has the store number.
            return entity != null ? entity.EntityID : 0;
        }

        public static DateTime GetLocalEntityTime(long entityID)
        {
            Entity entity = GetEntityByEntityID(entityID, true);
            // Falls back to server local time when the entity is missing or has no time zone id.
            if (entity == null || string.IsNullOrEmpty(entity.TimeZoneId))
            {
                return DateTime.Now;
            }
            // Converts the current UTC time into the entity's zone; an unknown zone id makes this
            // throw.
            return TimeZoneInfo.ConvertTimeBySystemTimeZoneId(DateTime.UtcNow, entity.TimeZoneId);
        }

        Entity IEntityService.GetEntityByEntityID(long entityID, bool includeInactive)
        {
            return GetEntityByEntityID(entityID, includeInactive);
        }

        DateTime IEntityTimeService.GetLocalEntityTime(long entityID)
        {
            return GetLocalEntityTime(entityID);
        }
    }
}
