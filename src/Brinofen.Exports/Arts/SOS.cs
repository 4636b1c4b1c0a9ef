namespace Brinofen.Exports.Arts {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="MxExtensions")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="MxExtensions", IsNullable=false)]
    public partial class SOS {
        
        private SOSSOSEvent[] sOSEventField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SOSEvent")]
        public SOSSOSEvent[] SOSEvent {
            get {
                return this.sOSEventField;
            }
            set {
                this.sOSEventField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="MxExtensions")]
    public partial class SOSSOSEvent {
        
        private SOSSOSEventOperatorID operatorIDField;
        
        private SOSSOSEventDriver driverField;
        
        private object splitOrderIDField;
        
        private System.DateTime sOSDateTimeField;
        
        private string sOSTypeField;
        
        /// <remarks/>
        public SOSSOSEventOperatorID OperatorID {
            get {
                return this.operatorIDField;
            }
            set {
                this.operatorIDField = value;
            }
        }
        
        /// <remarks/>
        public SOSSOSEventDriver Driver {
            get {
                return this.driverField;
            }
            set {
                this.driverField = value;
            }
        }
        
        /// <remarks/>
        public object SplitOrderID {
            get {
                return this.splitOrderIDField;
            }
            set {
                this.splitOrderIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime SOSDateTime {
            get {
                return this.sOSDateTimeField;
            }
            set {
                this.sOSDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SOSType {
            get {
                return this.sOSTypeField;
            }
            set {
                this.sOSTypeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="MxExtensions")]
    public partial class SOSSOSEventOperatorID {
        
        private MxOperatorTypeCodeEnumeration operatorTypeField;
        
        private string workerIDField;
        
        private string operatorNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MxOperatorTypeCodeEnumeration OperatorType {
            get {
                return this.operatorTypeField;
            }
            set {
                this.operatorTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkerID {
            get {
                return this.workerIDField;
            }
            set {
                this.workerIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OperatorName {
            get {
                return this.operatorNameField;
            }
            set {
                this.operatorNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="MxExtensions")]
    public partial class SOSSOSEventDriver {
        
        private string driverNameField;
        
        private string driverIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DriverName {
            get {
                return this.driverNameField;
            }
            set {
                this.driverNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DriverID {
            get {
                return this.driverIDField;
            }
            set {
                this.driverIDField = value;
            }
        }
    }
}
