namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_medula_recete_notu : DataBaseTypes {
        private int idField;
        
        private int recete_idField;
        
        private string recete_noField;
        
        private string atanan_kullaniciField;
        
        private string recete_notuField;
        
        private bool kontrol_edildiField;
        
        private System.DateTime islem_tarihiField;
        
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
        public int recete_id {
            get {
                return this.recete_idField;
            }
            set {
                this.recete_idField = value;
                this.RaisePropertyChanged("recete_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no {
            get {
                return this.recete_noField;
            }
            set {
                this.recete_noField = value;
                this.RaisePropertyChanged("recete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string atanan_kullanici {
            get {
                return this.atanan_kullaniciField;
            }
            set {
                this.atanan_kullaniciField = value;
                this.RaisePropertyChanged("atanan_kullanici");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_notu {
            get {
                return this.recete_notuField;
            }
            set {
                this.recete_notuField = value;
                this.RaisePropertyChanged("recete_notu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kontrol_edildi {
            get {
                return this.kontrol_edildiField;
            }
            set {
                this.kontrol_edildiField = value;
                this.RaisePropertyChanged("kontrol_edildi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi {
            get {
                return this.islem_tarihiField;
            }
            set {
                this.islem_tarihiField = value;
                this.RaisePropertyChanged("islem_tarihi");
            }
        }
        public class ColumnNames {
            public const string id = "id";
            public const string recete_id = "recete_id";
            public const string recete_no = "recete_no";
            public const string atanan_kullanici = "atanan_kullanici";
            public const string recete_notu = "recete_notu";
            public const string kontrol_edildi = "kontrol_edildi";
            public const string islem_tarihi = "islem_tarihi";
        }
    }
}
