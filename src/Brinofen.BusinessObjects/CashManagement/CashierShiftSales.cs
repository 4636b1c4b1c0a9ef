/*
 * Holds one cashier's shift totals for an entity and business day, mostly as count and amount
 * pairs per sales category, and can copy itself. Every member is a value type or a string, so
 * Clone gives a copy that shares no mutable state with the source.
 */
using System;

namespace Brinofen.BusinessObjects.CashManagement
{
    public class CashierShiftSales
    {
        public long EntityID { get; set; }

        public DateTime BusinessDay { get; set; }

        public int CashierID { get; set; }

        public string CashierName { get; set; }

        public int ShiftNumber { get; set; }

        /// <summary>
        /// These four amounts have no matching count.
        /// </summary>
        public decimal RegisterSales { get; set; }

        public decimal SalesTax { get; set; }

        public decimal NetDiscounts { get; set; }

        public decimal ActualCash { get; set; }

        public int TransactionCount { get; set; }

        public int CancelCount { get; set; }

        public decimal CancelAmount { get; set; }

        /// <summary>
        /// This count has no amount partner, and the next line is an amount with no count.
        /// </summary>
        public int CashCardSalesCount { get; set; }

        public decimal CreditCardsExcludeOfflineDeclined { get; set; }

        /// <summary>
        /// From here on, most figures come as an int Count followed by a decimal Amount with the
        /// same prefix.
        /// </summary>
        public int CancelAfterTotalCount { get; set; }

        public decimal CancelAfterTotalAmount { get; set; }

        public int CancelAfterTenderCount { get; set; }

        public decimal CancelAfterTenderAmount { get; set; }

        public int CancelBeforeTotalCount { get; set; }

        public decimal CancelBeforeTotalAmount { get; set; }

        public int DiscountsCount { get; set; }

        public decimal DiscountsAmount { get; set; }

        public int DrawerPickupsCount { get; set; }

        public decimal DrawerPickupsAmount { get; set; }

        public int GiftCardsActivatedCount { get; set; }

        public decimal GiftCardsActivatedAmount { get; set; }

        public int GiftCardsRedeemedCount { get; set; }

        public decimal GiftCardsRedeemedAmount { get; set; }

        public int GiftCardsReloadedCount { get; set; }

        public decimal GiftCardsReloadedAmount { get; set; }

        public int GiftCertificatesRedeemedCount { get; set; }

        public decimal GiftCertificatesRedeemedAmount { get; set; }

        public int GiftCertificatesSoldCount { get; set; }

        public decimal GiftCertificatesSoldAmount { get; set; }

        public int MiscellaneousReductionsCount { get; set; }

        public decimal MiscellaneousReductionsAmount { get; set; }

        public int NetOutSideSalesCount { get; set; }

        public decimal NetOutSideSalesAmount { get; set; }

        public int OverringsCount { get; set; }

        public decimal OverringsAmount { get; set; }

        public int PaidInsCount { get; set; }

        public decimal PaidInsAmount { get; set; }

        public int PaidOutsCount { get; set; }

        public decimal PaidOutsAmount { get; set; }

        public int PremiumCount { get; set; }

        public decimal PremiumAmount { get; set; }

        public int PromotionsCount { get; set; }

        public decimal PromotionsAmount { get; set; }

        public int RefundsCount { get; set; }

        public decimal RefundsAmount { get; set; }

        public int OnDemandCount { get; set; }

        public decimal OnDemandAmount { get; set; }

        /// <summary>
        /// The last two amounts have no count partner.
        /// </summary>
        public decimal ThirdPartyTaxAmount { get; set; }

        public decimal CashRoundedTotalAmount { get; set; }

        /// <summary>
        /// MemberwiseClone copies each field. With only value types and strings here, changing the
        /// copy never changes the original.
        /// </summary>
        public CashierShiftSales Clone()
        {
            return (CashierShiftSales)MemberwiseClone();
        }
    }
}
