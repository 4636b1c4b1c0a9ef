/*
 * Returns an entity's stock report items from the data store as new clones, so callers can change
 * them without altering stored items; an unknown entity gives an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using Brinofen.Data.Core;
using Brinofen.Inventory.BusinessObjects;
using Brinofen.Inventory.Data.Interfaces;

namespace Brinofen.Inventory.Data
{
    public class EntityItemRepository : IEntityItemRepository
    {
        public List<StockCountEntityItem> GetEntityItemCommonDataForStockReports(long entityId)
        {
            return DataStore.Current.StockCountEntityItems.Where(i => i.EntityID == entityId).Select(i => i.Clone()).ToList();
        }
    }
}
