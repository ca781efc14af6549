namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_ws_duzensiz_isler : DataBaseTypes {
        private int idField;
        
        private string tipField;
        
        private System.DateTime baslangic_tarihField;
        
        private System.DateTime bitis_tarihField;
        
        private string parametreField;
        
        private int ilgili_kullanici_idField;
        
        private string ilgili_kullanici_adiField;
        
        private string durumField;
        
        private string ws_flagField;
        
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
        public string tip {
            get {
                return this.tipField;
            }
            set {
                this.tipField = value;
                this.RaisePropertyChanged("tip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime baslangic_tarih {
            get {
                return this.baslangic_tarihField;
            }
            set {
                this.baslangic_tarihField = value;
                this.RaisePropertyChanged("baslangic_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime bitis_tarih {
            get {
                return this.bitis_tarihField;
            }
            set {
                this.bitis_tarihField = value;
                this.RaisePropertyChanged("bitis_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parametre {
            get {
                return this.parametreField;
            }
            set {
                this.parametreField = value;
                this.RaisePropertyChanged("parametre");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ilgili_kullanici_id {
            get {
                return this.ilgili_kullanici_idField;
            }
            set {
                this.ilgili_kullanici_idField = value;
                this.RaisePropertyChanged("ilgili_kullanici_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilgili_kullanici_adi {
            get {
                return this.ilgili_kullanici_adiField;
            }
            set {
                this.ilgili_kullanici_adiField = value;
                this.RaisePropertyChanged("ilgili_kullanici_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string durum {
            get {
                return this.durumField;
            }
            set {
                this.durumField = value;
                this.RaisePropertyChanged("durum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ws_flag {
            get {
                return this.ws_flagField;
            }
            set {
                this.ws_flagField = value;
                this.RaisePropertyChanged("ws_flag");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string tip = "tip";
            public const string baslangic_tarih = "baslangic_tarih";
            public const string bitis_tarih = "bitis_tarih";
            public const string parametre = "parametre";
            public const string ilgili_kullanici_id = "ilgili_kullanici_id";
            public const string ilgili_kullanici_adi = "ilgili_kullanici_adi";
            public const string durum = "durum";
            public const string ws_flag = "ws_flag";
        }
    }
}
