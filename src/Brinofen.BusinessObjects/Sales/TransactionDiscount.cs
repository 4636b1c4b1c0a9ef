/*
 * Holds one discount within a transaction summary: type, code, description, amount, optional
 * authoriser and a control info flag, plus a list type.
 */
using System.Collections.Generic;

namespace Brinofen.BusinessObjects.Sales
{
    public class TransactionDiscount
    {
        public long TransactionDiscountID { get; set; }

        public long TransactionSummaryID { get; set; }

        /// <summary>
        /// Nullable, so a discount can name a summary without any sales item.
        /// </summary>
        public long? TransactionSalesItemID { get; set; }

        public int DiscountTypeID { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public decimal Amount { get; set; }

        public int? AuthoriserID { get; set; }

        public string AuthoriserName { get; set; }

        public bool ControlInfo { get; set; }
    }

    public class TransactionDiscountList : List<TransactionDiscount>
    {
    }
}
