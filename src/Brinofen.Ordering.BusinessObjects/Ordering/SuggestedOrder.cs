/*
 * A suggested order for one store and delivery date, with item lines of code, quantity and unit.
 * Items has no initializer, so it stays null until set.
 */
using System;
using System.Collections.Generic;

namespace Brinofen.Ordering.BusinessObjects.Ordering
{
    public class SuggestedOrder
    {
        public string StoreNumber { get; set; }

        public DateTime DeliveryDate { get; set; }

        public List<SuggestedOrderItem> Items { get; set; }
    }

    public class SuggestedOrderItem
    {
        public string ItemCode { get; set; }

        public double Quantity { get; set; }

        public string Unit { get; set; }
    }
}
