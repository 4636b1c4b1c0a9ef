/*
 * Gross sales total for one entity and business day, with an optional on-account sales id.
 */
using System;

namespace Brinofen.QUAREBEX.BusinessObjects
{
    public class OnAccountSalesSummary
    {
        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }

        public long? OnAccountSalesId { get; set; }

        public decimal GrossSales { get; set; }
    }
}
