namespace RALSAREL.Common.Objects.DataBaseTypes
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_sorgulanan_erecete: DataBaseTypes
    {
        
        private int idField;
        
        private string tc_noField;
        
        private string erecete_noField;
        
        private string ad_soyadField;
        
        private System.DateTime erecete_tarihiField;
        
        private System.DateTime islem_tarihiField;
        
        private bool erecete_silindiField;

        private string takip_noField;

        private string recete_notuField;

        private int not_kullaniciField;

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
        public string tc_no {
            get {
                return this.tc_noField;
            }
            set {
                this.tc_noField = value;
                RaisePropertyChanged("tc_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erecete_no {
            get {
                return this.erecete_noField;
            }
            set {
                this.erecete_noField = value;
                RaisePropertyChanged("erecete_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ad_soyad {
            get {
                return this.ad_soyadField;
            }
            set {
                this.ad_soyadField = value;
                RaisePropertyChanged("ad_soyad");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime erecete_tarihi {
            get {
                return this.erecete_tarihiField;
            }
            set {
                this.erecete_tarihiField = value;
                RaisePropertyChanged("erecete_tarihi");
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
        public bool erecete_silindi {
            get {
                return this.erecete_silindiField;
            }
            set {
                this.erecete_silindiField = value;
                RaisePropertyChanged("erecete_silindi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string takip_no
        {
            get
            {
                return this.takip_noField;
            }
            set
            {
                this.takip_noField = value;
                RaisePropertyChanged("takip_no");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_notu
        {
            get
            {
                return this.recete_notuField;
            }
            set
            {
                this.recete_notuField = value;
                RaisePropertyChanged("recete_notu");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int not_kullanici
        {
            get
            {
                return this.not_kullaniciField;
            }
            set
            {
                this.not_kullaniciField = value;
                RaisePropertyChanged("not_kullanici");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string tc_no = "tc_no";
            public const string erecete_no = "erecete_no";
            public const string ad_soyad = "ad_soyad";
            public const string erecete_tarihi = "erecete_tarihi";
            public const string islem_tarihi = "islem_tarihi";
            public const string erecete_silindi = "erecete_silindi";
            public const string takip_no = "takip_no";
            public const string recete_notu = "recete_notu";
            public const string not_kullanici = "not_kullanici";
        }
    }
}
