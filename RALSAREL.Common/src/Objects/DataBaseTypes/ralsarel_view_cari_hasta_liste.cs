namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_cari_hasta_liste : DataBaseTypes {
        
        private int cari_idField;
        
        private string carikisaadiField;
        
        private string kurumField;
        
        private string tcknField;
        
        private string gsmField;
        
        private string telField;
        
        private decimal emanet_tutarField;
        
        private decimal toplam_borcField;
        
        private decimal toplam_alacakField;
        
        private string kurum2Field;
        
        private string kurum3Field;
        
        private string adiField;
        
        private string soyadiField;
        
        private decimal grup_bakiyeField;
        
        private decimal grup_emanetField;
        
        private int grup_idField;
        
        private string grup_ismiField;
        
        private System.DateTime dogum_tarihiField;
        
        private string hasta_notField;
        
        private bool hasta_not_varmiField;
        
        private int kurum1_idField;
        
        private int kurum2_idField;
        
        private int cinsiyetiField;
        
        private double yasField;
        
        private bool pasifField;
        
        private string adres1Field;
        
        private string adres2Field;
        
        private string is_adresField;
        
        private string unvaniField;
        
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
        public string carikisaadi {
            get {
                return this.carikisaadiField;
            }
            set {
                this.carikisaadiField = value;
                this.RaisePropertyChanged("carikisaadi");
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
        public decimal toplam_borc {
            get {
                return this.toplam_borcField;
            }
            set {
                this.toplam_borcField = value;
                this.RaisePropertyChanged("toplam_borc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_alacak {
            get {
                return this.toplam_alacakField;
            }
            set {
                this.toplam_alacakField = value;
                this.RaisePropertyChanged("toplam_alacak");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum2 {
            get {
                return this.kurum2Field;
            }
            set {
                this.kurum2Field = value;
                this.RaisePropertyChanged("kurum2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum3 {
            get {
                return this.kurum3Field;
            }
            set {
                this.kurum3Field = value;
                this.RaisePropertyChanged("kurum3");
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
        public decimal grup_bakiye {
            get {
                return this.grup_bakiyeField;
            }
            set {
                this.grup_bakiyeField = value;
                this.RaisePropertyChanged("grup_bakiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal grup_emanet {
            get {
                return this.grup_emanetField;
            }
            set {
                this.grup_emanetField = value;
                this.RaisePropertyChanged("grup_emanet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int grup_id {
            get {
                return this.grup_idField;
            }
            set {
                this.grup_idField = value;
                this.RaisePropertyChanged("grup_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grup_ismi {
            get {
                return this.grup_ismiField;
            }
            set {
                this.grup_ismiField = value;
                this.RaisePropertyChanged("grup_ismi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dogum_tarihi {
            get {
                return this.dogum_tarihiField;
            }
            set {
                this.dogum_tarihiField = value;
                this.RaisePropertyChanged("dogum_tarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_not {
            get {
                return this.hasta_notField;
            }
            set {
                this.hasta_notField = value;
                this.RaisePropertyChanged("hasta_not");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool hasta_not_varmi {
            get {
                return this.hasta_not_varmiField;
            }
            set {
                this.hasta_not_varmiField = value;
                this.RaisePropertyChanged("hasta_not_varmi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum1_id {
            get {
                return this.kurum1_idField;
            }
            set {
                this.kurum1_idField = value;
                this.RaisePropertyChanged("kurum1_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum2_id {
            get {
                return this.kurum2_idField;
            }
            set {
                this.kurum2_idField = value;
                this.RaisePropertyChanged("kurum2_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cinsiyeti {
            get {
                return this.cinsiyetiField;
            }
            set {
                this.cinsiyetiField = value;
                this.RaisePropertyChanged("cinsiyeti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public double yas {
            get {
                return this.yasField;
            }
            set {
                this.yasField = value;
                this.RaisePropertyChanged("yas");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pasif {
            get {
                return this.pasifField;
            }
            set {
                this.pasifField = value;
                this.RaisePropertyChanged("pasif");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres1 {
            get {
                return this.adres1Field;
            }
            set {
                this.adres1Field = value;
                this.RaisePropertyChanged("adres1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres2 {
            get {
                return this.adres2Field;
            }
            set {
                this.adres2Field = value;
                this.RaisePropertyChanged("adres2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string is_adres {
            get {
                return this.is_adresField;
            }
            set {
                this.is_adresField = value;
                this.RaisePropertyChanged("is_adres");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unvani {
            get {
                return this.unvaniField;
            }
            set {
                this.unvaniField = value;
                this.RaisePropertyChanged("unvani");
            }
        }
        
        public class ColumnNames
        {
            public const string cari_id = "cari_id";
            public const string carikisaadi = "carikisaadi";
            public const string kurum = "kurum";
            public const string tckn = "tckn";
            public const string gsm = "gsm";
            public const string tel = "tel";
            public const string emanet_tutar = "emanet_tutar";
            public const string toplam_borc = "toplam_borc";
            public const string toplam_alacak = "toplam_alacak";
            public const string kurum2 = "kurum2";
            public const string kurum3 = "kurum3";
            public const string adi = "adi";
            public const string soyadi = "soyadi";
            public const string grup_bakiye = "grup_bakiye";
           public const string grup_emanet = "grup_emanet";
            public const string grup_id = "grup_id";
            public const string grup_ismi = "grup_ismi";
            public const string dogum_tarihi = "dogum_tarihi";
            public const string hasta_not = "hasta_not";
            public const string hasta_not_varmi = "hasta_not_varmi";
            public const string kurum1_id = "kurum1_id";
            public const string kurum2_id = "kurum2_id";
            public const string cinsiyeti = "cinsiyeti";
            public const string yas = "yas";
            public const string pasif = "pasif";
            public const string adres1 = "adres1";
            public const string adres2 = "adres2";
            public const string is_adres = "is_adres";
            public const string unvani = "unvani";
        }
    }
}
