namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_gelecek_fiyat_emanet : DataBaseTypes {
        
        private int urun_idField;
        
        private string urun_barkodField;
        
        private string urun_adiField;
        
        private decimal guncel_psfField;
        
        private System.DateTime guncel_tarihField;
        
        private System.DateTime yeni_tarihField;
        
        private decimal yeni_psfField;
        
        private decimal birim_farkField;
        
        private long emanet_idField;
        
        private int hasta_idField;
        
        private string hasta_adiField;
        
        private System.DateTime emanet_tarihiField;
        
        private System.DateTime vade_tarihiField;
        
        private string telField;
        
        private string gsmField;
        
        private decimal emanet_tutarField;
        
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
        public string urun_barkod {
            get {
                return this.urun_barkodField;
            }
            set {
                this.urun_barkodField = value;
                RaisePropertyChanged("urun_barkod");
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
        public decimal guncel_psf {
            get {
                return this.guncel_psfField;
            }
            set {
                this.guncel_psfField = value;
                RaisePropertyChanged("guncel_psf");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime guncel_tarih {
            get {
                return this.guncel_tarihField;
            }
            set {
                this.guncel_tarihField = value;
                RaisePropertyChanged("guncel_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime yeni_tarih {
            get {
                return this.yeni_tarihField;
            }
            set {
                this.yeni_tarihField = value;
                RaisePropertyChanged("yeni_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal yeni_psf {
            get {
                return this.yeni_psfField;
            }
            set {
                this.yeni_psfField = value;
                RaisePropertyChanged("yeni_psf");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_fark {
            get {
                return this.birim_farkField;
            }
            set {
                this.birim_farkField = value;
                RaisePropertyChanged("birim_fark");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long emanet_id {
            get {
                return this.emanet_idField;
            }
            set {
                this.emanet_idField = value;
                RaisePropertyChanged("emanet_id");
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
        public System.DateTime emanet_tarihi {
            get {
                return this.emanet_tarihiField;
            }
            set {
                this.emanet_tarihiField = value;
                RaisePropertyChanged("emanet_tarihi");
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
        public string tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
                RaisePropertyChanged("tel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm {
            get {
                return this.gsmField;
            }
            set {
                this.gsmField = value;
                RaisePropertyChanged("gsm");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal emanet_tutar {
            get {
                return this.emanet_tutarField;
            }
            set {
                this.emanet_tutarField = value;
                RaisePropertyChanged("emanet_tutar");
            }
        }

        public class ColumnNames
        {
            public const string urun_id = "urun_id";
            public const string urun_barkod = "urun_barkod";
            public const string urun_adi = "urun_adi";
            public const string guncel_psf = "guncel_psf";
            public const string guncel_tarih = "guncel_tarih";
            public const string yeni_tarih = "yeni_tarih";
            public const string yeni_psf = "yeni_psf";
            public const string birim_fark = "birim_fark";
            public const string emanet_id = "emanet_id";
            public const string hasta_id = "hasta_id";
            public const string hasta_adi = "hasta_adi";
            public const string emanet_tarihi = "emanet_tarihi";
            public const string vade_tarihi = "vade_tarihi";
            public const string tel = "tel";
            public const string gsm = "gsm";
            public const string emanet_tutar = "emanet_tutar";
        }
    }
}
