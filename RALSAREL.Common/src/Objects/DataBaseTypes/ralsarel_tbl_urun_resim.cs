namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_urun_resim : DataBaseTypes {
        private int resim_idField;
        
        private int urun_idField;
        
        private string resim_dosyaField;
        
        private string resim_adiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int resim_id {
            get {
                return this.resim_idField;
            }
            set {
                this.resim_idField = value;
                this.RaisePropertyChanged("resim_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string resim_dosya {
            get {
                return this.resim_dosyaField;
            }
            set {
                this.resim_dosyaField = value;
                this.RaisePropertyChanged("resim_dosya");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string resim_adi {
            get {
                return this.resim_adiField;
            }
            set {
                this.resim_adiField = value;
                this.RaisePropertyChanged("resim_adi");
            }
        }
        public class ColumnNames {
            public const string resim_id = "resim_id";
            public const string urun_id = "urun_id";
            public const string resim_dosya = "resim_dosya";
            public const string resim_adi = "resim_adi";
        }
    }
}
