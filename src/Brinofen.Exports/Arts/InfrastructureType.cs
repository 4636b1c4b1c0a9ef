#pragma warning disable 1591

namespace Brinofen.Exports.Arts {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="ALLELIAArtsExtensions")]
    [System.Xml.Serialization.XmlRootAttribute("Infrastructure", Namespace="ALLELIAArtsExtensions", IsNullable=false)]
    public partial class InfrastructureType {
        
        private SoftwareCharacteristicsType[] softwareCharacteristicsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SoftwareCharacteristics", Order=0)]
        public SoftwareCharacteristicsType[] SoftwareCharacteristics {
            get {
                return this.softwareCharacteristicsField;
            }
            set {
                this.softwareCharacteristicsField = value;
            }
        }
    }
}
#pragma warning restore 1591
