#pragma warning disable 1591
namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_dozaj_takip : DataBaseTypes {

        private int hasta_idField;
        
        private string recete_noField;
        
        private int ilac_idField;
        
        private System.DateTime recete_tarihiField;
        
        private System.DateTime ilac_alim_tarihiField;
        
        private System.DateTime verilebilecegi_tarihField;
        
        private int adetField;
        
        private string ilac_kullanimiField;
        
        private string islem_tipiField;
        
        private string rapor_teshisiField;
        
        private bool raporluField;
        
        private string medula_recete_turuField;
        
        private string tcknField;
        
        private string tel1Field;
        
        private string gsm1Field;
        
        private int kurum1Field;
        
        private int hasta_cari_grup_idField;
        
        private bool ozel_takipField;
        
        private bool pasifField;
        
        private string hasta_adiField;
        
        private string kurum_adiField;
        
        private decimal emanet_tutarField;
        
        private decimal toplam_borcField;
        
        private string erecete_noField;
        
        private int atilan_sms_sayisiField;
        
        private bool onay_verildimiField;
        
        private int arama_sayisiField;
        
        private string sgketkinkodField;
        
        private string urun_adiField;
        
        private System.DateTime dogum_tarihiField;


        private string hasta_notField;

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
        public string recete_no {
            get {
                return this.recete_noField;
            }
            set {
                this.recete_noField = value;
                RaisePropertyChanged("recete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ilac_id {
            get {
                return this.ilac_idField;
            }
            set {
                this.ilac_idField = value;
                RaisePropertyChanged("ilac_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarihi {
            get {
                return this.recete_tarihiField;
            }
            set {
                this.recete_tarihiField = value;
                RaisePropertyChanged("recete_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_alim_tarihi {
            get {
                return this.ilac_alim_tarihiField;
            }
            set {
                this.ilac_alim_tarihiField = value;
                RaisePropertyChanged("ilac_alim_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime verilebilecegi_tarih {
            get {
                return this.verilebilecegi_tarihField;
            }
            set {
                this.verilebilecegi_tarihField = value;
                RaisePropertyChanged("verilebilecegi_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int adet {
            get {
                return this.adetField;
            }
            set {
                this.adetField = value;
                RaisePropertyChanged("adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilac_kullanimi {
            get {
                return this.ilac_kullanimiField;
            }
            set {
                this.ilac_kullanimiField = value;
                RaisePropertyChanged("ilac_kullanimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rapor_teshisi {
            get {
                return this.rapor_teshisiField;
            }
            set {
                this.rapor_teshisiField = value;
                RaisePropertyChanged("rapor_teshisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool raporlu {
            get {
                return this.raporluField;
            }
            set {
                this.raporluField = value;
                RaisePropertyChanged("raporlu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_recete_turu {
            get {
                return this.medula_recete_turuField;
            }
            set {
                this.medula_recete_turuField = value;
                RaisePropertyChanged("medula_recete_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn {
            get {
                return this.tcknField;
            }
            set {
                this.tcknField = value;
                RaisePropertyChanged("tckn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel1 {
            get {
                return this.tel1Field;
            }
            set {
                this.tel1Field = value;
                RaisePropertyChanged("tel1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm1 {
            get {
                return this.gsm1Field;
            }
            set {
                this.gsm1Field = value;
                RaisePropertyChanged("gsm1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum1 {
            get {
                return this.kurum1Field;
            }
            set {
                this.kurum1Field = value;
                RaisePropertyChanged("kurum1");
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
        public bool ozel_takip {
            get {
                return this.ozel_takipField;
            }
            set {
                this.ozel_takipField = value;
                RaisePropertyChanged("ozel_takip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pasif {
            get {
                return this.pasifField;
            }
            set {
                this.pasifField = value;
                RaisePropertyChanged("pasif");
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
        public string kurum_adi {
            get {
                return this.kurum_adiField;
            }
            set {
                this.kurum_adiField = value;
                RaisePropertyChanged("kurum_adi");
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
        public string erecete_no {
            get {
                return this.erecete_noField;
            }
            set {
                this.erecete_noField = value;
                RaisePropertyChanged("erecete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int atilan_sms_sayisi {
            get {
                return this.atilan_sms_sayisiField;
            }
            set {
                this.atilan_sms_sayisiField = value;
                RaisePropertyChanged("atilan_sms_sayisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool onay_verildimi {
            get {
                return this.onay_verildimiField;
            }
            set {
                this.onay_verildimiField = value;
                RaisePropertyChanged("onay_verildimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int arama_sayisi {
            get {
                return this.arama_sayisiField;
            }
            set {
                this.arama_sayisiField = value;
                RaisePropertyChanged("arama_sayisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sgketkinkod {
            get {
                return this.sgketkinkodField;
            }
            set {
                this.sgketkinkodField = value;
                RaisePropertyChanged("sgketkinkod");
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
        public System.DateTime dogum_tarihi {
            get {
                return this.dogum_tarihiField;
            }
            set {
                this.dogum_tarihiField = value;
                RaisePropertyChanged("dogum_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_not {
            get {
                return this.hasta_notField;
            }
            set {
                this.hasta_notField = value;
                RaisePropertyChanged("hasta_not");
            }
        }

        public partial class ColumnNames
        {
            public const string hasta_id = "hasta_id";

            public const string recete_no = "recete_no";

            public const string ilac_id = "ilac_id";

            public const string recete_tarihi = "recete_tarihi";

            public const string ilac_alim_tarihi = "ilac_alim_tarihi";

            public const string verilebilecegi_tarih = "verilebilecegi_tarih";

            public const string adet = "adet";

            public const string ilac_kullanimi = "ilac_kullanimi";

            public const string islem_tipi = "islem_tipi";

            public const string rapor_teshisi = "rapor_teshisi";

            public const string raporlu = "raporlu";

            public const string medula_recete_turu = "medula_recete_turu";

            public const string tckn = "tckn";

            public const string tel1 = "tel1";

            public const string gsm1 = "gsm1";

            public const string kurum1 = "kurum1";

            public const string hasta_cari_grup_id = "hasta_cari_grup_id";

            public const string ozel_takip = "ozel_takip";

            public const string pasif = "pasif";

            public const string hasta_adi = "hasta_adi";

            public const string kurum_adi = "kurum_adi";

            public const string emanet_tutar = "emanet_tutar";

            public const string toplam_borc = "toplam_borc";

            public const string erecete_no = "erecete_no";

            public const string atilan_sms_sayisi = "atilan_sms_sayisi";

            public const string onay_verildimi = "onay_verildimi";

            public const string arama_sayisi = "arama_sayisi";

            public const string sgketkinkod = "sgketkinkod";

            public const string urun_adi = "urun_adi";

            public const string dogum_tarihi = "dogum_tarihi";

            public const string hasta_not = "hasta_not";
        }
    }
}
#pragma warning restore 1591
