/*
 * Customer record with an ID, an owning entity, names and a status. The status enum fixes Inactive
 * at 0 and Active at 1, so stored numbers keep their meaning.
 */
namespace Brinofen.QUAREBEX.BusinessObjects
{
    public class Customer
    {
        public enum ECustomerStatus
        {
            Inactive = 0,
            Active = 1
        }

        public long Id { get; set; }

        public long EntityID { get; set; }

        public string CustomerName { get; set; }

        public string TaxExemptAccountName { get; set; }

        public ECustomerStatus CustomerStatus { get; set; }
    }
}
