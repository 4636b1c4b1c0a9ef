/*
 * Reads inventory count rows for one entity and one calendar month, then totals them by inventory
 * type. GetInventorySummary builds on GetInventoryItemCount, so both use the same month filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Data.Core;
using Brinofen.Inventory.BusinessObjects;

namespace Brinofen.Services
{
    public static class InventoryService
    {
        public static InventoryItemDetailsList GetInventoryItemCount(long entityID, DateTime countDate)
        {
            InventoryItemDetailsList list = new InventoryItemDetailsList();
            // Only the year and month of countDate are compared, so any day within a month selects
            // all of that month's rows.
            list.AddRange(DataStore.Current.InventoryItemDetails.Where(d => d.EntityID == entityID
                && d.CountDate.Year == countDate.Year && d.CountDate.Month == countDate.Month));
            return list;
        }

        public static InventoryItemSummaryDetailsList GetInventorySummary(long entityID, DateTime countDate)
        {
            InventoryItemSummaryDetailsList list = new InventoryItemSummaryDetailsList();
            // Each InventoryType yields one summary whose Extension is the group's sum: two rows
            // of one type with 10 and 5 give 15, and no rows give an empty list.
            list.AddRange(GetInventoryItemCount(entityID, countDate).GroupBy(d => d.InventoryType)
                .Select(g => new InventoryItemSummaryDetails { InventoryType = g.Key, Extension = g.Sum(d => d.Extension) }));
            return list;
        }
    }
}
