using System;
using System.Xml.Serialization;

namespace Brinofen.Exports.HRXml.AlleliaHRXml {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ns.hr-xml.org/2007-04-15")]
    public partial class BasePayType {

        private decimal basePayAmountMinField;

        private bool basePayAmountMinFieldSpecified;

        private decimal basePayAmountMaxField;

        private bool basePayAmountMaxFieldSpecified;

        private string baseIntervalField;

        private string currencyCodeField;

        /// <remarks/>
        public decimal BasePayAmountMin {
            get {
                return this.basePayAmountMinField;
            }
            set {
                this.basePayAmountMinField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BasePayAmountMinSpecified {
            get {
                return this.basePayAmountMinFieldSpecified;
            }
            set {
                this.basePayAmountMinFieldSpecified = value;
            }
        }

        /// <remarks/>
        public decimal BasePayAmountMax {
            get {
                return this.basePayAmountMaxField;
            }
            set {
                this.basePayAmountMaxField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BasePayAmountMaxSpecified {
            get {
                return this.basePayAmountMaxFieldSpecified;
            }
            set {
                this.basePayAmountMaxFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string baseInterval {
            get {
                return this.baseIntervalField;
            }
            set {
                this.baseIntervalField = value;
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
    }
}
