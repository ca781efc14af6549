namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_cari_notlar : DataBaseTypes {
        
        private int idField;
        
        private string cari_notField;
        
        private System.DateTime kayit_tarihiField;
        
        private int cari_idField;
        
        private int kullanici_idField;
        
        private string kullanici_adiField;
        
        private bool uyari_notField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari_not {
            get {
                return this.cari_notField;
            }
            set {
                this.cari_notField = value;
                this.RaisePropertyChanged("cari_not");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kayit_tarihi {
            get {
                return this.kayit_tarihiField;
            }
            set {
                this.kayit_tarihiField = value;
                this.RaisePropertyChanged("kayit_tarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id {
            get {
                return this.cari_idField;
            }
            set {
                this.cari_idField = value;
                this.RaisePropertyChanged("cari_id");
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
                this.RaisePropertyChanged("kullanici_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi {
            get {
                return this.kullanici_adiField;
            }
            set {
                this.kullanici_adiField = value;
                this.RaisePropertyChanged("kullanici_adi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool uyari_not {
            get {
                return this.uyari_notField;
            }
            set {
                this.uyari_notField = value;
                this.RaisePropertyChanged("uyari_not");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string cari_not = "cari_not";
            public const string kayit_tarihi = "kayit_tarihi";
            public const string cari_id = "cari_id";
            public const string kullanici_id = "kullanici_id";
            public const string kullanici_adi = "kullanici_adi";
            public const string uyari_not = "uyari_not";
        }

    }
}
