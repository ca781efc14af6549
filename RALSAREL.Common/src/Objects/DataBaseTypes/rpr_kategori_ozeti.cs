namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class rpr_kategori_ozeti : DataBaseTypes {
        
        private int grup_idField;
        
        private int parent_idField;
        
        private string grup_adiField;
        
        private string parent_grup_adiField;
        
        private System.DateTime tarihField;
        
        private int user_idField;
        
        private string kullanici_adiField;
        
        private long satis_adetField;
        
        private decimal satis_tutarField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int grup_id {
            get {
                return this.grup_idField;
            }
            set {
                this.grup_idField = value;
                RaisePropertyChanged("grup_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int parent_id {
            get {
                return this.parent_idField;
            }
            set {
                this.parent_idField = value;
                RaisePropertyChanged("parent_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grup_adi {
            get {
                return this.grup_adiField;
            }
            set {
                this.grup_adiField = value;
                RaisePropertyChanged("grup_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parent_grup_adi {
            get {
                return this.parent_grup_adiField;
            }
            set {
                this.parent_grup_adiField = value;
                RaisePropertyChanged("parent_grup_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                RaisePropertyChanged("tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
                RaisePropertyChanged("user_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi {
            get {
                return this.kullanici_adiField;
            }
            set {
                this.kullanici_adiField = value;
                RaisePropertyChanged("kullanici_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long satis_adet {
            get {
                return this.satis_adetField;
            }
            set {
                this.satis_adetField = value;
                RaisePropertyChanged("satis_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_tutar {
            get {
                return this.satis_tutarField;
            }
            set {
                this.satis_tutarField = value;
                RaisePropertyChanged("satis_tutar");
            }
        }
        
        public class ColumnNames
        {
            public const string grup_id = "grup_id";
            public const string parent_id = "parent_id";
            public const string grup_adi = "grup_adi";
            public const string parent_grup_adi = "parent_grup_adi";
            public const string tarih = "tarih";
            public const string user_id = "user_id";
            public const string kullanici_adi = "kullanici_adi";
            public const string satis_adet = "satis_adet";
            public const string satis_tutar = "satis_tutar";
        }
    }
}
