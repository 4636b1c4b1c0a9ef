/*
 * One counted item at a stock count location, with counted and on-hand quantities and an optional
 * ready-to-apply time.
 */
using System;

namespace Brinofen.Inventory.BusinessObjects
{
    public class CountWithCost
    {
        public long StockCountLocationID { get; set; }

        public long ItemId { get; set; }

        public double Count { get; set; }

        public double OnHandQuantity { get; set; }

        public DateTime? ReadyToApplyTime { get; set; }
    }
}
