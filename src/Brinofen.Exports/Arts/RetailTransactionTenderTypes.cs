namespace Brinofen.Exports.Arts {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionSaleForDelivery : RetailTransactionItem {
        
        private RetailTransactionDelivery deliveryField;
        
        private string inventoryReservationIDField;
        
        private string fromField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string orderStatusField;
        
        public RetailTransactionSaleForDelivery() {
            this.orderStatusField = "New";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RetailTransactionDelivery Delivery {
            get {
                return this.deliveryField;
            }
            set {
                this.deliveryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string InventoryReservationID {
            get {
                return this.inventoryReservationIDField;
            }
            set {
                this.inventoryReservationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string From {
            get {
                return this.fromField;
            }
            set {
                this.fromField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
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
        [System.ComponentModel.DefaultValueAttribute("New")]
        public string OrderStatus {
            get {
                return this.orderStatusField;
            }
            set {
                this.orderStatusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionRetrospectiveLoyaltyType {
        
        private AmountCommonData originalTransactionAmountField;
        
        private TransactionLinkCommonData transactionLinkField;
        
        private LoyaltyAccountCommonData loyaltyAccountField;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AmountCommonData OriginalTransactionAmount {
            get {
                return this.originalTransactionAmountField;
            }
            set {
                this.originalTransactionAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public TransactionLinkCommonData TransactionLink {
            get {
                return this.transactionLinkField;
            }
            set {
                this.transactionLinkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public LoyaltyAccountCommonData LoyaltyAccount {
            get {
                return this.loyaltyAccountField;
            }
            set {
                this.loyaltyAccountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderGiftCard {
        
        private string cardNumberField;
        
        private System.DateTime dateSoldField;
        
        private bool dateSoldFieldSpecified;
        
        private System.DateTime dateActivatedField;
        
        private bool dateActivatedFieldSpecified;
        
        private System.DateTime expirationDateField;
        
        private bool expirationDateFieldSpecified;
        
        private AmountCommonData initialBalanceField;
        
        private AmountCommonData currentBalanceField;
        
        private bool openAmountFlagField;
        
        private bool openAmountFlagFieldSpecified;
        
        private TenderAuthorization authorizationField;
        
        private System.Xml.XmlElement[] anyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string CardNumber {
            get {
                return this.cardNumberField;
            }
            set {
                this.cardNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=1)]
        public System.DateTime DateSold {
            get {
                return this.dateSoldField;
            }
            set {
                this.dateSoldField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateSoldSpecified {
            get {
                return this.dateSoldFieldSpecified;
            }
            set {
                this.dateSoldFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=2)]
        public System.DateTime DateActivated {
            get {
                return this.dateActivatedField;
            }
            set {
                this.dateActivatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateActivatedSpecified {
            get {
                return this.dateActivatedFieldSpecified;
            }
            set {
                this.dateActivatedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Order=3)]
        public System.DateTime ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpirationDateSpecified {
            get {
                return this.expirationDateFieldSpecified;
            }
            set {
                this.expirationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public AmountCommonData InitialBalance {
            get {
                return this.initialBalanceField;
            }
            set {
                this.initialBalanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public AmountCommonData CurrentBalance {
            get {
                return this.currentBalanceField;
            }
            set {
                this.currentBalanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public bool OpenAmountFlag {
            get {
                return this.openAmountFlagField;
            }
            set {
                this.openAmountFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OpenAmountFlagSpecified {
            get {
                return this.openAmountFlagFieldSpecified;
            }
            set {
                this.openAmountFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public TenderAuthorization Authorization {
            get {
                return this.authorizationField;
            }
            set {
                this.authorizationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=8)]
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderAuthorization {
        
        private AmountCommonData requestedAmountField;
        
        private string authorizationCodeField;
        
        private string referenceNumberField;
        
        private string merchantNumberField;
        
        private string[] providerIDField;
        
        private System.DateTime authorizationDateTimeField;
        
        private bool authorizationDateTimeFieldSpecified;
        
        private decimal authorizedChangeAmountField;
        
        private bool authorizedChangeAmountFieldSpecified;
        
        private string authorizingTermIDField;
        
        private string preAuthorizedIDField;
        
        private AmountCommonData requestedChangeAmountField;
        
        private string authorizationDescriptionField;
        
        private TenderAuthorizationElectronicSignatureDecline electronicSignatureDeclineField;
        
        private bool customerPresentFlagField;
        
        private bool customerPresentFlagFieldSpecified;
        
        private TenderAuthorizationReversal reversalField;
        
        private string receiptTextField;
        
        private string terminalSoftwareVersionField;
        
        private byte[] signatureField;
        
        private EMVDebugType eMVDebugField;
        
        private string applicationIDField;
        
        private string diagnosticCodeField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string authorizationMethodField;
        
        private bool electronicSignatureField;
        
        private bool electronicSignatureFieldSpecified;
        
        private bool forceOnlineField;
        
        private bool forceOnlineFieldSpecified;
        
        private bool hostAuthorizedField;
        
        private bool preAuthorizationFlagField;
        
        private bool signatureRequiredFlagField;
        
        private bool verifiedByPINFlagField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public TenderAuthorization() {
            this.authorizationMethodField = "Automatically";
            this.hostAuthorizedField = false;
            this.preAuthorizationFlagField = false;
            this.signatureRequiredFlagField = true;
            this.verifiedByPINFlagField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AmountCommonData RequestedAmount {
            get {
                return this.requestedAmountField;
            }
            set {
                this.requestedAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string AuthorizationCode {
            get {
                return this.authorizationCodeField;
            }
            set {
                this.authorizationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MerchantNumber {
            get {
                return this.merchantNumberField;
            }
            set {
                this.merchantNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ProviderID", Order=4)]
        public string[] ProviderID {
            get {
                return this.providerIDField;
            }
            set {
                this.providerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public System.DateTime AuthorizationDateTime {
            get {
                return this.authorizationDateTimeField;
            }
            set {
                this.authorizationDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthorizationDateTimeSpecified {
            get {
                return this.authorizationDateTimeFieldSpecified;
            }
            set {
                this.authorizationDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal AuthorizedChangeAmount {
            get {
                return this.authorizedChangeAmountField;
            }
            set {
                this.authorizedChangeAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AuthorizedChangeAmountSpecified {
            get {
                return this.authorizedChangeAmountFieldSpecified;
            }
            set {
                this.authorizedChangeAmountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string AuthorizingTermID {
            get {
                return this.authorizingTermIDField;
            }
            set {
                this.authorizingTermIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string PreAuthorizedID {
            get {
                return this.preAuthorizedIDField;
            }
            set {
                this.preAuthorizedIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public AmountCommonData RequestedChangeAmount {
            get {
                return this.requestedChangeAmountField;
            }
            set {
                this.requestedChangeAmountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string AuthorizationDescription {
            get {
                return this.authorizationDescriptionField;
            }
            set {
                this.authorizationDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public TenderAuthorizationElectronicSignatureDecline ElectronicSignatureDecline {
            get {
                return this.electronicSignatureDeclineField;
            }
            set {
                this.electronicSignatureDeclineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public bool CustomerPresentFlag {
            get {
                return this.customerPresentFlagField;
            }
            set {
                this.customerPresentFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CustomerPresentFlagSpecified {
            get {
                return this.customerPresentFlagFieldSpecified;
            }
            set {
                this.customerPresentFlagFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public TenderAuthorizationReversal Reversal {
            get {
                return this.reversalField;
            }
            set {
                this.reversalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string ReceiptText {
            get {
                return this.receiptTextField;
            }
            set {
                this.receiptTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string TerminalSoftwareVersion {
            get {
                return this.terminalSoftwareVersionField;
            }
            set {
                this.terminalSoftwareVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=16)]
        public byte[] Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public EMVDebugType EMVDebug {
            get {
                return this.eMVDebugField;
            }
            set {
                this.eMVDebugField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ApplicationID {
            get {
                return this.applicationIDField;
            }
            set {
                this.applicationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string DiagnosticCode {
            get {
                return this.diagnosticCodeField;
            }
            set {
                this.diagnosticCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=20)]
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
        [System.ComponentModel.DefaultValueAttribute("Automatically")]
        public string AuthorizationMethod {
            get {
                return this.authorizationMethodField;
            }
            set {
                this.authorizationMethodField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ElectronicSignature {
            get {
                return this.electronicSignatureField;
            }
            set {
                this.electronicSignatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElectronicSignatureSpecified {
            get {
                return this.electronicSignatureFieldSpecified;
            }
            set {
                this.electronicSignatureFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ForceOnline {
            get {
                return this.forceOnlineField;
            }
            set {
                this.forceOnlineField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ForceOnlineSpecified {
            get {
                return this.forceOnlineFieldSpecified;
            }
            set {
                this.forceOnlineFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool HostAuthorized {
            get {
                return this.hostAuthorizedField;
            }
            set {
                this.hostAuthorizedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool PreAuthorizationFlag {
            get {
                return this.preAuthorizationFlagField;
            }
            set {
                this.preAuthorizationFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool SignatureRequiredFlag {
            get {
                return this.signatureRequiredFlagField;
            }
            set {
                this.signatureRequiredFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool VerifiedByPINFlag {
            get {
                return this.verifiedByPINFlagField;
            }
            set {
                this.verifiedByPINFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderAuthorizationElectronicSignatureDecline {
        
        private string reasonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class TenderAuthorizationReversal {
        
        private ulong sequenceNumberField;
        
        private bool sequenceNumberFieldSpecified;
        
        private System.DateTime dateTimeField;
        
        private bool dateTimeFieldSpecified;
        
        private string adjudicationCodeField;
        
        private string referenceNumberField;
        
        private string hostTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ulong SequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SequenceNumberSpecified {
            get {
                return this.sequenceNumberFieldSpecified;
            }
            set {
                this.sequenceNumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DateTimeSpecified {
            get {
                return this.dateTimeFieldSpecified;
            }
            set {
                this.dateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string AdjudicationCode {
            get {
                return this.adjudicationCodeField;
            }
            set {
                this.adjudicationCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string HostText {
            get {
                return this.hostTextField;
            }
            set {
                this.hostTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class EMVDebugType {
        
        private string applicationIdentifierField;
        
        private string applicationInterchangeProfileField;
        
        private string applicationTransactionCounterField;
        
        private string applicationUsageControlField;
        
        private string applicationVersionNumberField;
        
        private string authorizationResponseCodeField;
        
        private string cardholderVerificationMethodResultsField;
        
        private string cryptogramField;
        
        private string cryptogramInformationDataField;
        
        private string issuerApplicationDataField;
        
        private string pOSEntryModeField;
        
        private string terminalCapabilitiesField;
        
        private string terminalTypeField;
        
        private string terminalVerificationResultsField;
        
        private string tranCryptogramTypeField;
        
        private string transactionStatusInformationField;
        
        private string unpredictableNumberField;
        
        private System.Xml.XmlElement[] anyField;
        
        private string cryptogramTypeCodeField;
        
        private string terminalActionCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ApplicationIdentifier {
            get {
                return this.applicationIdentifierField;
            }
            set {
                this.applicationIdentifierField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ApplicationInterchangeProfile {
            get {
                return this.applicationInterchangeProfileField;
            }
            set {
                this.applicationInterchangeProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ApplicationTransactionCounter {
            get {
                return this.applicationTransactionCounterField;
            }
            set {
                this.applicationTransactionCounterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ApplicationUsageControl {
            get {
                return this.applicationUsageControlField;
            }
            set {
                this.applicationUsageControlField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ApplicationVersionNumber {
            get {
                return this.applicationVersionNumberField;
            }
            set {
                this.applicationVersionNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string AuthorizationResponseCode {
            get {
                return this.authorizationResponseCodeField;
            }
            set {
                this.authorizationResponseCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string CardholderVerificationMethodResults {
            get {
                return this.cardholderVerificationMethodResultsField;
            }
            set {
                this.cardholderVerificationMethodResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Cryptogram {
            get {
                return this.cryptogramField;
            }
            set {
                this.cryptogramField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string CryptogramInformationData {
            get {
                return this.cryptogramInformationDataField;
            }
            set {
                this.cryptogramInformationDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string IssuerApplicationData {
            get {
                return this.issuerApplicationDataField;
            }
            set {
                this.issuerApplicationDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=10)]
        public string POSEntryMode {
            get {
                return this.pOSEntryModeField;
            }
            set {
                this.pOSEntryModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string TerminalCapabilities {
            get {
                return this.terminalCapabilitiesField;
            }
            set {
                this.terminalCapabilitiesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string TerminalType {
            get {
                return this.terminalTypeField;
            }
            set {
                this.terminalTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string TerminalVerificationResults {
            get {
                return this.terminalVerificationResultsField;
            }
            set {
                this.terminalVerificationResultsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=14)]
        public string TranCryptogramType {
            get {
                return this.tranCryptogramTypeField;
            }
            set {
                this.tranCryptogramTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string TransactionStatusInformation {
            get {
                return this.transactionStatusInformationField;
            }
            set {
                this.transactionStatusInformationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string UnpredictableNumber {
            get {
                return this.unpredictableNumberField;
            }
            set {
                this.unpredictableNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=17)]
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
        public string CryptogramTypeCode {
            get {
                return this.cryptogramTypeCodeField;
            }
            set {
                this.cryptogramTypeCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TerminalActionCode {
            get {
                return this.terminalActionCodeField;
            }
            set {
                this.terminalActionCodeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class RetailTransactionTender {

        private string tenderIDField;

        private AmountCommonData amountField;

        private AmountCommonData amountAppliedToBillField;

        private string[] customerIdentificationField;

        private RetailTransactionTenderChange[] tenderChangeField;

        private AmountCommonData cashbackField;

        private string reasonCodeField;

        private TenderAuthorization[] authorizationField;

        private AmountCommonData tipField;

        private TenderForeignCurrency foreignCurrencyField;

        private RetailTransactionAddress addressField;

        private AmountCommonData roundingField;

        private MonetaryKindType[] monetaryKindField;

        private TenderCustomerVerification customerVerificationField;

        private object[] itemsField;

        private ItemsChoiceType1[] itemsElementNameField;

        private string subTenderTypeField;

        private string tenderTypeField;

        private string typeCodeField;

        private System.Xml.XmlAttribute[] anyAttrField;

        public RetailTransactionTender() {
            this.tenderTypeField = "Cash";
            this.typeCodeField = "Sale";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TenderID {
            get {
                return this.tenderIDField;
            }
            set {
                this.tenderIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public AmountCommonData Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public AmountCommonData AmountAppliedToBill {
            get {
                return this.amountAppliedToBillField;
            }
            set {
                this.amountAppliedToBillField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CustomerIdentification", Order=3)]
        public string[] CustomerIdentification {
            get {
                return this.customerIdentificationField;
            }
            set {
                this.customerIdentificationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TenderChange", Order=4)]
        public RetailTransactionTenderChange[] TenderChange {
            get {
                return this.tenderChangeField;
            }
            set {
                this.tenderChangeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public AmountCommonData Cashback {
            get {
                return this.cashbackField;
            }
            set {
                this.cashbackField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ReasonCode {
            get {
                return this.reasonCodeField;
            }
            set {
                this.reasonCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Authorization", Order=7)]
        public TenderAuthorization[] Authorization {
            get {
                return this.authorizationField;
            }
            set {
                this.authorizationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public AmountCommonData Tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public TenderForeignCurrency ForeignCurrency {
            get {
                return this.foreignCurrencyField;
            }
            set {
                this.foreignCurrencyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public RetailTransactionAddress Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public AmountCommonData Rounding {
            get {
                return this.roundingField;
            }
            set {
                this.roundingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MonetaryKind", Order=12)]
        public MonetaryKindType[] MonetaryKind {
            get {
                return this.monetaryKindField;
            }
            set {
                this.monetaryKindField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public TenderCustomerVerification CustomerVerification {
            get {
                return this.customerVerificationField;
            }
            set {
                this.customerVerificationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("AccountsReceivable", typeof(TenderAccountInfo), Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("Check", typeof(TenderCheck), Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("Coupon", typeof(TenderCoupon), Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("CreditDebit", typeof(TenderCreditDebit), Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("ElectronicTollCollection", typeof(TenderAccountInfo), Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("FoodStamps", typeof(TenderFoodStamps), Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("GiftCard", typeof(TenderGiftCard), Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("LoyaltyRedemption", typeof(RetailTransactionLoyaltyRedemption), Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("PurchaseOrder", typeof(TenderPurchaseOrder), Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("StoreAccount", typeof(TenderAccountInfo), Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("StoredValueInstrument", typeof(StoredValueInstrumentType), Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("TravelersCheck", typeof(TenderCheck), Order =14 )]
        [System.Xml.Serialization.XmlElementAttribute("Voucher", typeof(TenderVoucher), Order =14 )]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order =15 )]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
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

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Sale")]
        public string TypeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElement(ElementName = "QuantitativeExtension", Type = typeof(QuantitativeExtensions), Namespace = "ALLELIAArtsExtensions", Form = System.Xml.Schema.XmlSchemaForm.Qualified, Order = 19)]
        public QuantitativeExtensions QuantitativeExtensions
        {
            get;
            set;
        }
    }
}
