namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_cari_hasta : DataBaseTypes {
        
        private int cari_idField;
        
        private string adiField;
        
        private string soyadiField;
        
        private string kurumField;
        
        private string tcknField;
        
        private string gsmField;
        
        private string telField;
        
        private decimal emanet_tutarField;
        
        private string unvanField;
        
        private string hasta_grubuField;
        
        private System.DateTime emanet_tarihiField;
        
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
        public string adi {
            get {
                return this.adiField;
            }
            set {
                this.adiField = value;
                this.RaisePropertyChanged("adi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soyadi {
            get {
                return this.soyadiField;
            }
            set {
                this.soyadiField = value;
                this.RaisePropertyChanged("soyadi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum {
            get {
                return this.kurumField;
            }
            set {
                this.kurumField = value;
                this.RaisePropertyChanged("kurum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn {
            get {
                return this.tcknField;
            }
            set {
                this.tcknField = value;
                this.RaisePropertyChanged("tckn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm {
            get {
                return this.gsmField;
            }
            set {
                this.gsmField = value;
                this.RaisePropertyChanged("gsm");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
                this.RaisePropertyChanged("tel");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal emanet_tutar {
            get {
                return this.emanet_tutarField;
            }
            set {
                this.emanet_tutarField = value;
                this.RaisePropertyChanged("emanet_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unvan {
            get {
                return this.unvanField;
            }
            set {
                this.unvanField = value;
                this.RaisePropertyChanged("unvan");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_grubu {
            get {
                return this.hasta_grubuField;
            }
            set {
                this.hasta_grubuField = value;
                this.RaisePropertyChanged("hasta_grubu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime emanet_tarihi {
            get {
                return this.emanet_tarihiField;
            }
            set {
                this.emanet_tarihiField = value;
                this.RaisePropertyChanged("emanet_tarihi");
            }
        }

        public class ColumnNames
        {
            public const string cari_id = "cari_id";
            public const string adi = "adi";
            public const string soyadi = "soyadi";
            public const string kurum = "kurum";
            public const string tckn = "tckn";
            public const string gsm = "gsm";
            public const string tel = "tel";
            public const string emanet_tutar = "emanet_tutar";
            public const string unvan = "unvan";
            public const string hasta_grubu = "hasta_grubu";
            public const string emanet_tarihi = "emanet_tarihi";
        }
    }
}
