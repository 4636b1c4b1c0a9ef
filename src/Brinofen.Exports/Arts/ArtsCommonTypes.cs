/*
 * Declares the shared building blocks that XmlSerializer maps into a POSLog document: text-valued
 * wrappers such as AmountCommonData, whose Value becomes element text; structured address,
 * telephone and operator data; transaction and tender-control shapes; and enums naming element
 * choices. The POSLog types in ArtsPosLogTypes reuse these wrappers for amounts, operators and
 * reason codes. POSLogRetailTransaction assembles line items, totals and foodservice data, and
 * POSLogTenderControlTransaction pairs tender pickups with a choice enum. Many classes declare no
 * members here. Order sets the child element sequence, and once one element member of a class has
 * Order, XmlSerializer requires it on all of them.
 */
namespace Brinofen.Exports.Arts {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class AmountCommonData {
        /// <summary>
        /// The decimal is written as the element's text with no child elements; for example, 12.5m
        /// in POSLogTotals.Amount becomes &lt;Amount&gt;12.5&lt;/Amount&gt;.
        /// </summary>
        [XmlTextAttribute()]
        public decimal Value { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class BusinessUnitCommonData {
        [XmlTextAttribute()]
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class AddressCommonData {
        /// <summary>
        /// With an element name on an array, each string becomes its own AddressLine element
        /// directly inside the address, with no wrapping list element. A null array writes none,
        /// and Order 0 keeps them ahead of City and PostalCode.
        /// </summary>
        [XmlElementAttribute("AddressLine", Order=0)]
        public string[] AddressLine { get; set; }

        [XmlElementAttribute(Order=1)]
        public string City { get; set; }

        [XmlElementAttribute(Order=2)]
        public string PostalCode { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TelephoneCommonData {
        /// <summary>
        /// Area code and local number are separate child elements, always in that order; null
        /// strings are left out.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public string AreaCode { get; set; }

        [XmlElementAttribute(Order=1)]
        public string LocalNumber { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class DateTimeCommonData {
        /// <summary>
        /// Written as xs:dateTime text whose offset suffix follows the value's DateTimeKind, so a
        /// UTC value ends in Z and an unspecified one carries no offset.
        /// </summary>
        [XmlTextAttribute()]
        public System.DateTime Value { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class OperatorCommonData {
        /// <summary>
        /// Attributes and text mix here: OperatorName, OperatorType and WorkerID become attributes
        /// and Value becomes the element text, e.g. &lt;OperatorID OperatorType="Checker"
        /// WorkerID="42"&gt;42&lt;/OperatorID&gt;. Attributes whose string is null are omitted.
        /// </summary>
        [XmlAttributeAttribute()]
        public string OperatorName { get; set; }

        [XmlAttributeAttribute()]
        public string OperatorType { get; set; }

        [XmlAttributeAttribute()]
        public string WorkerID { get; set; }

        [XmlTextAttribute()]
        public string Value { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class ReasonCodeCommonData {
        /// <summary>
        /// Same attribute-plus-text shape as OperatorCommonData: the code is the text, and Name and
        /// Description ride along as attributes.
        /// </summary>
        [XmlTextAttribute()]
        public string Value { get; set; }

        [XmlAttributeAttribute()]
        public string Name { get; set; }

        [XmlAttributeAttribute()]
        public string Description { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TransactionLinkCommonData {
        /// <summary>
        /// RetailStoreID, WorkstationID and SequenceNumber appear in that order, each as its own
        /// child element.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public string RetailStoreID { get; set; }

        [XmlElementAttribute(Order=1)]
        public string WorkstationID { get; set; }

        /// <summary>
        /// A ulong with no Specified flag, so the element is always written, as 0 when never set.
        /// </summary>
        [XmlElementAttribute(Order=2)]
        public ulong SequenceNumber { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class LoyaltyAccountCommonData {
        /// <summary>
        /// Single child element; a null ID still yields the outer element, just with no children.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public string LoyaltyAccountID { get; set; }
    }

    /// <summary>
    /// Enums without XmlEnum attributes serialize by member name, so renaming a member changes the
    /// XML text, while reordering changes only the implicit numbers (Chain 0 through Store 4).
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public enum OrganizationTypeCodeEnumeration {
        Chain,
        Division,
        Region,
        District,
        Store,
    }

    /// <summary>
    /// Its XML type belongs to the MxExtensions namespace, separate from the standard namespace
    /// used by the other enums here.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="MxExtensions")]
    public enum MxOperatorTypeCodeEnumeration {
        OrderTaker,
        Checker,
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="ALLELIAArtsExtensions")]
    public partial class SoftwareCharacteristicsType {
        /// <summary>
        /// Attributes only, so it serializes as an empty element carrying Name and Version.
        /// </summary>
        [XmlAttributeAttribute()]
        public string Name { get; set; }

        [XmlAttributeAttribute()]
        public string Version { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="ALLELIAArtsExtensions")]
    public partial class YUMBOHReportingTransaction {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="ALLELIAArtsExtensions")]
    public partial class QuantitativeExtensions {
    }

    /// <summary>
    /// IncludeInSchema=false marks this as a choice-identifier enum kept out of any generated
    /// schema; each member names one date element that a choice can take.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/", IncludeInSchema=false)]
    public enum Items2ChoiceType {
        BeginDateTime,
        BusinessDayDate,
        EndDateTime,
        POSLogDateTime,
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogRetailTransaction {
        /// <summary>
        /// Children are written as TransactionLink, every LineItem, every Total, TransactionCount,
        /// then Foodservice, and TransactionStatus becomes an attribute. Arrays flatten into
        /// repeated sibling elements without a wrapper.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public POSLogTransactionLink TransactionLink { get; set; }

        [XmlElementAttribute("LineItem", Order=1)]
        public RetailTransactionLineItem[] LineItem { get; set; }

        [XmlElementAttribute("Total", Order=2)]
        public RetailTransactionTotal[] Total { get; set; }

        /// <summary>
        /// DataType integer on a string property: the text goes out unchanged, so a count of any
        /// length fits, and a null string drops the element.
        /// </summary>
        [XmlElementAttribute(DataType="integer", Order=3)]
        public string TransactionCount { get; set; }

        /// <summary>
        /// A null Foodservice omits the element; when set, its DestinationType attribute and any
        /// raw child elements are carried through.
        /// </summary>
        [XmlElementAttribute(Order=4)]
        public RetailTransactionFoodservice Foodservice { get; set; }

        /// <summary>
        /// Free text that nothing ties to ArtsTransactionStatus, so any string, such as a member
        /// name like Tendered, is written verbatim.
        /// </summary>
        [XmlAttributeAttribute()]
        public string TransactionStatus { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTenderControlTransaction {
        /// <summary>
        /// Written first, before any tender pickups, as an OperatorCommonData element named
        /// OperatorID.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public OperatorCommonData OperatorID { get; set; }

        /// <summary>
        /// Items and ItemsElementName run in parallel: ItemsElementName[i] names the element
        /// written for Items[i]. Only POSLogTCTenderPickup is mapped, so every entry pairs one with
        /// TenderPickup. Arrays of unequal length or a mismatched pair make XmlSerializer fail.
        /// </summary>
        [XmlElementAttribute("TenderPickup", typeof(POSLogTCTenderPickup), Order=1)]
        [XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items { get; set; }

        /// <summary>
        /// Not written as an element of its own; the serializer consults it only as the choice
        /// identifier for Items.
        /// </summary>
        [XmlElementAttribute("ItemsElementName", Order=2)]
        [XmlIgnoreAttribute()]
        public ItemsChoiceType4[] ItemsElementName { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogCustomerOrderTransaction {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogFoodServiceTransaction {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogInventoryControlTransaction {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTotals {
        [XmlElementAttribute(Order=0)]
        public AmountCommonData Amount { get; set; }

        [XmlElementAttribute(DataType="integer", Order=1)]
        public string Count { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCTenderTotal {
        /// <summary>
        /// Same Amount-then-Count shape as POSLogTotals, with TenderType added as an attribute.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public AmountCommonData Amount { get; set; }

        [XmlElementAttribute(DataType="integer", Order=1)]
        public string Count { get; set; }

        [XmlAttributeAttribute()]
        public string TenderType { get; set; }
    }

    /// <summary>
    /// Choice enum that pairs an element choice with Over or Short; IncludeInSchema=false keeps it
    /// out of schemas.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/", IncludeInSchema=false)]
    public enum ItemChoiceType {
        Over,
        Short,
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogCPOSSession {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogCDrawerLimitExceeded {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogCInvalidSignon {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogCPasswordAuthorization {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogCPasswordChange {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogCPriceChange {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogCReceiptRePrint {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class LoyaltyRedemptionFailureType {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class StoredValueFundType {
    }

    /// <summary>
    /// Each member names one control-event element that a choice can resolve to. The first, Item,
    /// maps through "##any:" to an element from any namespace rather than a fixed name. Members
    /// serialize by name, so reordering is harmless but renaming breaks the mapping.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        [XmlEnumAttribute("##any:")]
        Item,
        ApplicationEvent,
        AutoSignoff,
        BadPassword,
        BusinessEOD,
        BusinessSOD,
        DayPartEnd,
        DayPartStart,
        DeviceOff,
        DeviceOn,
        DeviceStatus,
        DrawerLimitExceeded,
        EndOfLog,
        Heartbeat,
        InvalidSignon,
        LogEvent,
        LoyaltyRedemptionFailure,
        NoSale,
        OSShutdown,
        OperatorLock,
        OperatorSignOff,
        OperatorSignOn,
        OperatorUnLock,
        POSEOD,
        POSRestart,
        POSSOD,
        POSShutdown,
        POSStartup,
        PasswordAuthorization,
        PasswordChange,
        PostVoid,
        PriceChange,
        PrintDispatchDocket,
        ReceiptReprint,
        Refund,
        SetCashierMode,
        ShiftEnd,
        ShiftStart,
        StoredValueFund,
        SuspendDelete,
        TillEOD,
        TillMovement,
        TillSOD,
        TransactionVoid,
        UnauthorizedOpen,
        Void,
        Voucher,
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionItem {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionDelivery {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionAddress {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionTenderChange {
        /// <summary>
        /// An Amount element plus a TenderType attribute; a null TenderType is simply omitted.
        /// </summary>
        [XmlElementAttribute(Order=0)]
        public AmountCommonData Amount { get; set; }

        [XmlAttributeAttribute()]
        public string TenderType { get; set; }
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionLoyaltyRedemption {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderForeignCurrency {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderCustomerVerification {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class MonetaryKindType {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderAccountInfo {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderCheck {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderCoupon {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderCreditDebit {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderFoodStamps {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderPurchaseOrder {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderVoucher {
    }

    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class StoredValueInstrumentType {
    }

    /// <summary>
    /// Same pattern for tender kinds: Item maps through "##any:" to an arbitrary element and the
    /// rest name specific tender elements, so the enum value decides which element name is written.
    /// </summary>
    [System.SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        [XmlEnumAttribute("##any:")]
        Item,
        AccountsReceivable,
        Check,
        Coupon,
        CreditDebit,
        ElectronicTollCollection,
        FoodStamps,
        GiftCard,
        LoyaltyRedemption,
        PurchaseOrder,
        StoreAccount,
        StoredValueInstrument,
        TravelersCheck,
        Voucher,
    }
}
