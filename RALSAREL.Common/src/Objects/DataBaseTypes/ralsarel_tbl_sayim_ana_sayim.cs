namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_sayim_ana_sayim : DataBaseTypes {
        private int idField;
        
        private System.DateTime sayim_tarihField;
        
        private int sayim_kullaniciField;
        
        private string sayim_isimField;
        
        private int sayim_tipiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime sayim_tarih {
            get {
                return this.sayim_tarihField;
            }
            set {
                this.sayim_tarihField = value;
                this.RaisePropertyChanged("sayim_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sayim_kullanici {
            get {
                return this.sayim_kullaniciField;
            }
            set {
                this.sayim_kullaniciField = value;
                this.RaisePropertyChanged("sayim_kullanici");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sayim_isim {
            get {
                return this.sayim_isimField;
            }
            set {
                this.sayim_isimField = value;
                this.RaisePropertyChanged("sayim_isim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sayim_tipi {
            get {
                return this.sayim_tipiField;
            }
            set {
                this.sayim_tipiField = value;
                this.RaisePropertyChanged("sayim_tipi");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string sayim_tarih = "sayim_tarih";
            public const string sayim_kullanici = "sayim_kullanici";
            public const string sayim_isim = "sayim_isim";
            public const string sayim_tipi = "sayim_tipi";
        }
    }
}
