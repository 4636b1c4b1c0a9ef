/*
 * Pairs an inventory type with an extension amount; the list class is a named List<T> with no
 * added members.
 */
using System.Collections.Generic;

namespace Brinofen.Inventory.BusinessObjects
{
    public class InventoryItemSummaryDetails
    {
        public string InventoryType { get; set; }

        public decimal Extension { get; set; }
    }

    public class InventoryItemSummaryDetailsList : List<InventoryItemSummaryDetails>
    {
    }
}
