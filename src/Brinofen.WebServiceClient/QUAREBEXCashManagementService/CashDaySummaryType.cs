/*
 * Data classes that XmlSerializer turns into the cash day summary message. The class nesting
 * mirrors the XML: a day summary holds bank, cashier, other cash and sales tax sections; cashiers
 * hold shift sales; shifts hold customer sales, paid in or out details and rounding. Attributes
 * decide element names, array wrapping and choice elements, and every type sits in one service
 * namespace, so renaming a property or changing an attribute changes the XML the service receives.
 */
using System;
using System.Xml.Serialization;

namespace Brinofen.WebServiceClient.QUAREBEXCashManagementService
{
    /// <summary>
    /// XmlRoot lets a CashDaySummaryType be serialized as a document root in the service namespace.
    /// </summary>
    [XmlType(Namespace = "http://quarebex.com/CashManagementService")]
    [XmlRoot(Namespace = "http://quarebex.com/CashManagementService", IsNullable = false)]
    public class CashDaySummaryType
    {
        public string LocationNumber { get; set; }

        /// <summary>
        /// Written as xs:date, so only the date part of BusinessDate is sent.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime BusinessDate { get; set; }

        /// <summary>
        /// Reference-type properties left null are omitted from the XML, while decimal ones are
        /// always written, as 0 when unset.
        /// </summary>
        public CashDaySummaryTypeCashDaySummaryInfo CashDaySummaryInfo { get; set; }

        public string Notes { get; set; }
    }

    /// <summary>
    /// AnonymousType keeps this class from becoming a named schema type; it only describes the
    /// content of its parent's element.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfo
    {
        public CashDaySummaryTypeCashDaySummaryInfoBankInfo BankInfo { get; set; }

        /// <summary>
        /// XmlArrayItem wraps the array: a CashierInfo element holds one CashierDetailInfo child
        /// per entry, with null entries left out.
        /// </summary>
        [XmlArrayItem("CashierDetailInfo", IsNullable = false)]
        public CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfo[] CashierInfo { get; set; }

        public CashDaySummaryTypeCashDaySummaryInfoOtherCashInfo OtherCashInfo { get; set; }

        [XmlArrayItem("SalesTaxDetailInfo", IsNullable = false)]
        public CashDaySummaryTypeCashDaySummaryInfoSalesTaxDetailInfo[] SalesTaxInfo { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoBankInfo
    {
        /// <summary>
        /// XmlElement on an array writes each entry as its own DepositDetailInfo element directly
        /// inside BankInfo, with no wrapper.
        /// </summary>
        [XmlElement("DepositDetailInfo")]
        public CashDaySummaryTypeCashDaySummaryInfoBankInfoDepositDetailInfo[] DepositDetailInfo { get; set; }

        public CashDaySummaryTypeCashDaySummaryInfoBankInfoSmartSafeDepositDetailInfo SmartSafeDepositDetailInfo { get; set; }

        /// <summary>
        /// Unlike DepositDetailInfo, these entries sit inside an ACH3rdPartyDetail wrapper as
        /// ACH3rdPartyDetailInfo elements.
        /// </summary>
        [XmlArrayItem("ACH3rdPartyDetailInfo", IsNullable = false)]
        public CashDaySummaryTypeCashDaySummaryInfoBankInfoACH3rdPartyDetailInfo[] ACH3rdPartyDetail { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoBankInfoDepositDetailInfo
    {
        public string DepositNumber { get; set; }

        public decimal DepositAmount { get; set; }

        public string DepositorName { get; set; }

        public string StatusCode { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoBankInfoSmartSafeDepositDetailInfo
    {
        public decimal ChangeFundReceived { get; set; }

        public decimal ChangeFundClosingTotalCounted { get; set; }

        public decimal BillsAcceptedBySafe { get; set; }

        public decimal ManualVaultDropCash { get; set; }

        public decimal ManualVaultDropChecks { get; set; }

        public decimal ACH3rdParty { get; set; }

        public decimal ChangeFundManualVaultDrops { get; set; }

        public decimal ChangeFundSmartSafeDeposits { get; set; }

        public decimal MoniesToBeDeposited { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoBankInfoACH3rdPartyDetailInfo
    {
        /// <summary>
        /// Element names take the property names as they stand, underscores included.
        /// </summary>
        public string Third_Party_ACH_Detail { get; set; }

        public decimal Third_Party_ACH_Amt { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfo
    {
        public string POSOperatorID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Repeated ShiftSalesDetailInfo elements sit directly inside the cashier element, one per
        /// shift entry.
        /// </summary>
        [XmlElement("ShiftSalesDetailInfo")]
        public CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfo[] ShiftSalesDetailInfo { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfo
    {
        public string ShiftNumber { get; set; }

        public decimal RegisterSales { get; set; }

        public decimal SalesTaxAmount { get; set; }

        public decimal NetDiscounts { get; set; }

        public decimal ActualCash { get; set; }

        /// <summary>
        /// Counts are strings here, so the text is sent exactly as set, with no numeric check
        /// before sending.
        /// </summary>
        public string TransactionCount { get; set; }

        /// <summary>
        /// SalesItemType is a named type shared by all these totals; an unset total is left out of
        /// the shift entirely.
        /// </summary>
        public SalesItemType CancelledTransactions { get; set; }

        public SalesItemType CashCardSales { get; set; }

        public SalesItemType CorrectionsAfterTotal { get; set; }

        public SalesItemType CorrectionsBeforeTotal { get; set; }

        public SalesItemType Discounts { get; set; }

        public SalesItemType DrawerPickups { get; set; }

        public SalesItemType GiftCardsActivated { get; set; }

        public SalesItemType GiftCardsRedeemed { get; set; }

        public SalesItemType GiftCardsReloaded { get; set; }

        public SalesItemType GiftCertificatesRedeemed { get; set; }

        public SalesItemType GiftCertificatesSold { get; set; }

        public SalesItemType MiscellaneousReductions { get; set; }

        public SalesItemType NetOutsideSales { get; set; }

        public SalesItemType Overrings { get; set; }

        public SalesItemType PaidIns { get; set; }

        public SalesItemType PaidOuts { get; set; }

        public SalesItemType Premiums { get; set; }

        public SalesItemType Promotions { get; set; }

        public SalesItemType Refunds { get; set; }

        /// <summary>
        /// OnDemandCreditType extends the count and amount pair with ThirdPartyTax.
        /// </summary>
        public OnDemandCreditType OnDemandCredit { get; set; }

        [XmlElement("CustomerSales")]
        public CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSales[] CustomerSales { get; set; }

        [XmlElement("PaidInPaidOutDetails")]
        public CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoPaidInPaidOutDetails[] PaidInPaidOutDetails { get; set; }

        /// <summary>
        /// Each rounding entry becomes its own Rounding element holding one Amount.
        /// </summary>
        [XmlElement("Rounding")]
        public CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoRounding[] Rounding { get; set; }
    }

    /// <summary>
    /// A named, non-anonymous type reused across shift totals and EmployeeMeals.
    /// </summary>
    [XmlType(Namespace = "http://quarebex.com/CashManagementService")]
    public class SalesItemType
    {
        public string Count { get; set; }

        public decimal Amount { get; set; }
    }

    [XmlType(Namespace = "http://quarebex.com/CashManagementService")]
    public class OnDemandCreditType
    {
        public string Count { get; set; }

        public decimal Amount { get; set; }

        public decimal ThirdPartyTax { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSales
    {
        public string CustomerNumber { get; set; }

        public string CustomerName { get; set; }

        public string CompanyName { get; set; }

        public string StatusCode { get; set; }

        /// <summary>
        /// Each object in Items is written as CustomerPayment or CustomerSale according to its
        /// runtime type, in array order; an object of any other type makes serialization fail.
        /// </summary>
        [XmlElement("CustomerPayment", typeof(CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPayment))]
        [XmlElement("CustomerSale", typeof(CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerSale))]
        public object[] Items { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerSale
    {
        public string SaleID { get; set; }

        public string TransactionID { get; set; }

        public string InvoiceNumber { get; set; }

        public string Description { get; set; }

        public string SaleType { get; set; }

        public decimal SalesAmount { get; set; }

        public decimal SalesTax { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPayment
    {
        public string PaymentID { get; set; }

        public string PaymentType { get; set; }

        public string CheckNumber { get; set; }

        public decimal TotalPaymentAmount { get; set; }

        public decimal OverpaymentAmount { get; set; }

        public decimal CreditUsedAmount { get; set; }

        /// <summary>
        /// Repeated PaymentAllocation elements sit directly inside the payment, with no wrapper.
        /// </summary>
        [XmlElement("PaymentAllocation")]
        public CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation[] PaymentAllocation { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoCustomerSalesCustomerPaymentPaymentAllocation
    {
        public string TransactionID { get; set; }

        /// <summary>
        /// Serialized as xs:date, dropping the time of day.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime TransactionDate { get; set; }

        public decimal PaymentAmount { get; set; }

        /// <summary>
        /// Written only when UncollectableAmountSpecified is true; on reading, the flag is set when
        /// the element was present.
        /// </summary>
        public decimal UncollectableAmount { get; set; }

        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; XmlSerializer pairs it with
        /// UncollectableAmount by its Specified suffix.
        /// </summary>
        [XmlIgnore]
        public bool UncollectableAmountSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoPaidInPaidOutDetails
    {
        public string GLAccountID { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// The single decimal is written under a PettyCash or Tip element, as ItemElementName
        /// chooses.
        /// </summary>
        [XmlElement("PettyCash", typeof(decimal))]
        [XmlElement("Tip", typeof(decimal))]
        [XmlChoiceIdentifier("ItemElementName")]
        public decimal Item { get; set; }

        /// <summary>
        /// Its default value is PettyCash, so an unset choice writes the amount as PettyCash.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }

        public string PaymentID { get; set; }

        [XmlElement("ReimbursementDetails")]
        public CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoPaidInPaidOutDetailsReimbursementDetails[] ReimbursementDetails { get; set; }
    }

    /// <summary>
    /// Each member name must equal one of the element names on Item; IncludeInSchema=false keeps
    /// the enum out of the schema, since it only steers serialization.
    /// </summary>
    [XmlType(Namespace = "http://quarebex.com/CashManagementService", IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        PettyCash,
        Tip
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoPaidInPaidOutDetailsReimbursementDetails
    {
        public string DepartmentType { get; set; }

        public string SubjectID { get; set; }

        public string Description { get; set; }

        public decimal ReimbursementAmount { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoCashierDetailInfoShiftSalesDetailInfoRounding
    {
        public decimal Amount { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoOtherCashInfo
    {
        public SalesItemType EmployeeMeals { get; set; }

        /// <summary>
        /// An OnDemand wrapper holding one OnDemandDetails element per entry.
        /// </summary>
        [XmlArrayItem("OnDemandDetails", IsNullable = false)]
        public CashDaySummaryTypeCashDaySummaryInfoOtherCashInfoOnDemandDetails[] OnDemand { get; set; }

        /// <summary>
        /// Decimals here carry no Specified flag, so ClosingChangeFundAmount is always sent, as 0
        /// when unset.
        /// </summary>
        public decimal ClosingChangeFundAmount { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoOtherCashInfoOnDemandDetails
    {
        public string DigitalChannelId { get; set; }

        public string TransactionCount { get; set; }

        public decimal NetSales { get; set; }

        public decimal NetTax { get; set; }

        public decimal ThirdPartyTax { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://quarebex.com/CashManagementService")]
    public class CashDaySummaryTypeCashDaySummaryInfoSalesTaxDetailInfo
    {
        public string TaxType { get; set; }

        public string ReportCategory { get; set; }

        /// <summary>
        /// A string choice among three element names, picked by ItemElementName of type
        /// ItemChoiceType1.
        /// </summary>
        [XmlElement("PrepaymentAppliedAmount", typeof(string))]
        [XmlElement("TaxExemptAmount", typeof(string))]
        [XmlElement("TotalSalesAmount", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        /// <summary>
        /// Defaults to PrepaymentAppliedAmount, the first enum member, when not set.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType1 ItemElementName { get; set; }

        public decimal NetSales { get; set; }

        public decimal NetTax { get; set; }
    }

    /// <summary>
    /// Plays the same role as ItemChoiceType for the sales tax choice; its member names must stay
    /// equal to the three element names on Item.
    /// </summary>
    [XmlType(Namespace = "http://quarebex.com/CashManagementService", IncludeInSchema = false)]
    public enum ItemChoiceType1
    {
        PrepaymentAppliedAmount,
        TaxExemptAmount,
        TotalSalesAmount
    }
}
