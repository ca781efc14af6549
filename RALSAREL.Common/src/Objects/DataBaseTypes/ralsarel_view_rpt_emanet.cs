namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_rpt_emanet : DataBaseTypes {
        
        private long idField;
        
        private int satis_noField;
        
        private System.DateTime tarihField;
        
        private string kullaniciField;
        
        private int hasta_idField;
        
        private string hasta_adiField;
        
        private int urun_idField;
        
        private decimal tutarField;
        
        private decimal odemeField;
        
        private decimal kalanField;
        
        private System.DateTime vadeField;
        
        private string dosya_noField;
        
        private string telField;
        
        private string gsmField;
        
        private int kurum_idField;
        
        private int hasta_grupField;
        
        private string gtinField;
        
        private string seri_noField;
        
        private string parti_noField;
        
        private System.DateTime miadField;
        
        private decimal kamu_toplamField;
        
        private decimal emanet_tutarField;
        
        private decimal toplam_borcField;
        
        private int qr_code_idField;
        
        private int karekod_durumField;
        
        private int alis_fatura_kalem_idField;
        
        private int satis_fatura_kalem_idField;
        
        private bool alis_bildirimiField;
        
        private bool satis_bildirimiField;
        
        private int takas_idField;
        
        private int takas_tipiField;
        
        private bool takas_bildirimiField;
        
        private int emanet_idField;
        
        private bool stokta_miField;
        
        private int bulundugu_yerField;
        
        private int son_islem_its_kodField;
        
        private bool aktifField;
        
        private int alim_iade_kalem_idField;
        
        private bool alim_iade_bildirimiField;
        
        private string its_sonucField;
        
        private bool manuel_karekodField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_no {
            get {
                return this.satis_noField;
            }
            set {
                this.satis_noField = value;
                this.RaisePropertyChanged("satis_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                this.RaisePropertyChanged("tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici {
            get {
                return this.kullaniciField;
            }
            set {
                this.kullaniciField = value;
                this.RaisePropertyChanged("kullanici");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                this.RaisePropertyChanged("hasta_id");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal odeme {
            get {
                return this.odemeField;
            }
            set {
                this.odemeField = value;
                this.RaisePropertyChanged("odeme");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade {
            get {
                return this.vadeField;
            }
            set {
                this.vadeField = value;
                this.RaisePropertyChanged("vade");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dosya_no {
            get {
                return this.dosya_noField;
            }
            set {
                this.dosya_noField = value;
                this.RaisePropertyChanged("dosya_no");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_grup {
            get {
                return this.hasta_grupField;
            }
            set {
                this.hasta_grupField = value;
                this.RaisePropertyChanged("hasta_grup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gtin {
            get {
                return this.gtinField;
            }
            set {
                this.gtinField = value;
                this.RaisePropertyChanged("gtin");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seri_no {
            get {
                return this.seri_noField;
            }
            set {
                this.seri_noField = value;
                this.RaisePropertyChanged("seri_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string parti_no {
            get {
                return this.parti_noField;
            }
            set {
                this.parti_noField = value;
                this.RaisePropertyChanged("parti_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime miad {
            get {
                return this.miadField;
            }
            set {
                this.miadField = value;
                this.RaisePropertyChanged("miad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_toplam {
            get {
                return this.kamu_toplamField;
            }
            set {
                this.kamu_toplamField = value;
                this.RaisePropertyChanged("kamu_toplam");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id {
            get {
                return this.qr_code_idField;
            }
            set {
                this.qr_code_idField = value;
                this.RaisePropertyChanged("qr_code_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int karekod_durum {
            get {
                return this.karekod_durumField;
            }
            set {
                this.karekod_durumField = value;
                this.RaisePropertyChanged("karekod_durum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alis_fatura_kalem_id {
            get {
                return this.alis_fatura_kalem_idField;
            }
            set {
                this.alis_fatura_kalem_idField = value;
                this.RaisePropertyChanged("alis_fatura_kalem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_kalem_id {
            get {
                return this.satis_fatura_kalem_idField;
            }
            set {
                this.satis_fatura_kalem_idField = value;
                this.RaisePropertyChanged("satis_fatura_kalem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool alis_bildirimi {
            get {
                return this.alis_bildirimiField;
            }
            set {
                this.alis_bildirimiField = value;
                this.RaisePropertyChanged("alis_bildirimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool satis_bildirimi {
            get {
                return this.satis_bildirimiField;
            }
            set {
                this.satis_bildirimiField = value;
                this.RaisePropertyChanged("satis_bildirimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_id {
            get {
                return this.takas_idField;
            }
            set {
                this.takas_idField = value;
                this.RaisePropertyChanged("takas_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_tipi {
            get {
                return this.takas_tipiField;
            }
            set {
                this.takas_tipiField = value;
                this.RaisePropertyChanged("takas_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool takas_bildirimi {
            get {
                return this.takas_bildirimiField;
            }
            set {
                this.takas_bildirimiField = value;
                this.RaisePropertyChanged("takas_bildirimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int emanet_id {
            get {
                return this.emanet_idField;
            }
            set {
                this.emanet_idField = value;
                this.RaisePropertyChanged("emanet_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool stokta_mi {
            get {
                return this.stokta_miField;
            }
            set {
                this.stokta_miField = value;
                this.RaisePropertyChanged("stokta_mi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bulundugu_yer {
            get {
                return this.bulundugu_yerField;
            }
            set {
                this.bulundugu_yerField = value;
                this.RaisePropertyChanged("bulundugu_yer");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int son_islem_its_kod {
            get {
                return this.son_islem_its_kodField;
            }
            set {
                this.son_islem_its_kodField = value;
                this.RaisePropertyChanged("son_islem_its_kod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif {
            get {
                return this.aktifField;
            }
            set {
                this.aktifField = value;
                this.RaisePropertyChanged("aktif");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alim_iade_kalem_id {
            get {
                return this.alim_iade_kalem_idField;
            }
            set {
                this.alim_iade_kalem_idField = value;
                this.RaisePropertyChanged("alim_iade_kalem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool alim_iade_bildirimi {
            get {
                return this.alim_iade_bildirimiField;
            }
            set {
                this.alim_iade_bildirimiField = value;
                this.RaisePropertyChanged("alim_iade_bildirimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string its_sonuc {
            get {
                return this.its_sonucField;
            }
            set {
                this.its_sonucField = value;
                this.RaisePropertyChanged("its_sonuc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool manuel_karekod {
            get {
                return this.manuel_karekodField;
            }
            set {
                this.manuel_karekodField = value;
                this.RaisePropertyChanged("manuel_karekod");
            }
        }
        
        public class ColumnNames
        {
            public const string id = "id" ;
            public const string satis_no = "satis_no" ;
            public const string tarih = "tarih" ;
            public const string kullanici = "kullanici" ;
            public const string hasta_id = "hasta_id" ;
            public const string hasta_adi = "hasta_adi" ;
            public const string urun_id = "urun_id" ;
            public const string tutar = "tutar" ;
            public const string odeme = "odeme" ;
            public const string kalan = "kalan" ;
            public const string vade = "vade" ;
            public const string dosya_no = "dosya_no" ;
            public const string tel = "tel" ;
            public const string gsm = "gsm" ;
            public const string kurum_id = "kurum_id" ;
            public const string hasta_grup = "hasta_grup" ;
            public const string gtin = "gtin" ;
            public const string seri_no = "seri_no" ;
            public const string parti_no = "parti_no" ;
            public const string miad = "miad" ;
            public const string kamu_toplam = "kamu_toplam" ;
            public const string emanet_tutar = "emanet_tutar" ;
            public const string toplam_borc = "toplam_borc" ;
            public const string qr_code_id = "qr_code_id" ;
            public const string karekod_durum = "karekod_durum" ;
            public const string alis_fatura_kalem_id = "alis_fatura_kalem_id" ;
            public const string satis_fatura_kalem_id = "satis_fatura_kalem_id" ;
            public const string alis_bildirimi = "alis_bildirimi" ;
            public const string satis_bildirimi = "satis_bildirimi" ;
            public const string takas_id = "takas_id" ;
            public const string takas_tipi = "takas_tipi" ;
            public const string takas_bildirimi = "takas_bildirimi" ;
            public const string emanet_id = "emanet_id" ;
            public const string stokta_mi = "stokta_mi" ;
            public const string bulundugu_yer = "bulundugu_yer" ;
            public const string son_islem_its_kod = "son_islem_its_kod" ;
            public const string aktif = "aktif" ;
            public const string alim_iade_kalem_id = "alim_iade_kalem_id" ;
            public const string alim_iade_bildirimi = "alim_iade_bildirimi" ;
            public const string its_sonuc = "its_sonuc" ;
            public const string manuel_karekod = "manuel_karekod" ;
        }
    }
}
