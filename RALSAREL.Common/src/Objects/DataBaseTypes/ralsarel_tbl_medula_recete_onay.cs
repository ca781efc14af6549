namespace RALSAREL.Common.Objects.DataBaseTypes
{
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_medula_recete_onay: DataBaseTypes {
        
        private int idField;
        
        private int recete_idField;
        
        private string recete_noField;
        
        private int kullanici_idField;
        
        private System.DateTime islem_tarihiField;
        
        private System.DateTime onay_iptal_tarihiField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int recete_id {
            get {
                return this.recete_idField;
            }
            set {
                this.recete_idField = value;
                RaisePropertyChanged("recete_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_no {
            get {
                return this.recete_noField;
            }
            set {
                this.recete_noField = value;
                RaisePropertyChanged("recete_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanici_id {
            get {
                return this.kullanici_idField;
            }
            set {
                this.kullanici_idField = value;
                RaisePropertyChanged("kullanici_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi {
            get {
                return this.islem_tarihiField;
            }
            set {
                this.islem_tarihiField = value;
                RaisePropertyChanged("islem_tarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime onay_iptal_tarihi {
            get {
                return this.onay_iptal_tarihiField;
            }
            set {
                this.onay_iptal_tarihiField = value;
                RaisePropertyChanged("onay_iptal_tarihi");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string recete_id = "recete_id";
            public const string recete_no = "recete_no";
            public const string kullanici_id = "kullanici_id";
            public const string islem_tarihi = "islem_tarihi";
            public const string onay_iptal_tarihi = "onay_iptal_tarihi";
        }
    }
}
