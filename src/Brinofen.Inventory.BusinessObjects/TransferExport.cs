/*
 * Flat export row for moving an item from one store number to another, with the apply date as
 * text, a quantity and a unit.
 */
namespace Brinofen.Inventory.BusinessObjects
{
    public class TransferExport
    {
        public string StoreNumber { get; set; }

        public string ToStoreNumber { get; set; }

        public string ItemCode { get; set; }

        public string ApplyDate { get; set; }

        public double Quantity { get; set; }

        public string Unit { get; set; }
    }
}
