/*
 * Holds one sales line of a transaction: item identity, quantity, Sales_Incl_GST and
 * Sales_Excl_GST, extended cost, tax description and rate, line status and void type, plus a list
 * type.
 */
using System.Collections.Generic;

namespace Brinofen.BusinessObjects.Reporting.Exports
{
    public class ArtsPosSalesItem
    {
        public long TransactionSalesItemID { get; set; }

        public long SystemTransactionID { get; set; }

        public long EntityID { get; set; }

        /// <summary>
        /// The four parent, child and modifier links are nullable, so a line can have none of them.
        /// </summary>
        public long? ParentID { get; set; }

        public long? ChildID { get; set; }

        public long? ModifierParentID { get; set; }

        public long? ModifierId { get; set; }

        public long SalesItemID { get; set; }

        public string ItemCode { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Quantity and TaxRate are doubles, while the money fields are decimal.
        /// </summary>
        public double Quantity { get; set; }

        public decimal Sales_Incl_GST { get; set; }

        public decimal Sales_Excl_GST { get; set; }

        public decimal ExtendedSalesUnitCost { get; set; }

        public string TaxDescription { get; set; }

        public double TaxRate { get; set; }

        public string LineItemStatus { get; set; }

        public string LineItemVoidType { get; set; }
    }

    public class ArtsPosSalesItemList : List<ArtsPosSalesItem>
    {
    }
}
