/*
 * Totals for one point-of-sale transaction at an entity on a business day: clerk, shift, service
 * type, tax-exempt flag and the sales, tax and discount amounts.
 */
using System;

namespace Brinofen.QUAREBEX.BusinessObjects
{
    public class TransactionSummary
    {
        /// <summary>
        /// Nested enum, so outside code names it TransactionSummary.PosServiceType.
        /// </summary>
        public enum PosServiceType
        {
            Inside,
            Outside,
            OnDemand
        }

        public long Id { get; set; }

        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }

        public long POSTransactionID { get; set; }

        public int ClerkID { get; set; }

        public string ShiftNumber { get; set; }

        public PosServiceType ServiceType { get; set; }

        public bool TaxExempt { get; set; }

        public string OtherInfo1 { get; set; }

        public decimal GrossSales { get; set; }

        public decimal NetSales { get; set; }

        public decimal SalesTax { get; set; }

        public decimal GSTAmount { get; set; }

        public decimal Tax { get; set; }

        /// <summary>
        /// Nullable unlike the other amounts, so callers must handle null before summing.
        /// </summary>
        public decimal? NonSales { get; set; }

        public decimal EmployeeDiscountAmount { get; set; }

        public int TransactionCount { get; set; }
    }
}
