using System;
using System.Xml.Serialization;

namespace Brinofen.Exports.HRXml.AlleliaHRXml {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "ReferenceType", Namespace = "http://ns.hr-xml.org/2007-04-15")]
    [System.Xml.Serialization.XmlRootAttribute("Reference", Namespace = "http://ns.hr-xml.org/2007-04-15", IsNullable = false)]
    public partial class ReferenceType1 {

        private PersonNameType personNameField;

        private string positionTitleField;

        private ContactMethodType[] contactMethodField;

        private string commentsField;

        private string typeField;

        /// <remarks/>
        public PersonNameType PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
            }
        }

        /// <remarks/>
        public string PositionTitle {
            get {
                return this.positionTitleField;
            }
            set {
                this.positionTitleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContactMethod")]
        public ContactMethodType[] ContactMethod {
            get {
                return this.contactMethodField;
            }
            set {
                this.contactMethodField = value;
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
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
