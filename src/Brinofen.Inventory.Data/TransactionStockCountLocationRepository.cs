/*
 * Finds a stock count location by ID in the data store, returning the first match or null when
 * none matches. The stored object itself is returned, not a copy, so changes to it alter the
 * store.
 */
using System.Linq;
using Brinofen.Data.Core;
using Brinofen.Inventory.BusinessObjects;
using Brinofen.Inventory.Data.Interfaces;

namespace Brinofen.Inventory.Data
{
    public class TransactionStockCountLocationRepository : ITransactionStockCountLocationRepository
    {
        public StockCountLocation GetStockCountForExport(long stockCountLocationId)
        {
            return DataStore.Current.StockCountLocations.FirstOrDefault(l => l.ID == stockCountLocationId);
        }
    }
}
