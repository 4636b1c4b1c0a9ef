/*
 * Flat row for a food donation export per entity and item, with store, reason, create and apply
 * dates, quantity and unit. IsDirty is held as a string, not a bool. ExportService selects rows by
 * EntityID and the date part of ApplyDate.
 */
using System;

namespace Brinofen.Inventory.BusinessObjects.Custom.Export
{
    public class FoodDonationExport
    {
        public long EntityID { get; set; }

        public string StoreNumber { get; set; }

        public string ItemCode { get; set; }

        public string ItemName { get; set; }

        public string Reason { get; set; }

        public DateTime CreateDate { get; set; }

        public DateTime ApplyDate { get; set; }

        public double Quantity { get; set; }

        public string Unit { get; set; }

        public string Type { get; set; }

        public string IsDirty { get; set; }

        public string Source { get; set; }
    }
}
