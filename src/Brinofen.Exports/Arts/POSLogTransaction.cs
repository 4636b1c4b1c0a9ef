#pragma warning disable 1591

namespace Brinofen.Exports.Arts {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogTransaction {
        
        private object[] itemsField;
        
        private object[] items1Field;
        
        private string workstationIDField;
        
        private string tillIDField;
        
        private ulong sequenceNumberField;
        
        private object[] items2Field;
        
        private Items2ChoiceType[] items2ElementNameField;
        
        private OperatorCommonData[] operatorIDField;
        
        private string currencyCodeField;
        
        private string[] trailerTextField;
        
        private string vATRegistrationNumberField;
        
        private System.DateTime receiptDateTimeField;
        
        private bool receiptDateTimeFieldSpecified;
        
        private string receiptNumberField;
        
        private string[] receiptImageField;
        
        private string cODVoucherNumberField;
        
        private object[] items3Field;
        
        private bool cODFlagField;
        
        private bool eMVDebugFlagField;
        
        private string entryModeField;
        
        private string fixVersionField;
        
        private string majorVersionField;
        
        private string minorVersionField;
        
        private bool offlineFlagField;
        
        private bool trainingModeFlagField;
        
        private bool transactionModifiedFlagField;
        
        private bool vATReceiptFlagField;
        
        public POSLogTransaction() {
            this.cODFlagField = false;
            this.eMVDebugFlagField = false;
            this.entryModeField = "Normal";
            this.fixVersionField = "0";
            this.majorVersionField = "3";
            this.minorVersionField = "0";
            this.offlineFlagField = false;
            this.trainingModeFlagField = false;
            this.transactionModifiedFlagField = false;
            this.vATReceiptFlagField = false;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BusinessUnit", typeof(BusinessUnitComplexType), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("RetailStoreID", typeof(string), Order=0)]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OrganizationHierarchy", typeof(OrganizationHierarchyCommonData), Order=1)]
        [System.Xml.Serialization.XmlElementAttribute("RevenueCenterID", typeof(string), Order=1)]
        public object[] Items1 {
            get {
                return this.items1Field;
            }
            set {
                this.items1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string WorkstationID {
            get {
                return this.workstationIDField;
            }
            set {
                this.workstationIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TillID {
            get {
                return this.tillIDField;
            }
            set {
                this.tillIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public ulong SequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BeginDateTime", typeof(System.DateTime), Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("BusinessDayDate", typeof(System.DateTime), DataType="date", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("EndDateTime", typeof(System.DateTime), Order=5)]
        [System.Xml.Serialization.XmlElementAttribute("POSLogDateTime", typeof(DateTimeCommonData), Order=5)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("Items2ElementName")]
        public object[] Items2 {
            get {
                return this.items2Field;
            }
            set {
                this.items2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Items2ElementName", Order=6)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Items2ChoiceType[] Items2ElementName {
            get {
                return this.items2ElementNameField;
            }
            set {
                this.items2ElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OperatorID", Order=7)]
        public OperatorCommonData[] OperatorID {
            get {
                return this.operatorIDField;
            }
            set {
                this.operatorIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string CurrencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Text", IsNullable=false)]
        public string[] TrailerText {
            get {
                return this.trailerTextField;
            }
            set {
                this.trailerTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string VATRegistrationNumber {
            get {
                return this.vATRegistrationNumberField;
            }
            set {
                this.vATRegistrationNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public System.DateTime ReceiptDateTime {
            get {
                return this.receiptDateTimeField;
            }
            set {
                this.receiptDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReceiptDateTimeSpecified {
            get {
                return this.receiptDateTimeFieldSpecified;
            }
            set {
                this.receiptDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=12)]
        public string ReceiptNumber {
            get {
                return this.receiptNumberField;
            }
            set {
                this.receiptNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ReceiptLine", IsNullable=false)]
        public string[] ReceiptImage {
            get {
                return this.receiptImageField;
            }
            set {
                this.receiptImageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string CODVoucherNumber {
            get {
                return this.cODVoucherNumberField;
            }
            set {
                this.cODVoucherNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=15)]
        [System.Xml.Serialization.XmlElementAttribute("ControlTransaction", typeof(POSLogControlTransaction), Order=15)]
        [System.Xml.Serialization.XmlElementAttribute("CustomerOrderTransaction", typeof(POSLogCustomerOrderTransaction), Order=15)]
        [System.Xml.Serialization.XmlElementAttribute("FoodServiceTransaction", typeof(POSLogFoodServiceTransaction), Order=15)]
        [System.Xml.Serialization.XmlElementAttribute("InventoryControlTransaction", typeof(POSLogInventoryControlTransaction), Order=15)]
        [System.Xml.Serialization.XmlElementAttribute("RetailTransaction", typeof(POSLogRetailTransaction), Order=15)]
        [System.Xml.Serialization.XmlElementAttribute("TenderControlTransaction", typeof(POSLogTenderControlTransaction), Order=15)]
        public object[] Items3 {
            get {
                return this.items3Field;
            }
            set {
                this.items3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool CODFlag {
            get {
                return this.cODFlagField;
            }
            set {
                this.cODFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool EMVDebugFlag {
            get {
                return this.eMVDebugFlagField;
            }
            set {
                this.eMVDebugFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("Normal")]
        public string EntryMode {
            get {
                return this.entryModeField;
            }
            set {
                this.entryModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string FixVersion {
            get {
                return this.fixVersionField;
            }
            set {
                this.fixVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string MajorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                this.majorVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
        public string MinorVersion {
            get {
                return this.minorVersionField;
            }
            set {
                this.minorVersionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool OfflineFlag {
            get {
                return this.offlineFlagField;
            }
            set {
                this.offlineFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool TrainingModeFlag {
            get {
                return this.trainingModeFlagField;
            }
            set {
                this.trainingModeFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool TransactionModifiedFlag {
            get {
                return this.transactionModifiedFlagField;
            }
            set {
                this.transactionModifiedFlagField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool VATReceiptFlag {
            get {
                return this.vATReceiptFlagField;
            }
            set {
                this.vATReceiptFlagField = value;
            }
        }

        [System.Xml.Serialization.XmlElement(
		 "YUMBOHTransactionExtensions"
		 ,Form = System.Xml.Schema.XmlSchemaForm.Qualified
		 ,Namespace = "ALLELIAArtsExtensions"
		 ,Type = typeof(YUMBOHReportingTransaction)
		, Order=16)]
		public YUMBOHReportingTransaction YUMBOHReportingTransaction { get; set; }



	}
}
#pragma warning restore 1591
