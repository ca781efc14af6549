namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_cezaevi_farkli_ozet : DataBaseTypes {
        
        private string kurumadiField;
        
        private int kurum_idField;
        
        private int recete_idField;
        
        private string hasta_adiField;
        
        private System.DateTime recete_tarihiField;
        
        private decimal recete_tutariField;
        
        private decimal kamu_iskontosuField;
        
        private decimal muaf_ilaclar_toplamiField;
        
        private decimal fiyat_farkiField;
        
        private decimal kalanField;
        
        private decimal ecz_indirim_tutariField;
        
        private decimal kurum_odenenField;
        
        private string protokol_noField;
        
        private string islem_noField;
        
        private bool faturalandirilmisField;
        
        private decimal il_katki_payiField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurumadi {
            get {
                return this.kurumadiField;
            }
            set {
                this.kurumadiField = value;
                this.RaisePropertyChanged("kurumadi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_id {
            get {
                return this.kurum_idField;
            }
            set {
                this.kurum_idField = value;
                this.RaisePropertyChanged("kurum_id");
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
                this.RaisePropertyChanged("recete_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi {
            get {
                return this.hasta_adiField;
            }
            set {
                this.hasta_adiField = value;
                this.RaisePropertyChanged("hasta_adi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarihi {
            get {
                return this.recete_tarihiField;
            }
            set {
                this.recete_tarihiField = value;
                this.RaisePropertyChanged("recete_tarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal recete_tutari {
            get {
                return this.recete_tutariField;
            }
            set {
                this.recete_tutariField = value;
                this.RaisePropertyChanged("recete_tutari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_iskontosu {
            get {
                return this.kamu_iskontosuField;
            }
            set {
                this.kamu_iskontosuField = value;
                this.RaisePropertyChanged("kamu_iskontosu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal muaf_ilaclar_toplami {
            get {
                return this.muaf_ilaclar_toplamiField;
            }
            set {
                this.muaf_ilaclar_toplamiField = value;
                this.RaisePropertyChanged("muaf_ilaclar_toplami");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fiyat_farki {
            get {
                return this.fiyat_farkiField;
            }
            set {
                this.fiyat_farkiField = value;
                this.RaisePropertyChanged("fiyat_farki");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kalan {
            get {
                return this.kalanField;
            }
            set {
                this.kalanField = value;
                this.RaisePropertyChanged("kalan");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ecz_indirim_tutari {
            get {
                return this.ecz_indirim_tutariField;
            }
            set {
                this.ecz_indirim_tutariField = value;
                this.RaisePropertyChanged("ecz_indirim_tutari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kurum_odenen {
            get {
                return this.kurum_odenenField;
            }
            set {
                this.kurum_odenenField = value;
                this.RaisePropertyChanged("kurum_odenen");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string protokol_no {
            get {
                return this.protokol_noField;
            }
            set {
                this.protokol_noField = value;
                this.RaisePropertyChanged("protokol_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                this.RaisePropertyChanged("islem_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool faturalandirilmis {
            get {
                return this.faturalandirilmisField;
            }
            set {
                this.faturalandirilmisField = value;
                this.RaisePropertyChanged("faturalandirilmis");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal il_katki_payi {
            get {
                return this.il_katki_payiField;
            }
            set {
                this.il_katki_payiField = value;
                this.RaisePropertyChanged("il_katki_payi");
            }
        }

        public class ColumnNames
        {
            public const string kurumadi = "kurumadi";
            public const string kurum_id = "kurum_id";
            public const string recete_id = "recete_id";
            public const string hasta_adi = "hasta_adi";
            public const string recete_tarihi = "recete_tarihi";
            public const string recete_tutari = "recete_tutari";
            public const string kamu_iskontosu = "kamu_iskontosu";
            public const string muaf_ilaclar_toplami = "muaf_ilaclar_toplami";
            public const string fiyat_farki = "fiyat_farki";
            public const string kalan = "kalan";
            public const string ecz_indirim_tutari = "ecz_indirim_tutari";
            public const string kurum_odenen = "kurum_odenen";
            public const string protokol_no = "protokol_no";
            public const string islem_no = "islem_no";
            public const string faturalandirilmis = "faturalandirilmis";
            public const string il_katki_payi = "il_katki_payi";
        }
    }
}
