namespace Brinofen.QUAREBEX.BusinessObjects
{
    public class Customer
    {
        public enum ECustomerStatus
        {
            Inactive,
            Active
        }

        public long Id { get; set; }

        public long EntityID { get; set; }

        public string CustomerName { get; set; }

        public ECustomerStatus CustomerStatus { get; set; }
    }
}
