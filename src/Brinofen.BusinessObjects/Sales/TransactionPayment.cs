namespace Brinofen.BusinessObjects.Sales
{
    public class TransactionPayment
    {
        public long TransactionPaymentID { get; set; }

        public long TransactionSummaryId { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public decimal Amount { get; set; }

        public TransactionPayment Clone()
        {
            return (TransactionPayment)MemberwiseClone();
        }
    }
}
