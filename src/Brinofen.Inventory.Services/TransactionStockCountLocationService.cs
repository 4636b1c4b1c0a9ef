/*
 * Queries stock count locations and their item counts from the in-memory data store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Data.Core;
using Brinofen.Inventory.BusinessObjects;
using Brinofen.Inventory.Services.Interfaces;

namespace Brinofen.Inventory.Services
{
    public class TransactionStockCountLocationService : ITransactionStockCountLocationService
    {
        /// <summary>
        /// The window is half-open, from appliedOnOrAfter inclusive to appliedBefore exclusive, so
        /// a count exactly at appliedBefore belongs to the next window. Null apply dates compare
        /// false and drop out. Results are sorted by apply date.
        /// </summary>
        public List<StockCountLocation> GetByApplyDate(long entityId, DateTime appliedOnOrAfter, DateTime appliedBefore)
        {
            return DataStore.Current.StockCountLocations
                .Where(l => l.EntityID == entityId && l.ApplyDate >= appliedOnOrAfter && l.ApplyDate < appliedBefore)
                .OrderBy(l => l.ApplyDate)
                .ToList();
        }

        /// <summary>
        /// Returns the location's counts only when that location exists, belongs to entityId and
        /// has an apply date; otherwise the list is empty. The location check runs again for each
        /// count row.
        /// </summary>
        public List<CountWithCost> GetAppliedCountByApplyDateForEntity(long entityId, long stockCountLocationId)
        {
            return DataStore.Current.CountWithCosts
                .Where(c => c.StockCountLocationID == stockCountLocationId && DataStore.Current.StockCountLocations.Any(l => l.ID == stockCountLocationId && l.EntityID == entityId && l.ApplyDate.HasValue))
                .ToList();
        }
    }
}
