namespace RALSAREL.Common.Objects.DataBaseTypes {


    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ralsarel_view_hasta_veresiye_urun_dokum : DataBaseTypes {
        
        private string hasta_adiField;
        
        private int satis_fatura_idField;
        
        private int hasta_idField;
        
        private System.DateTime islem_tarihiField;
        
        private System.DateTime vade_tarihiField;
        
        private decimal kalan_borcField;
        
        private decimal toplam_borcField;
        
        private int urun_idField;
        
        private string urun_adiField;

        private decimal eczane_fiyatField;

        private int verilen_adetField;

        private bool receteliField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi {
            get {
                return this.hasta_adiField;
            }
            set {
                this.hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id {
            get {
                return this.satis_fatura_idField;
            }
            set {
                this.satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }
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
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi {
            get {
                return this.vade_tarihiField;
            }
            set {
                this.vade_tarihiField = value;
                RaisePropertyChanged("vade_tarihi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kalan_borc {
            get {
                return this.kalan_borcField;
            }
            set {
                this.kalan_borcField = value;
                RaisePropertyChanged("kalan_borc");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_borc {
            get {
                return this.toplam_borcField;
            }
            set {
                this.toplam_borcField = value;
                RaisePropertyChanged("toplam_borc");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_fiyat
        {
            get
            {
                return this.eczane_fiyatField;
            }
            set
            {
                this.eczane_fiyatField = value;
                RaisePropertyChanged("eczane_fiyat");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int verilen_adet
        {
            get
            {
                return this.verilen_adetField;
            }
            set
            {
                this.verilen_adetField = value;
                RaisePropertyChanged("verilen_adet");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool receteli
        {
            get
            {
                return this.receteliField;
            }
            set
            {
                this.receteliField = value;
                RaisePropertyChanged("receteli");
            }
        }

        public ralsarel_view_hasta_veresiye_urun_dokum() {
        }
        public class ColumnNames {
            
            public const string hasta_adi = "hasta_adi";
            
            public const string satis_fatura_id = "satis_fatura_id";
            
            public const string hasta_id = "hasta_id";
            
            public const string islem_tarihi = "islem_tarihi";
            
            public const string vade_tarihi = "vade_tarihi";
            
            public const string kalan_borc = "kalan_borc";
            
            public const string toplam_borc = "toplam_borc";
            
            public const string urun_id = "urun_id";
            
            public const string urun_adi = "urun_adi";
            
            public const string eczane_fiyat = "eczane_fiyat";
            
            public const string verilen_adet = "verilen_adet";
            
            public const string receteli = "receteli";
        }
    }
}
