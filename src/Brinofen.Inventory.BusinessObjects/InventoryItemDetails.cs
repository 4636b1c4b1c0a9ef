/*
 * Per-item inventory count line for an entity and count date, holding type, unit cost, closing
 * count and extension as decimals. InventoryItemDetailsList adds no members to List<T>; it only
 * gives the collection its own type name.
 */
using System;
using System.Collections.Generic;

namespace Brinofen.Inventory.BusinessObjects
{
    public class InventoryItemDetails
    {
        public long EntityID { get; set; }

        public DateTime CountDate { get; set; }

        public string ItemCode { get; set; }

        public string InventoryType { get; set; }

        public decimal InventoryUnitCost { get; set; }

        public decimal ClosingCount { get; set; }

        public decimal Extension { get; set; }

        public DateTime IntroductionDate { get; set; }
    }

    public class InventoryItemDetailsList : List<InventoryItemDetails>
    {
    }
}
