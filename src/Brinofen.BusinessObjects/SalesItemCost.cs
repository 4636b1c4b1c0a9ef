/*
 * Holds one item's food and paper cost for an entity and business date.
 */
using System;

namespace Brinofen.BusinessObjects
{
    public class SalesItemCost
    {
        public long EntityID { get; set; }

        public DateTime BusinessDate { get; set; }

        public string ItemCode { get; set; }

        public decimal FoodCost { get; set; }

        public decimal PaperCost { get; set; }
    }
}
