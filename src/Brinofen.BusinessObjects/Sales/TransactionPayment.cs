/*
 * Holds one payment within a transaction summary: type, code, description, amount and a control
 * info flag.
 */
namespace Brinofen.BusinessObjects.Sales
{
    public class TransactionPayment
    {
        public long TransactionPaymentID { get; set; }

        public long TransactionSummaryID { get; set; }

        public int PaymentTypeID { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public decimal Amount { get; set; }

        public bool ControlInfo { get; set; }

        public TransactionPayment Clone()
        {
            // All fields are value types or strings, so this shallow copy shares nothing mutable
            // with the original.
            return (TransactionPayment)MemberwiseClone();
        }
    }
}
