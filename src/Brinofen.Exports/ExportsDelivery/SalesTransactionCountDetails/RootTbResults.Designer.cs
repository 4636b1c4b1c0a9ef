namespace Brinofen.Exports.ExportsDelivery.SalesTransactionCountDetails {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class RootTbResults {
        
        private long entityIDField;
        
        private bool entityIDFieldSpecified;
        
        private string tradingDateField;
        
        private int minuteStartField;
        
        private bool minuteStartFieldSpecified;
        
        private decimal sales_Excl_GST_ExclField;
        
        private bool sales_Excl_GST_ExclFieldSpecified;
        
        private decimal transactionCountField;
        
        private bool transactionCountFieldSpecified;
        
        private int serviceTypeField;
        
        private bool serviceTypeFieldSpecified;
        
        private string isDirtyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long EntityID {
            get {
                return this.entityIDField;
            }
            set {
                this.entityIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EntityIDSpecified {
            get {
                return this.entityIDFieldSpecified;
            }
            set {
                this.entityIDFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TradingDate {
            get {
                return this.tradingDateField;
            }
            set {
                this.tradingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int MinuteStart {
            get {
                return this.minuteStartField;
            }
            set {
                this.minuteStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MinuteStartSpecified {
            get {
                return this.minuteStartFieldSpecified;
            }
            set {
                this.minuteStartFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal Sales_Excl_GST_Excl {
            get {
                return this.sales_Excl_GST_ExclField;
            }
            set {
                this.sales_Excl_GST_ExclField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Sales_Excl_GST_ExclSpecified {
            get {
                return this.sales_Excl_GST_ExclFieldSpecified;
            }
            set {
                this.sales_Excl_GST_ExclFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal TransactionCount {
            get {
                return this.transactionCountField;
            }
            set {
                this.transactionCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransactionCountSpecified {
            get {
                return this.transactionCountFieldSpecified;
            }
            set {
                this.transactionCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ServiceType {
            get {
                return this.serviceTypeField;
            }
            set {
                this.serviceTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ServiceTypeSpecified {
            get {
                return this.serviceTypeFieldSpecified;
            }
            set {
                this.serviceTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IsDirty {
            get {
                return this.isDirtyField;
            }
            set {
                this.isDirtyField = value;
            }
        }
    }
}
