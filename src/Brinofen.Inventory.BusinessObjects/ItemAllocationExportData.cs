/*
 * Flat export row for an item allocation at a store; ApplyDate is held as text, not a DateTime.
 */
namespace Brinofen.Inventory.BusinessObjects
{
    public class ItemAllocationExportData
    {
        public string StoreNumber { get; set; }

        public string ItemCode { get; set; }

        public string ApplyDate { get; set; }

        public double Quantity { get; set; }

        public string Unit { get; set; }
    }
}
