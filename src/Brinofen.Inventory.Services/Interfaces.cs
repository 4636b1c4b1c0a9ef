/*
 * Service contracts: one gives an entity's local time; the other lists an entity's stock counts
 * applied within a date window and returns the applied counts at one count location.
 */
using System;
using System.Collections.Generic;
using Brinofen.Inventory.BusinessObjects;

namespace Brinofen.Inventory.Services.Interfaces
{
    public interface IEntityTimeService
    {
        DateTime GetLocalEntityTime(long entityID);
    }

    public interface ITransactionStockCountLocationService
    {
        List<StockCountLocation> GetByApplyDate(long entityId, DateTime appliedOnOrAfter, DateTime appliedBefore);

        List<CountWithCost> GetAppliedCountByApplyDateForEntity(long entityId, long stockCountLocationId);
    }
}
