#pragma warning disable 1591

namespace Brinofen.Exports.Arts {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="ALLELIAArtsExtensions")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="ALLELIAArtsExtensions", IsNullable=false)]
    public partial class PollRetailTransactions {
        
        private string[] transactionCountField;
        
        private decimal[] totalSalesField;
        
        private string typeCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TransactionCount", DataType="nonNegativeInteger", Order=0)]
        public string[] TransactionCount {
            get {
                return this.transactionCountField;
            }
            set {
                this.transactionCountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TotalSales", Order=1)]
        public decimal[] TotalSales {
            get {
                return this.totalSalesField;
            }
            set {
                this.totalSalesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TypeCode {
            get {
                return this.typeCodeField;
            }
            set {
                this.typeCodeField = value;
            }
        }
    }
}
#pragma warning restore 1591
