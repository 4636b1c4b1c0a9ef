namespace Brinofen.Exports.Arts {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCTenderPickup {
        
        private POSLogTCTenderTotal[] tenderField;
        
        private POSLogTotals[] totalsField;
        
        private string safeIDField;
        
        private string reasonCodeField;

        private string tenderTypeField;
        
        private string typeCodeField;

        public POSLogTCTenderPickup() {
            this.typeCodeField = "Normal";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tender", Order=0)]
        public POSLogTCTenderTotal[] Tender {
            get {
                return this.tenderField;
            }
            set {
                this.tenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Totals", Order=1)]
        public POSLogTotals[] Totals {
            get {
                return this.totalsField;
            }
            set {
                this.totalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SafeID {
            get {
                return this.safeIDField;
            }
            set {
                this.safeIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ReasonCode {
            get {
                return this.reasonCodeField;
            }
            set {
                this.reasonCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TenderType {
            get {
                return this.tenderTypeField;
            }
            set {
                this.tenderTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Normal")]
        public string TypeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCSettle {
        
        private string transactionCountField;
        
        private AmountCommonData totalNetSalesAmountField;
        
        private AmountCommonData totalNetReturnAmountField;
        
        private AmountCommonData totalTaxAmountField;
        
        private AmountCommonData totalGrossSalesExemptTaxAmountField;
        
        private AmountCommonData grossPositiveAmountField;
        
        private AmountCommonData grossNegativeAmountField;
        
        private POSLogTCTenderLedger[] tenderSummaryField;
        
        private POSLogTCSettleTotalMeasures totalMeasuresField;
        
        private POSLogTotals taxExemptField;
        
        private POSLogTCLoans loansField;
        
        private POSLogTCSettlePaidIn paidInField;
        
        private POSLogTCSettlePaidOut paidOutField;
        
        private POSLogTotals lineItemVoidsField;
        
        private POSLogTotals postTransactionVoidsField;

        private POSLogTotals transactionVoidsField;

        private POSLogTCTenderPickup tenderPickupField;
        
        private POSLogTCReturns returnsField;
        
        private POSLogTotals refundsField;
        
        private POSLogTotals employeeDiscountsField;
        
        private POSLogTotals miscellaneousDiscountsField;
        
        private POSLogTCStoreCoupon storeCouponsField;
        
        private POSLogTotals redeemedContainerDepositsField;
        
        private POSLogTotals containerDepositsField;
        
        private POSLogTotals markdownsField;
        
        private POSLogTCMiscellaneousFees miscellaneousFeesField;
        
        private POSLogTCPaymentsCollected paymentsCollectedField;
        
        private POSLogTCLayawayPayments layawayPaymentsField;
        
        private POSLogTCPettyCashDisbursements pettyCashDisbursementsField;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string TransactionCount {
            get {
                return this.transactionCountField;
            }
            set {
                this.transactionCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AmountCommonData TotalNetSalesAmount {
            get {
                return this.totalNetSalesAmountField;
            }
            set {
                this.totalNetSalesAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AmountCommonData TotalNetReturnAmount {
            get {
                return this.totalNetReturnAmountField;
            }
            set {
                this.totalNetReturnAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public AmountCommonData TotalTaxAmount {
            get {
                return this.totalTaxAmountField;
            }
            set {
                this.totalTaxAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AmountCommonData TotalGrossSalesExemptTaxAmount {
            get {
                return this.totalGrossSalesExemptTaxAmountField;
            }
            set {
                this.totalGrossSalesExemptTaxAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public AmountCommonData GrossPositiveAmount {
            get {
                return this.grossPositiveAmountField;
            }
            set {
                this.grossPositiveAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public AmountCommonData GrossNegativeAmount {
            get {
                return this.grossNegativeAmountField;
            }
            set {
                this.grossNegativeAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TenderSummary", Order=7)]
        public POSLogTCTenderLedger[] TenderSummary {
            get {
                return this.tenderSummaryField;
            }
            set {
                this.tenderSummaryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public POSLogTCSettleTotalMeasures TotalMeasures {
            get {
                return this.totalMeasuresField;
            }
            set {
                this.totalMeasuresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public POSLogTotals TaxExempt {
            get {
                return this.taxExemptField;
            }
            set {
                this.taxExemptField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public POSLogTCLoans Loans {
            get {
                return this.loansField;
            }
            set {
                this.loansField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public POSLogTCSettlePaidIn PaidIn {
            get {
                return this.paidInField;
            }
            set {
                this.paidInField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public POSLogTCSettlePaidOut PaidOut {
            get {
                return this.paidOutField;
            }
            set {
                this.paidOutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public POSLogTotals LineItemVoids {
            get {
                return this.lineItemVoidsField;
            }
            set {
                this.lineItemVoidsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public POSLogTotals PostTransactionVoids {
            get {
                return this.postTransactionVoidsField;
            }
            set {
                this.postTransactionVoidsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public POSLogTotals TransactionVoids {
            get {
                return this.transactionVoidsField;
            }
            set {
                this.transactionVoidsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public POSLogTCTenderPickup TenderPickup {
            get {
                return this.tenderPickupField;
            }
            set {
                this.tenderPickupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public POSLogTCReturns Returns {
            get {
                return this.returnsField;
            }
            set {
                this.returnsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public POSLogTotals Refunds {
            get {
                return this.refundsField;
            }
            set {
                this.refundsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public POSLogTotals EmployeeDiscounts {
            get {
                return this.employeeDiscountsField;
            }
            set {
                this.employeeDiscountsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public POSLogTotals MiscellaneousDiscounts {
            get {
                return this.miscellaneousDiscountsField;
            }
            set {
                this.miscellaneousDiscountsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public POSLogTCStoreCoupon StoreCoupons {
            get {
                return this.storeCouponsField;
            }
            set {
                this.storeCouponsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public POSLogTotals RedeemedContainerDeposits {
            get {
                return this.redeemedContainerDepositsField;
            }
            set {
                this.redeemedContainerDepositsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public POSLogTotals ContainerDeposits {
            get {
                return this.containerDepositsField;
            }
            set {
                this.containerDepositsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public POSLogTotals Markdowns {
            get {
                return this.markdownsField;
            }
            set {
                this.markdownsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public POSLogTCMiscellaneousFees MiscellaneousFees {
            get {
                return this.miscellaneousFeesField;
            }
            set {
                this.miscellaneousFeesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public POSLogTCPaymentsCollected PaymentsCollected {
            get {
                return this.paymentsCollectedField;
            }
            set {
                this.paymentsCollectedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public POSLogTCLayawayPayments LayawayPayments {
            get {
                return this.layawayPaymentsField;
            }
            set {
                this.layawayPaymentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public POSLogTCPettyCashDisbursements PettyCashDisbursements {
            get {
                return this.pettyCashDisbursementsField;
            }
            set {
                this.pettyCashDisbursementsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=29)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCTenderLedger {
        
        private POSLogTCTenderLedgerTotals beginningField;
        
        private POSLogTCTenderLedgerTotals salesField;
        
        private POSLogTCTenderLedgerTotals returnsField;
        
        private POSLogTCTenderLedgerTotals paidInField;
        
        private POSLogTCTenderLedgerTotals paidOutField;
        
        private POSLogTCTenderLedgerTotals loanField;
        
        private POSLogTCTenderLedgerTotals pickupField;
        
        private POSLogTCTenderLedgerTotals depositField;

        private POSLogTCTenderLedgerTotals endingField;

        private POSLogTCTenderLedgerTotals itemField;
        
        private ItemChoiceType itemElementNameField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string ledgerTypeField;

        public POSLogTCTenderLedger() {
            this.ledgerTypeField = "Actual";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public POSLogTCTenderLedgerTotals Beginning {
            get {
                return this.beginningField;
            }
            set {
                this.beginningField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public POSLogTCTenderLedgerTotals Sales {
            get {
                return this.salesField;
            }
            set {
                this.salesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public POSLogTCTenderLedgerTotals Returns {
            get {
                return this.returnsField;
            }
            set {
                this.returnsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public POSLogTCTenderLedgerTotals PaidIn {
            get {
                return this.paidInField;
            }
            set {
                this.paidInField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public POSLogTCTenderLedgerTotals PaidOut {
            get {
                return this.paidOutField;
            }
            set {
                this.paidOutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public POSLogTCTenderLedgerTotals Loan {
            get {
                return this.loanField;
            }
            set {
                this.loanField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public POSLogTCTenderLedgerTotals Pickup {
            get {
                return this.pickupField;
            }
            set {
                this.pickupField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public POSLogTCTenderLedgerTotals Deposit {
            get {
                return this.depositField;
            }
            set {
                this.depositField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public POSLogTCTenderLedgerTotals Ending {
            get {
                return this.endingField;
            }
            set {
                this.endingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Over", typeof(POSLogTCTenderLedgerTotals), Order=9)]
        [System.Xml.Serialization.XmlElementAttribute("Short", typeof(POSLogTCTenderLedgerTotals), Order=9)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public POSLogTCTenderLedgerTotals Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=11)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Actual")]
        public string LedgerType {
            get {
                return this.ledgerTypeField;
            }
            set {
                this.ledgerTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCTenderLedgerTotals {
        
        private AmountCommonData amountField;
        
        private string countField;
        
        private ReasonCodeCommonData reasonField;
        
        private string denominationField;
        
        private string subTenderTypeField;

        private string tenderTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AmountCommonData Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ReasonCodeCommonData Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Denomination {
            get {
                return this.denominationField;
            }
            set {
                this.denominationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SubTenderType {
            get {
                return this.subTenderTypeField;
            }
            set {
                this.subTenderTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TenderType {
            get {
                return this.tenderTypeField;
            }
            set {
                this.tenderTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCSettleTotalMeasures {
        
        private string saleLineItemCountField;
        
        private string noSaleTransactionCountField;
        
        private string lineItemOverrideCountField;
        
        private string weightedLineItemCountField;
        
        private string lineItemKeyedCountField;
        
        private decimal lineItemKeyedPercentageField;
        
        private bool lineItemKeyedPercentageFieldSpecified;
        
        private string lineItemScannedCountField;
        
        private decimal lineItemScannedPercentageField;
        
        private bool lineItemScannedPercentageFieldSpecified;
        
        private string lineItemOpenDepartmentCountField;
        
        private decimal lineItemOpenDepartmentPercentageField;
        
        private bool lineItemOpenDepartmentPercentageFieldSpecified;
        
        private decimal ringTimeField;
        
        private bool ringTimeFieldSpecified;
        
        private decimal idleTimeField;
        
        private bool idleTimeFieldSpecified;
        
        private decimal lockTimeField;
        
        private bool lockTimeFieldSpecified;
        
        private decimal tenderTimeField;
        
        private bool tenderTimeFieldSpecified;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string SaleLineItemCount {
            get {
                return this.saleLineItemCountField;
            }
            set {
                this.saleLineItemCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=1)]
        public string NoSaleTransactionCount {
            get {
                return this.noSaleTransactionCountField;
            }
            set {
                this.noSaleTransactionCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string LineItemOverrideCount {
            get {
                return this.lineItemOverrideCountField;
            }
            set {
                this.lineItemOverrideCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string WeightedLineItemCount {
            get {
                return this.weightedLineItemCountField;
            }
            set {
                this.weightedLineItemCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string LineItemKeyedCount {
            get {
                return this.lineItemKeyedCountField;
            }
            set {
                this.lineItemKeyedCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal LineItemKeyedPercentage {
            get {
                return this.lineItemKeyedPercentageField;
            }
            set {
                this.lineItemKeyedPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LineItemKeyedPercentageSpecified {
            get {
                return this.lineItemKeyedPercentageFieldSpecified;
            }
            set {
                this.lineItemKeyedPercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=6)]
        public string LineItemScannedCount {
            get {
                return this.lineItemScannedCountField;
            }
            set {
                this.lineItemScannedCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public decimal LineItemScannedPercentage {
            get {
                return this.lineItemScannedPercentageField;
            }
            set {
                this.lineItemScannedPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LineItemScannedPercentageSpecified {
            get {
                return this.lineItemScannedPercentageFieldSpecified;
            }
            set {
                this.lineItemScannedPercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=8)]
        public string LineItemOpenDepartmentCount {
            get {
                return this.lineItemOpenDepartmentCountField;
            }
            set {
                this.lineItemOpenDepartmentCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal LineItemOpenDepartmentPercentage {
            get {
                return this.lineItemOpenDepartmentPercentageField;
            }
            set {
                this.lineItemOpenDepartmentPercentageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LineItemOpenDepartmentPercentageSpecified {
            get {
                return this.lineItemOpenDepartmentPercentageFieldSpecified;
            }
            set {
                this.lineItemOpenDepartmentPercentageFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal RingTime {
            get {
                return this.ringTimeField;
            }
            set {
                this.ringTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RingTimeSpecified {
            get {
                return this.ringTimeFieldSpecified;
            }
            set {
                this.ringTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public decimal IdleTime {
            get {
                return this.idleTimeField;
            }
            set {
                this.idleTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdleTimeSpecified {
            get {
                return this.idleTimeFieldSpecified;
            }
            set {
                this.idleTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public decimal LockTime {
            get {
                return this.lockTimeField;
            }
            set {
                this.lockTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LockTimeSpecified {
            get {
                return this.lockTimeFieldSpecified;
            }
            set {
                this.lockTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public decimal TenderTime {
            get {
                return this.tenderTimeField;
            }
            set {
                this.tenderTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TenderTimeSpecified {
            get {
                return this.tenderTimeFieldSpecified;
            }
            set {
                this.tenderTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=14)]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCLoans {
        
        private POSLogTCTenderTotal[] tenderField;
        
        private POSLogTotals totalField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tender", Order=0)]
        public POSLogTCTenderTotal[] Tender {
            get {
                return this.tenderField;
            }
            set {
                this.tenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public POSLogTotals Total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCSettlePaidIn : POSLogTotals {
        
        private string tenderTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TenderType {
            get {
                return this.tenderTypeField;
            }
            set {
                this.tenderTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCSettlePaidOut : POSLogTotals {
        
        private string tenderTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TenderType {
            get {
                return this.tenderTypeField;
            }
            set {
                this.tenderTypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCReturns {
        
        private POSLogTCTenderTotal[] tenderField;
        
        private POSLogTotals totalsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tender", Order=0)]
        public POSLogTCTenderTotal[] Tender {
            get {
                return this.tenderField;
            }
            set {
                this.tenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public POSLogTotals Totals {
            get {
                return this.totalsField;
            }
            set {
                this.totalsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCStoreCoupon {
        
        private POSLogTotals totalsField;
        
        private POSLogTCCouponSummary[] couponSummaryField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public POSLogTotals Totals {
            get {
                return this.totalsField;
            }
            set {
                this.totalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CouponSummary", Order=1)]
        public POSLogTCCouponSummary[] CouponSummary {
            get {
                return this.couponSummaryField;
            }
            set {
                this.couponSummaryField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCCouponSummary {
        
        private string couponTypeField;
        
        private POSLogTotals totalField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CouponType {
            get {
                return this.couponTypeField;
            }
            set {
                this.couponTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public POSLogTotals Total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCMiscellaneousFees {
        
        private POSLogTCTenderTotal[] tenderField;
        
        private POSLogTotals totalsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tender", Order=0)]
        public POSLogTCTenderTotal[] Tender {
            get {
                return this.tenderField;
            }
            set {
                this.tenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public POSLogTotals Totals {
            get {
                return this.totalsField;
            }
            set {
                this.totalsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCPaymentsCollected {
        
        private POSLogTCTenderTotal[] tenderField;
        
        private POSLogTotals totalsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tender", Order=0)]
        public POSLogTCTenderTotal[] Tender {
            get {
                return this.tenderField;
            }
            set {
                this.tenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public POSLogTotals Totals {
            get {
                return this.totalsField;
            }
            set {
                this.totalsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCLayawayPayments {
        
        private POSLogTCTenderTotal[] tenderField;
        
        private POSLogTotals totalsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tender", Order=0)]
        public POSLogTCTenderTotal[] Tender {
            get {
                return this.tenderField;
            }
            set {
                this.tenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public POSLogTotals Totals {
            get {
                return this.totalsField;
            }
            set {
                this.totalsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTCPettyCashDisbursements {
        
        private POSLogTCTenderTotal[] tenderField;
        
        private POSLogTotals totalsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Tender", Order=0)]
        public POSLogTCTenderTotal[] Tender {
            get {
                return this.tenderField;
            }
            set {
                this.tenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public POSLogTotals Totals {
            get {
                return this.totalsField;
            }
            set {
                this.totalsField = value;
            }
        }
    }
}
