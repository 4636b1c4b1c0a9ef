using System;
using System.Xml.Serialization;

namespace Brinofen.Exports.HRXml.AlleliaHRXml {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ns.hr-xml.org/2007-04-15")]
    public partial class StaffingRelocationType {

        private string commentsField;

        private bool relocationConsideredField;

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
        public bool relocationConsidered {
            get {
                return this.relocationConsideredField;
            }
            set {
                this.relocationConsideredField = value;
            }
        }
    }
}
