namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class sayim_kontrol : DataBaseTypes {
        
        private bool stok_duzenleme_yapField;
        
        private bool sayim_duzenleme_yapField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool stok_duzenleme_yap {
            get {
                return this.stok_duzenleme_yapField;
            }
            set {
                this.stok_duzenleme_yapField = value;
                RaisePropertyChanged("stok_duzenleme_yap");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool sayim_duzenleme_yap {
            get {
                return this.sayim_duzenleme_yapField;
            }
            set {
                this.sayim_duzenleme_yapField = value;
                RaisePropertyChanged("sayim_duzenleme_yap");
            }
        }
        
        public class ColumnNames
        {
            public const string stok_duzenleme_yap = "stok_duzenleme_yap";
            public const string sayim_duzenleme_yap = "sayim_duzenleme_yap";
        }
    }
}
