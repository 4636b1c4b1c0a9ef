namespace Brinofen.Exports.ExportsDelivery.ForecastMetricDetails {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class RootTbResults {
        
        private decimal systemSalesField;
        
        private bool systemSalesFieldSpecified;
        
        private decimal managerSalesField;
        
        private bool managerSalesFieldSpecified;
        
        private decimal lastYearSalesField;
        
        private bool lastYearSalesFieldSpecified;
        
        private decimal actualSalesField;
        
        private bool actualSalesFieldSpecified;
        
        private decimal actualTransactionsField;
        
        private bool actualTransactionsFieldSpecified;
        
        private int serviceTypeField;
        
        private bool serviceTypeFieldSpecified;
        
        private string businessDayField;

        private long idField;
        
        private bool idFieldSpecified;
        
        private string intervalStartField;
        
        private decimal systemTransactionCountField;
        
        private bool systemTransactionCountFieldSpecified;
        
        private decimal managerTransactionCountField;
        
        private bool managerTransactionCountFieldSpecified;
        
        private decimal lastYearTransactionCountField;
        
        private bool lastYearTransactionCountFieldSpecified;
        
        private sbyte intervalNumberField;
        
        private bool intervalNumberFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal SystemSales {
            get {
                return this.systemSalesField;
            }
            set {
                this.systemSalesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemSalesSpecified {
            get {
                return this.systemSalesFieldSpecified;
            }
            set {
                this.systemSalesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ManagerSales {
            get {
                return this.managerSalesField;
            }
            set {
                this.managerSalesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ManagerSalesSpecified {
            get {
                return this.managerSalesFieldSpecified;
            }
            set {
                this.managerSalesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal LastYearSales {
            get {
                return this.lastYearSalesField;
            }
            set {
                this.lastYearSalesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastYearSalesSpecified {
            get {
                return this.lastYearSalesFieldSpecified;
            }
            set {
                this.lastYearSalesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ActualSales {
            get {
                return this.actualSalesField;
            }
            set {
                this.actualSalesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualSalesSpecified {
            get {
                return this.actualSalesFieldSpecified;
            }
            set {
                this.actualSalesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ActualTransactions {
            get {
                return this.actualTransactionsField;
            }
            set {
                this.actualTransactionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ActualTransactionsSpecified {
            get {
                return this.actualTransactionsFieldSpecified;
            }
            set {
                this.actualTransactionsFieldSpecified = value;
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
        public string BusinessDay {
            get {
                return this.businessDayField;
            }
            set {
                this.businessDayField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdSpecified {
            get {
                return this.idFieldSpecified;
            }
            set {
                this.idFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string IntervalStart {
            get {
                return this.intervalStartField;
            }
            set {
                this.intervalStartField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal SystemTransactionCount {
            get {
                return this.systemTransactionCountField;
            }
            set {
                this.systemTransactionCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemTransactionCountSpecified {
            get {
                return this.systemTransactionCountFieldSpecified;
            }
            set {
                this.systemTransactionCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ManagerTransactionCount {
            get {
                return this.managerTransactionCountField;
            }
            set {
                this.managerTransactionCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ManagerTransactionCountSpecified {
            get {
                return this.managerTransactionCountFieldSpecified;
            }
            set {
                this.managerTransactionCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal LastYearTransactionCount {
            get {
                return this.lastYearTransactionCountField;
            }
            set {
                this.lastYearTransactionCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LastYearTransactionCountSpecified {
            get {
                return this.lastYearTransactionCountFieldSpecified;
            }
            set {
                this.lastYearTransactionCountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public sbyte IntervalNumber {
            get {
                return this.intervalNumberField;
            }
            set {
                this.intervalNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IntervalNumberSpecified {
            get {
                return this.intervalNumberFieldSpecified;
            }
            set {
                this.intervalNumberFieldSpecified = value;
            }
        }
    }
}
