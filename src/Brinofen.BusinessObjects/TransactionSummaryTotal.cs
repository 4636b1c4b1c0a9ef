/*
 * Wraps a single transaction count; data only.
 */
namespace Brinofen.BusinessObjects
{
    public class TransactionSummaryTotal
    {
        public int Transactions { get; set; }
    }
}
