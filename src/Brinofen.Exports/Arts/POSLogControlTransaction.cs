#pragma warning disable 1591

namespace Brinofen.Exports.Arts {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogControlTransaction {
        
        private string shiftField;
        
        private string dayPartField;
        
        private string reasonCodeField;
        
        private object[] itemsField;
        
        private ItemsChoiceType2[] itemsElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Shift {
            get {
                return this.shiftField;
            }
            set {
                this.shiftField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DayPart {
            get {
                return this.dayPartField;
            }
            set {
                this.dayPartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ReasonCode {
            get {
                return this.reasonCodeField;
            }
            set {
                this.reasonCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("ApplicationEvent", typeof(string), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("AutoSignoff", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("BadPassword", typeof(bool), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("BusinessEOD", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("BusinessSOD", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("DayPartEnd", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("DayPartStart", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("DeviceOff", typeof(string), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("DeviceOn", typeof(string), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("DeviceStatus", typeof(string), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("DrawerLimitExceeded", typeof(POSLogCDrawerLimitExceeded), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("EndOfLog", typeof(System.DateTime), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("Heartbeat", typeof(System.DateTime), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("InvalidSignon", typeof(POSLogCInvalidSignon), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("LogEvent", typeof(System.DateTime), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("LoyaltyRedemptionFailure", typeof(LoyaltyRedemptionFailureType), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("NoSale", typeof(System.DateTime), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("OSShutdown", typeof(System.DateTime), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("OperatorLock", typeof(System.DateTime), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("OperatorSignOff", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("OperatorSignOn", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("OperatorUnLock", typeof(System.DateTime), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("POSEOD", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("POSRestart", typeof(System.DateTime), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("POSSOD", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("POSShutdown", typeof(System.DateTime), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("POSStartup", typeof(System.DateTime), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("PasswordAuthorization", typeof(POSLogCPasswordAuthorization), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("PasswordChange", typeof(POSLogCPasswordChange), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("PostVoid", typeof(POSLogTotals), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("PriceChange", typeof(POSLogCPriceChange), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("PrintDispatchDocket", typeof(POSLogCReceiptRePrint), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("ReceiptReprint", typeof(POSLogCReceiptRePrint), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("Refund", typeof(POSLogTotals), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("SetCashierMode", typeof(string), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("ShiftEnd", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("ShiftStart", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("StoredValueFund", typeof(StoredValueFundType), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("SuspendDelete", typeof(POSLogTotals), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("TillEOD", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("TillMovement", typeof(POSLogControlTransactionTillMovement), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("TillSOD", typeof(POSLogCPOSSession), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("TransactionVoid", typeof(POSLogTotals), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("UnauthorizedOpen", typeof(System.DateTime), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("Void", typeof(POSLogTotals), Order=3)]
        [System.Xml.Serialization.XmlElementAttribute("Voucher", typeof(string), Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=4)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType2[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nrf-arts.org/IXRetail/namespace/")]
    public partial class POSLogControlTransactionTillMovement {
        
        private POSLogTotals[] totalField;
        
        private string actionField;
        
        public POSLogControlTransactionTillMovement() {
            this.actionField = "In";
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Total", Order=0)]
        public POSLogTotals[] Total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute("In")]
        public string Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
    }
}
#pragma warning restore 1591
