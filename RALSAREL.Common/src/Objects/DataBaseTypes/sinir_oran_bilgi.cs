namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class sinir_oran_bilgi : DataBaseTypes {
        
        private string esgrupField;
        
        private decimal sinir_oranField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esgrup {
            get {
                return this.esgrupField;
            }
            set {
                this.esgrupField = value;
                RaisePropertyChanged("esgrup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal sinir_oran {
            get {
                return this.sinir_oranField;
            }
            set {
                this.sinir_oranField = value;
                RaisePropertyChanged("sinir_oran");
            }
        }
        
        public class ColumnNames
        {
            public const string esgrup = "esgrup";
            public const string sinir_oran = "sinir_oran";
        }
    }
}
