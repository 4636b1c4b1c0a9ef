namespace Brinofen.Exports.ExportsDelivery.TransactionStockAdjustExportDetails {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class RootTbResults {
        
        private string storeNumberField;
        
        private string itemCodeField;
        
        private string reasonField;
        
        private string applyDateField;
        
        private double quantityField;
        
        private string unitField;
        
        private string typeField;
        
        private string isDirtyField;
        
        private string sourceField;
        
        /// <remarks/>
        public string StoreNumber {
            get {
                return this.storeNumberField;
            }
            set {
                this.storeNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ItemCode {
            get {
                return this.itemCodeField;
            }
            set {
                this.itemCodeField = value;
            }
        }
        
        /// <remarks/>
        public string Reason {
            get {
                return this.reasonField;
            }
            set {
                this.reasonField = value;
            }
        }
        
        /// <remarks/>
        public string ApplyDate {
            get {
                return this.applyDateField;
            }
            set {
                this.applyDateField = value;
            }
        }
        
        /// <remarks/>
        public double Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public string Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        /// <remarks/>
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string IsDirty {
            get {
                return this.isDirtyField;
            }
            set {
                this.isDirtyField = value;
            }
        }
        
        /// <remarks/>
        public string Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
    }
}
