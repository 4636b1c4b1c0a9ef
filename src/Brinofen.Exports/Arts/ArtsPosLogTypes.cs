/*
 * Maps the POSLog document body for XmlSerializer. POSLogType is the root, with one Batch header
 * and then repeated Transaction elements; the batch holds identifiers, optional timestamps and an
 * ActivitySummary of counts, amounts and per-tender PayIn totals. Retail line items hold Sale,
 * Tax, Discount or Tender entries chosen by runtime type. A Sale nests unit prices, taxes, price
 * modifiers with approvals, modifications, item links and combos whose members contain further
 * sales. Numeric text goes through wrappers such as AmountCommonData and QuantityCommonData, and
 * optional value elements are switched on by matching XmlIgnore'd Specified flags.
 */
namespace Brinofen.Exports.Arts {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    [XmlRootAttribute("POSLog", Namespace="http://www.nrf-arts.org/IXRetail/namespace/", IsNullable=false)]
    public partial class POSLogType {
        /// <summary>
        /// XmlRoot names the document element POSLog; Batch is written first, then each Transaction
        /// entry as a sibling.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public POSLogBatch Batch { get; set; }

        [XmlElementAttribute("Transaction", Order=1)]
        public POSLogTransaction[] Transaction { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogBatch {
        [XmlElementAttribute(Order=0)]
        public string BatchID { get; set; }

        [XmlElementAttribute(Order=1)]
        public BusinessUnitCommonData BusinessUnit { get; set; }

        [XmlElementAttribute(Order=2)]
        public System.DateTime FirstTransactionTimestamp { get; set; }

        /// <summary>
        /// XmlSerializer writes FirstTransactionTimestamp only when this flag is true. The default
        /// false drops the element even if a timestamp was assigned, and reading a document sets it
        /// true when the element is present.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool FirstTransactionTimestampSpecified { get; set; }

        [XmlElementAttribute(Order=3)]
        public System.DateTime LastTransactionTimestamp { get; set; }

        /// <summary>
        /// The same switch governs LastTransactionTimestamp, and the next flag governs
        /// BatchCompleteTimestamp; each must be set independently.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool LastTransactionTimestampSpecified { get; set; }

        [XmlElementAttribute(Order=4)]
        public System.DateTime BatchCompleteTimestamp { get; set; }

        [XmlIgnoreAttribute()]
        public bool BatchCompleteTimestampSpecified { get; set; }

        [XmlElementAttribute(Order=5)]
        public POSLogActivitySummary ActivitySummary { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogActivitySummary {
        /// <summary>
        /// Integer-typed text held in a string, so counts go out exactly as formatted and a null
        /// value omits the element.
        /// </summary>
        [XmlElementAttribute(DataType="integer", Order=0)]
        public string TransactionCount { get; set; }

        /// <summary>
        /// A bare decimal, unlike the wrapped amounts elsewhere; it has no Specified flag, so it is
        /// always written, as 0 when unset.
        /// </summary>
        [XmlElementAttribute(Order=1)]
        public decimal TransactionAmount { get; set; }

        /// <summary>
        /// Repeated TenderTotals siblings, one per array entry, each carrying its TenderType
        /// attribute and a PayIn child.
        /// </summary>
        [XmlElementAttribute("TenderTotals", Order=2)]
        public POSLogTenderTotals[] TenderTotals { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTenderTotals {
        /// <summary>
        /// PayIn holds an Amount then a Quantity, both wrappers whose Value is element text, e.g.
        /// an Amount of 250.00 and a Quantity of 12.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public AmountQuantityType PayIn { get; set; }

        [XmlAttributeAttribute()]
        public string TenderType { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class AmountQuantityType {
        [XmlElementAttribute(Order=0)]
        public AmountCommonData Amount { get; set; }

        [XmlElementAttribute(Order=1)]
        public QuantityCommonData Quantity { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class QuantityCommonData {
        [XmlTextAttribute()]
        public decimal Value { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class UnitPriceCommonData {
        [XmlTextAttribute()]
        public decimal Value { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class ExtendedAmountType {
        /// <summary>
        /// Action becomes an attribute and Value the text, e.g. Action "Add" with 4.99 gives
        /// &lt;ExtendedAmount Action="Add"&gt;4.99&lt;/ExtendedAmount&gt;.
        /// </summary>
        [XmlAttributeAttribute()]
        public string Action { get; set; }

        [XmlTextAttribute()]
        public decimal Value { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class ItemIDCommonData {
        /// <summary>
        /// Name and Type are attributes around the ID text; null attributes are left out.
        /// </summary>
        [XmlAttributeAttribute()]
        public string Name { get; set; }

        [XmlAttributeAttribute()]
        public string Type { get; set; }

        [XmlTextAttribute()]
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTransactionLink {
        /// <summary>
        /// Always written, because it is a ulong without a Specified flag; 0 appears when never
        /// set.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public ulong SequenceNumber { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionFoodservice {
        /// <summary>
        /// Collects child elements as raw XmlElement nodes. On write they are copied verbatim, and
        /// on read every child of Foodservice lands here, since no typed member is declared
        /// alongside.
        /// </summary>
        [XmlAnyElementAttribute(Order=0)]
        public System.Xml.XmlElement[] Any { get; set; }

        [XmlAttributeAttribute()]
        public string DestinationType { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionLineItem {
        /// <summary>
        /// The runtime type of each entry picks its element name: RetailTransactionSale becomes
        /// Sale, RetailTransactionTax becomes Tax, and so on, while an object of any other type
        /// makes serialization fail. Entries may mix kinds in any order, and all of them precede
        /// SequenceNumber.
        /// </summary>
        [XmlElementAttribute("Discount", typeof(RetailTransactionDiscount), Order=0)]
        [XmlElementAttribute("Sale", typeof(RetailTransactionSale), Order=0)]
        [XmlElementAttribute("Tax", typeof(RetailTransactionTax), Order=0)]
        [XmlElementAttribute("Tender", typeof(RetailTransactionTender), Order=0)]
        public object[] Items { get; set; }

        [XmlElementAttribute(Order=1)]
        public ulong SequenceNumber { get; set; }

        [XmlElementAttribute(Order=2)]
        public string Reason { get; set; }

        /// <summary>
        /// A bool attribute with no Specified flag, so CancelFlag="false" is written even when
        /// never set.
        /// </summary>
        [XmlAttributeAttribute()]
        public bool CancelFlag { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionSale {
        /// <summary>
        /// Each entry becomes ItemID or POSIdentity according to its type, so both identifiers may
        /// appear, in array order.
        /// </summary>
        [XmlElementAttribute("ItemID", typeof(ItemIDCommonData), Order=0)]
        [XmlElementAttribute("POSIdentity", typeof(RetailTransactionPOSIdentity), Order=0)]
        public object[] Items { get; set; }

        /// <summary>
        /// A new element member needs its own Order value, because XmlSerializer rejects a class
        /// where only some element members carry one.
        /// </summary>
        [XmlElementAttribute(Order=1)]
        public string Description { get; set; }

        [XmlElementAttribute(Order=2)]
        public UnitPriceCommonData UnitCostPrice { get; set; }

        [XmlElementAttribute(Order=3)]
        public UnitPriceCommonData RegularSalesUnitPrice { get; set; }

        [XmlElementAttribute(Order=4)]
        public ExtendedAmountType ExtendedAmount { get; set; }

        [XmlElementAttribute(Order=5)]
        public AmountCommonData ExtendedDiscountAmount { get; set; }

        [XmlElementAttribute(Order=6)]
        public QuantityCommonData Quantity { get; set; }

        [XmlElementAttribute("RetailPriceModifier", Order=7)]
        public RetailPriceModifierType[] RetailPriceModifier { get; set; }

        [XmlElementAttribute("Tax", Order=8)]
        public ItemTaxType[] Tax { get; set; }

        [XmlElementAttribute("Modification", Order=9)]
        public RetailTransactionModification[] Modification { get; set; }

        /// <summary>
        /// Each ulong becomes a separate ItemLink element, with no wrapper; for example, {3, 5}
        /// gives two ItemLink elements holding 3 and 5.
        /// </summary>
        [XmlElementAttribute("ItemLink", Order=10)]
        public ulong[] ItemLink { get; set; }

        /// <summary>
        /// Combo entries are kits whose members each nest a full Sale, so a sale can contain sales
        /// recursively.
        /// </summary>
        [XmlElementAttribute("Combo", Order=11)]
        public RetailTransactionKit[] Combo { get; set; }

        /// <summary>
        /// Written as an attribute on every Sale, as false by default.
        /// </summary>
        [XmlAttributeAttribute()]
        public bool ItemNotOnFileFlag { get; set; }

        [XmlAttributeAttribute()]
        public string OrderItemStatus { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionPOSIdentity {
        [XmlElementAttribute(Order=0)]
        public string POSItemID { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionModification {
        [XmlAttributeAttribute()]
        public string Action { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class ItemTaxType {
        [XmlElementAttribute(Order=0)]
        public AmountCommonData Amount { get; set; }

        [XmlElementAttribute(Order=1)]
        public decimal Percent { get; set; }

        /// <summary>
        /// Percent is written only when this is true, so a zero percent needs the flag set to
        /// appear.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool PercentSpecified { get; set; }

        [XmlElementAttribute(Order=2)]
        public string Reason { get; set; }

        [XmlAttributeAttribute()]
        public string TaxType { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionTax {
        /// <summary>
        /// Mirrors ItemTaxType field for field; this one is a whole line item's entry, while
        /// ItemTaxType sits in a Sale's Tax list.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public AmountCommonData Amount { get; set; }

        [XmlElementAttribute(Order=1)]
        public decimal Percent { get; set; }

        [XmlIgnoreAttribute()]
        public bool PercentSpecified { get; set; }

        [XmlElementAttribute(Order=2)]
        public string Reason { get; set; }

        [XmlAttributeAttribute()]
        public string TaxType { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailPriceModifierType {
        [XmlElementAttribute(Order=0)]
        public ulong SequenceNumber { get; set; }

        /// <summary>
        /// Only a RetailPriceModifierTypeAmount may be assigned, and it is written as an Amount
        /// element; any other type makes serialization fail.
        /// </summary>
        [XmlElementAttribute("Amount", typeof(RetailPriceModifierTypeAmount), Order=1)]
        public object Item { get; set; }

        [XmlElementAttribute(Order=2)]
        public UnitPriceCommonData PreviousPrice { get; set; }

        [XmlElementAttribute(Order=3)]
        public string ReasonCode { get; set; }

        /// <summary>
        /// Repeated OperatorBypassApproval elements, each holding an ApproverID operator.
        /// </summary>
        [XmlElementAttribute("OperatorBypassApproval", Order=4)]
        public RetailTransactionApproval[] OperatorBypassApproval { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailPriceModifierTypeAmount {
        /// <summary>
        /// Declared as an anonymous type for the Amount element; Action becomes an attribute and
        /// Value the text.
        /// </summary>
        [XmlAttributeAttribute()]
        public string Action { get; set; }

        [XmlTextAttribute()]
        public decimal Value { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionApproval {
        [XmlElementAttribute(Order=0)]
        public OperatorCommonData ApproverID { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionKit {
        [XmlElementAttribute("Member", Order=0)]
        public RetailTransactionKitMember[] Member { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionKitMember {
        [XmlElementAttribute(Order=0)]
        public ulong SequenceNumber { get; set; }

        /// <summary>
        /// The member's SequenceNumber goes out only when this is true; false leaves the member
        /// with just its Sale.
        /// </summary>
        [XmlIgnoreAttribute()]
        public bool SequenceNumberSpecified { get; set; }

        /// <summary>
        /// The property is named Item, but its element is Sale, matching the Sale elements inside
        /// line items.
        /// </summary>
        [XmlElementAttribute("Sale", Order=1)]
        public RetailTransactionSale Item { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionDiscount {
        [XmlElementAttribute(Order=0)]
        public AmountCommonData Amount { get; set; }

        [XmlElementAttribute("PriceDerivationRule", Order=1)]
        public RetailTransactionPriceDerivationRule[] PriceDerivationRule { get; set; }

        /// <summary>
        /// Extra child elements after the derivation rules are kept as raw XmlElement nodes.
        /// </summary>
        [XmlAnyElementAttribute(Order=2)]
        public System.Xml.XmlElement[] Any { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionPriceDerivationRule {
        [XmlElementAttribute(Order=0)]
        public string PriceDerivationRuleID { get; set; }

        [XmlElementAttribute(Order=1)]
        public ReasonCodeCommonData ReasonCode { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionTotal {
        /// <summary>
        /// A TotalType attribute plus amount text, e.g. TotalType="TransactionNetAmount" with
        /// 18.75.
        /// </summary>
        [XmlAttributeAttribute()]
        public string TotalType { get; set; }

        [XmlTextAttribute()]
        public decimal Value { get; set; }
    }

    /// <summary>
    /// A single member, so ItemsElementName can only ever hold TenderPickup.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/", IncludeInSchema=false)]
    public enum ItemsChoiceType4 {
        TenderPickup,
    }

    /// <summary>
    /// These enums carry no serializer attributes, and the matching mapped properties, such as
    /// TransactionStatus, TaxType and TenderType, are plain strings that accept any text, not only
    /// these names.
    /// </summary>
    public enum ArtsTransactionStatus {
        Tendered,
        Totaled,
        Canceled,
        Suspended,
        Voided,
        PostVoided,
        Replaced,
    }

    public enum ArtsTaxTypes {
        Sales,
        VAT,
        GST,
    }

    public enum ArtsOperatorTypes {
        Cashier,
        Checker,
    }

    public enum ArtsTotalTypeCode {
        TransactionGrossAmount,
        TransactionNetAmount,
        TransactionTaxAmount,
        TransactionGrandAmount,
        TransactionNonSalesAmount,
    }

    public enum ArtsModificationActionTypes {
        AddsTo,
        IsRemovedFrom,
    }

    /// <summary>
    /// Member order fixes the implicit numbers, Cash 0 through Voucher 5; renaming changes any text
    /// built from a member name.
    /// </summary>
    public enum ArtsTenderTypeCode {
        Cash,
        Check,
        CreditDebit,
        Coupon,
        GiftCard,
        Voucher,
    }

    /// <summary>
    /// Card subtypes Visa through Debit, numbered 0 to 4 by position.
    /// </summary>
    public enum ArtsSubTenderTypeCode {
        Visa,
        MasterCard,
        AmericanExpress,
        Discover,
        Debit,
    }
}
