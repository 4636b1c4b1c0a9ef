/*
 * Returns the first currency info for the entity, or null when it has none.
 */
using System.Linq;
using Brinofen.BusinessObjects.Utilities;
using Brinofen.Data.Core;

namespace Brinofen.Services
{
    public class CurrencyService
    {
        public static CurrencyInfo GetByEntity(long entityID)
        {
            return DataStore.Current.CurrencyInfos.FirstOrDefault(c => c.EntityID == entityID);
        }
    }
}
