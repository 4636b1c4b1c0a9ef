using System;
using System.Xml.Serialization;

namespace Brinofen.Exports.HRXml.AlleliaHRXml {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ns.hr-xml.org/2007-04-15")]
    public partial class OtherPayDataType {
        
        private decimal otherPayAmountMinField;
        
        private bool otherPayAmountMinFieldSpecified;
        
        private decimal otherPayAmountMaxField;
        
        private bool otherPayAmountMaxFieldSpecified;
        
        private string otherPayCalculationField;
        
        private string commentsField;
        
        private string currencyCodeField;
        
        private string otherIntervalField;
        
        private string otherPayTypeField;
        
        /// <remarks/>
        public decimal OtherPayAmountMin {
            get {
                return this.otherPayAmountMinField;
            }
            set {
                this.otherPayAmountMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtherPayAmountMinSpecified {
            get {
                return this.otherPayAmountMinFieldSpecified;
            }
            set {
                this.otherPayAmountMinFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal OtherPayAmountMax {
            get {
                return this.otherPayAmountMaxField;
            }
            set {
                this.otherPayAmountMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OtherPayAmountMaxSpecified {
            get {
                return this.otherPayAmountMaxFieldSpecified;
            }
            set {
                this.otherPayAmountMaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string OtherPayCalculation {
            get {
                return this.otherPayCalculationField;
            }
            set {
                this.otherPayCalculationField = value;
            }
        }
        
        /// <remarks/>
        public string Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string currencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string otherInterval {
            get {
                return this.otherIntervalField;
            }
            set {
                this.otherIntervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string otherPayType {
            get {
                return this.otherPayTypeField;
            }
            set {
                this.otherPayTypeField = value;
            }
        }
    }

}
