namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_emanet_user : DataBaseTypes {
        
        private int idField;
        
        private int hasta_idField;
        
        private int urun_idField;
        
        private System.DateTime emanet_tarihiField;
        
        private System.DateTime vade_tarihiField;
        
        private decimal gecerli_psf_tutarField;
        
        private string emanet_notuField;
        
        private bool kapandiField;
        
        private int qr_code_idField;
        
        private bool toplu_aktarimField;
        
        private string emanet_fiyat_notuField;
        
        private string kullanici_adiField;
        
        private int hasta_cari_grup_idField;
        
        private string urun_adiField;
        
        private string hasta_adiField;
        
        private int user_idField;
        
        private decimal eczane_fiyatField;
        
        private double emanet_gunField;
        
        private int stok_miktariField;
        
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
        public decimal gecerli_psf_tutar {
            get {
                return this.gecerli_psf_tutarField;
            }
            set {
                this.gecerli_psf_tutarField = value;
                RaisePropertyChanged("gecerli_psf_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emanet_notu {
            get {
                return this.emanet_notuField;
            }
            set {
                this.emanet_notuField = value;
                RaisePropertyChanged("emanet_notu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kapandi {
            get {
                return this.kapandiField;
            }
            set {
                this.kapandiField = value;
                RaisePropertyChanged("kapandi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id {
            get {
                return this.qr_code_idField;
            }
            set {
                this.qr_code_idField = value;
                RaisePropertyChanged("qr_code_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool toplu_aktarim {
            get {
                return this.toplu_aktarimField;
            }
            set {
                this.toplu_aktarimField = value;
                RaisePropertyChanged("toplu_aktarim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string emanet_fiyat_notu {
            get {
                return this.emanet_fiyat_notuField;
            }
            set {
                this.emanet_fiyat_notuField = value;
                RaisePropertyChanged("emanet_fiyat_notu");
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
        public int hasta_cari_grup_id {
            get {
                return this.hasta_cari_grup_idField;
            }
            set {
                this.hasta_cari_grup_idField = value;
                RaisePropertyChanged("hasta_cari_grup_id");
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
        public decimal eczane_fiyat {
            get {
                return this.eczane_fiyatField;
            }
            set {
                this.eczane_fiyatField = value;
                RaisePropertyChanged("eczane_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double emanet_gun {
            get {
                return this.emanet_gunField;
            }
            set {
                this.emanet_gunField = value;
                RaisePropertyChanged("emanet_gun");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int stok_miktari {
            get {
                return this.stok_miktariField;
            }
            set {
                this.stok_miktariField = value;
                RaisePropertyChanged("stok_miktari");
            }
        }

        //*************************************************
        //*****
        //*****     RALSAREL Database Types
        //*****     Column Definitions
        //*******************************************************************
        //*****
        //*****     Tablo Adı =          ralsarel_view_emanet_user
        //***************************************************************************

        /// <summary>
        /// Column/Field names
        /// </summary>
        public new class ColumnNames
        {
            public const string id = "id";
            public const string hasta_id = "hasta_id";
            public const string urun_id = "urun_id";
            public const string emanet_tarihi = "emanet_tarihi";
            public const string vade_tarihi = "vade_tarihi";
            public const string gecerli_psf_tutar = "gecerli_psf_tutar";
            public const string emanet_notu = "emanet_notu";
            public const string kapandi = "kapandi";
            public const string qr_code_id = "qr_code_id";
            public const string toplu_aktarim = "toplu_aktarim";
            public const string emanet_fiyat_notu = "emanet_fiyat_notu";
            public const string kullanici_adi = "kullanici_adi";
            public const string hasta_cari_grup_id = "hasta_cari_grup_id";
            public const string urun_adi = "urun_adi";
            public const string hasta_adi = "hasta_adi";
            public const string user_id = "user_id";
            public const string eczane_fiyat = "eczane_fiyat";
            public const string emanet_gun = "emanet_gun";
            public const string stok_miktari = "stok_miktari";
        }

        //*************************************************

    }
}
