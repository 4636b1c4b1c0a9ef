/*
 * Per-entity item data for stock reports: code, description, brand, unit of measure, conversion
 * rate, unit cost and counts, with count date and count time kept as strings.
 */
namespace Brinofen.Inventory.BusinessObjects
{
    public class StockCountEntityItem
    {
        public long EntityID { get; set; }

        public long ItemId { get; set; }

        public string ItemCode { get; set; }

        public string Description { get; set; }

        public string Brand { get; set; }

        public string UomDescription { get; set; }

        public double ItoRConversionRate { get; set; }

        public decimal UnitCost { get; set; }

        public double CurrentCount { get; set; }

        public double OnHandQuantity { get; set; }

        public string CountDate { get; set; }

        public string CountTime { get; set; }

        /// <summary>
        /// Shallow copy. Every member is a value type or a string, so the copy shares nothing
        /// mutable with the original; this is why the repository can hand out clones safely for
        /// editing.
        /// </summary>
        public StockCountEntityItem Clone()
        {
            return (StockCountEntityItem)MemberwiseClone();
        }
    }
}
