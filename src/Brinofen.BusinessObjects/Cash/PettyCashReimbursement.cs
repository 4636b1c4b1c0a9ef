/*
 * Ties one petty cash transaction ID to a department, subject, description and amount.
 */
namespace Brinofen.BusinessObjects.Cash
{
    public class PettyCashReimbursement
    {
        public long TransactionPettyCashId { get; set; }

        public PettyCashDepartment Department { get; set; }

        public PettyCashSubject Subject { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Nullable, so an absent amount stays distinct from zero.
        /// </summary>
        public decimal? Amount { get; set; }
    }
}
