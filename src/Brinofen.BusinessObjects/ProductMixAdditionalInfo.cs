/*
 * Holds per-item daily figures for an entity: item identity, sold count and unit price, and promo,
 * sampled, waste and refund counts split into POS and other sources.
 */
using System;

namespace Brinofen.BusinessObjects
{
    public class ProductMixAdditionalInfo
    {
        public long EntityID { get; set; }

        public DateTime BusinessDate { get; set; }

        public string ItemCode { get; set; }

        public string Description { get; set; }

        public string Brand { get; set; }

        public int SoldCount { get; set; }

        /// <summary>
        /// The unit price is a double, while every count is an int.
        /// </summary>
        public double SoldUnitPrice { get; set; }

        public int POSPromoCount { get; set; }

        public int POSSampledCount { get; set; }

        public int POSWasteCount { get; set; }

        public int OtherPromoCount { get; set; }

        public int OtherSampledCount { get; set; }

        public int OtherWasteCount { get; set; }

        public int RefundCount { get; set; }

        public DateTime ItemEntryDate { get; set; }
    }
}
