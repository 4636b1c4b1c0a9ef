/*
 * Repository contracts: one returns an entity's stock report item data, the other fetches a single
 * stock count location by ID for export.
 */
using System.Collections.Generic;
using Brinofen.Inventory.BusinessObjects;

namespace Brinofen.Inventory.Data.Interfaces
{
    public interface IEntityItemRepository
    {
        List<StockCountEntityItem> GetEntityItemCommonDataForStockReports(long entityId);
    }

    public interface ITransactionStockCountLocationRepository
    {
        StockCountLocation GetStockCountForExport(long stockCountLocationId);
    }
}
