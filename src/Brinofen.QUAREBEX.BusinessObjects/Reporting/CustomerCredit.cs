/*
 * Reporting row for one customer credit on a business day: customer, clerk and shift, the control
 * record and its optional amount, and the amount applied; the transaction summary id may be null.
 */
using System;

namespace Brinofen.QUAREBEX.BusinessObjects.Reporting
{
    public class CustomerCredit
    {
        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }

        public long CustomerId { get; set; }

        public string CustomerName { get; set; }

        public int CustomerStatus { get; set; }

        public long? TransactionSummaryId { get; set; }

        public long TransactionControlInfoId { get; set; }

        public int ClerkId { get; set; }

        public int CurrentShiftNumber { get; set; }

        public string ControlInfo { get; set; }

        public decimal? ControlInfoAmount { get; set; }

        public decimal AppliedAmount { get; set; }
    }
}
