/*
 * A stock count at an entity, with a nullable ID, apply date and reference number. A null
 * ApplyDate keeps it out of both the service's date-window query and its applied-count lookup.
 */
using System;

namespace Brinofen.Inventory.BusinessObjects
{
    public class StockCountLocation
    {
        public long? ID { get; set; }

        public long EntityID { get; set; }

        public DateTime? ApplyDate { get; set; }

        public string StockCountType { get; set; }

        public long? ReferenceNumber { get; set; }
    }
}
