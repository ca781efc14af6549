namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_mustahzar_temel : DataBaseTypes {
        
        private int urun_idField;
        
        private string urun_barkodField;
        
        private string urun_adiField;
        
        private decimal ilac_kdv_oranField;
        
        private decimal depocu_fiyatField;
        
        private decimal eczane_fiyatField;
        
        private int stok_miktariField;
        
        private decimal kk_iskontosuField;
        
        private int ilac_tipiField;
        
        private decimal kamu_fiyatField;
        
        private decimal karliliga_tabi_birim_maliyetField;
        
        private bool karekod_bildirimi_zorunluField;
        
        private decimal kullanici_fiyat_1Field;
        
        private System.DateTime kullanici_fiyat_1_son_tarihField;
        
        private decimal kullanici_fiyat_2Field;
        
        private System.DateTime kullanici_fiyat_2_son_tarihField;
        
        private int firma_idField;
        
        private bool satis_listesi_aktifField;
        
        private string uparamsField;
        
        private string oparamsField;
        
        private int olcuField;
        
        private string kamu_koduField;
        
        private decimal birimoranField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod {
            get {
                return this.urun_barkodField;
            }
            set {
                this.urun_barkodField = value;
                this.RaisePropertyChanged("urun_barkod");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                this.RaisePropertyChanged("urun_adi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ilac_kdv_oran {
            get {
                return this.ilac_kdv_oranField;
            }
            set {
                this.ilac_kdv_oranField = value;
                this.RaisePropertyChanged("ilac_kdv_oran");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyat {
            get {
                return this.depocu_fiyatField;
            }
            set {
                this.depocu_fiyatField = value;
                this.RaisePropertyChanged("depocu_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_fiyat {
            get {
                return this.eczane_fiyatField;
            }
            set {
                this.eczane_fiyatField = value;
                this.RaisePropertyChanged("eczane_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int stok_miktari {
            get {
                return this.stok_miktariField;
            }
            set {
                this.stok_miktariField = value;
                this.RaisePropertyChanged("stok_miktari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu {
            get {
                return this.kk_iskontosuField;
            }
            set {
                this.kk_iskontosuField = value;
                this.RaisePropertyChanged("kk_iskontosu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ilac_tipi {
            get {
                return this.ilac_tipiField;
            }
            set {
                this.ilac_tipiField = value;
                this.RaisePropertyChanged("ilac_tipi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_fiyat {
            get {
                return this.kamu_fiyatField;
            }
            set {
                this.kamu_fiyatField = value;
                this.RaisePropertyChanged("kamu_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal karliliga_tabi_birim_maliyet {
            get {
                return this.karliliga_tabi_birim_maliyetField;
            }
            set {
                this.karliliga_tabi_birim_maliyetField = value;
                this.RaisePropertyChanged("karliliga_tabi_birim_maliyet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool karekod_bildirimi_zorunlu {
            get {
                return this.karekod_bildirimi_zorunluField;
            }
            set {
                this.karekod_bildirimi_zorunluField = value;
                this.RaisePropertyChanged("karekod_bildirimi_zorunlu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kullanici_fiyat_1 {
            get {
                return this.kullanici_fiyat_1Field;
            }
            set {
                this.kullanici_fiyat_1Field = value;
                this.RaisePropertyChanged("kullanici_fiyat_1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kullanici_fiyat_1_son_tarih {
            get {
                return this.kullanici_fiyat_1_son_tarihField;
            }
            set {
                this.kullanici_fiyat_1_son_tarihField = value;
                this.RaisePropertyChanged("kullanici_fiyat_1_son_tarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kullanici_fiyat_2 {
            get {
                return this.kullanici_fiyat_2Field;
            }
            set {
                this.kullanici_fiyat_2Field = value;
                this.RaisePropertyChanged("kullanici_fiyat_2");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kullanici_fiyat_2_son_tarih {
            get {
                return this.kullanici_fiyat_2_son_tarihField;
            }
            set {
                this.kullanici_fiyat_2_son_tarihField = value;
                this.RaisePropertyChanged("kullanici_fiyat_2_son_tarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int firma_id {
            get {
                return this.firma_idField;
            }
            set {
                this.firma_idField = value;
                this.RaisePropertyChanged("firma_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool satis_listesi_aktif {
            get {
                return this.satis_listesi_aktifField;
            }
            set {
                this.satis_listesi_aktifField = value;
                this.RaisePropertyChanged("satis_listesi_aktif");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uparams {
            get {
                return this.uparamsField;
            }
            set {
                this.uparamsField = value;
                this.RaisePropertyChanged("uparams");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string oparams {
            get {
                return this.oparamsField;
            }
            set {
                this.oparamsField = value;
                this.RaisePropertyChanged("oparams");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int olcu {
            get {
                return this.olcuField;
            }
            set {
                this.olcuField = value;
                this.RaisePropertyChanged("olcu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kamu_kodu {
            get {
                return this.kamu_koduField;
            }
            set {
                this.kamu_koduField = value;
                this.RaisePropertyChanged("kamu_kodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birimoran {
            get {
                return this.birimoranField;
            }
            set {
                this.birimoranField = value;
                this.RaisePropertyChanged("birimoran");
            }
        }

        public ralsarel_view_mustahzar_temel(){}
        /// <remarks/>
        public partial class ColumnNames {

            public const string urun_id = "urun_id";

            public const string urun_barkod = "urun_barkod";

            public const string urun_adi = "urun_adi";

            public const string ilac_kdv_oran = "ilac_kdv_oran";

            public const string depocu_fiyat = "depocu_fiyat";

            public const string eczane_fiyat = "eczane_fiyat";

            public const string stok_miktari = "stok_miktari";

            public const string kk_iskontosu = "kk_iskontosu";

            public const string ilac_tipi = "ilac_tipi";

            public const string kamu_fiyat = "kamu_fiyat";

            public const string karliliga_tabi_birim_maliyet = "karliliga_tabi_birim_maliyet";

            public const string karekod_bildirimi_zorunlu = "karekod_bildirimi_zorunlu";

            public const string kullanici_fiyat_1 = "kullanici_fiyat_1";

            public const string kullanici_fiyat_1_son_tarih = "kullanici_fiyat_1_son_tarih";

            public const string kullanici_fiyat_2 = "kullanici_fiyat_2";

            public const string kullanici_fiyat_2_son_tarih = "kullanici_fiyat_2_son_tarih";

            public const string firma_id = "firma_id";

            public const string satis_listesi_aktif = "satis_listesi_aktif";

            public const string uparams = "uparams";

            public const string oparams = "oparams";

            public const string olcu = "olcu";

            public const string kamu_kodu = "kamu_kodu";

            public const string birimoran = "birimoran";
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_takas_fatura_kalem : DataBaseTypes {
        
        private int idField;
        
        private int fatura_idField;
        
        private System.DateTime islem_tarihiField;
        
        private int eczane_idField;
        
        private string eczaneadiField;
        
        private string urun_barkodField;
        
        private int urun_idField;
        
        private string urun_adiField;
        
        private string islem_sahibiField;
        
        private int takas_tipiField;
        
        private string takas_durumField;
        
        private int adetField;
        
        private int mf_adetField;
        
        private int toplam_adetField;
        
        private string adet_aciklamaField;
        
        private decimal kdv_oranField;
        
        private decimal secili_net_fiyatField;
        
        private decimal secili_brut_fiyatField;
        
        private decimal secili_toplam_net_fiyatField;
        
        private decimal secili_toplam_brut_fiyatField;
        
        private decimal depocu_net_fiyatField;
        
        private decimal depocu_brut_fiyatField;
        
        private decimal depocu_toplam_net_fiyatField;
        
        private decimal depocu_toplam_brut_fiyatField;
        
        private decimal psf_net_fiyatField;
        
        private decimal psf_brut_fiyatField;
        
        private decimal psf_toplam_net_fiyatField;
        
        private decimal psf_toplam_brut_fiyatField;
        
        private decimal kamu_net_fiyatField;
        
        private decimal kamu_brut_fiyatField;
        
        private decimal kamu_toplam_net_fiyatField;
        
        private decimal kamu_toplam_brut_fiyatField;
        
        private decimal son_alim_net_fiyatField;
        
        private decimal son_alim_brut_fiyatField;
        
        private long toplam_mutabakatField;
        
        private decimal net_birim_maliyetField;
        
        private decimal brut_birim_maliyetField;
        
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
        public int fatura_id {
            get {
                return this.fatura_idField;
            }
            set {
                this.fatura_idField = value;
                this.RaisePropertyChanged("fatura_id");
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
                this.RaisePropertyChanged("islem_tarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int eczane_id {
            get {
                return this.eczane_idField;
            }
            set {
                this.eczane_idField = value;
                this.RaisePropertyChanged("eczane_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eczaneadi {
            get {
                return this.eczaneadiField;
            }
            set {
                this.eczaneadiField = value;
                this.RaisePropertyChanged("eczaneadi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod {
            get {
                return this.urun_barkodField;
            }
            set {
                this.urun_barkodField = value;
                this.RaisePropertyChanged("urun_barkod");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                this.RaisePropertyChanged("urun_adi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_sahibi {
            get {
                return this.islem_sahibiField;
            }
            set {
                this.islem_sahibiField = value;
                this.RaisePropertyChanged("islem_sahibi");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string takas_durum {
            get {
                return this.takas_durumField;
            }
            set {
                this.takas_durumField = value;
                this.RaisePropertyChanged("takas_durum");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int adet {
            get {
                return this.adetField;
            }
            set {
                this.adetField = value;
                this.RaisePropertyChanged("adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mf_adet {
            get {
                return this.mf_adetField;
            }
            set {
                this.mf_adetField = value;
                this.RaisePropertyChanged("mf_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int toplam_adet {
            get {
                return this.toplam_adetField;
            }
            set {
                this.toplam_adetField = value;
                this.RaisePropertyChanged("toplam_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adet_aciklama {
            get {
                return this.adet_aciklamaField;
            }
            set {
                this.adet_aciklamaField = value;
                this.RaisePropertyChanged("adet_aciklama");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_oran {
            get {
                return this.kdv_oranField;
            }
            set {
                this.kdv_oranField = value;
                this.RaisePropertyChanged("kdv_oran");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal secili_net_fiyat {
            get {
                return this.secili_net_fiyatField;
            }
            set {
                this.secili_net_fiyatField = value;
                this.RaisePropertyChanged("secili_net_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal secili_brut_fiyat {
            get {
                return this.secili_brut_fiyatField;
            }
            set {
                this.secili_brut_fiyatField = value;
                this.RaisePropertyChanged("secili_brut_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal secili_toplam_net_fiyat {
            get {
                return this.secili_toplam_net_fiyatField;
            }
            set {
                this.secili_toplam_net_fiyatField = value;
                this.RaisePropertyChanged("secili_toplam_net_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal secili_toplam_brut_fiyat {
            get {
                return this.secili_toplam_brut_fiyatField;
            }
            set {
                this.secili_toplam_brut_fiyatField = value;
                this.RaisePropertyChanged("secili_toplam_brut_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_net_fiyat {
            get {
                return this.depocu_net_fiyatField;
            }
            set {
                this.depocu_net_fiyatField = value;
                this.RaisePropertyChanged("depocu_net_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_brut_fiyat {
            get {
                return this.depocu_brut_fiyatField;
            }
            set {
                this.depocu_brut_fiyatField = value;
                this.RaisePropertyChanged("depocu_brut_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_toplam_net_fiyat {
            get {
                return this.depocu_toplam_net_fiyatField;
            }
            set {
                this.depocu_toplam_net_fiyatField = value;
                this.RaisePropertyChanged("depocu_toplam_net_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_toplam_brut_fiyat {
            get {
                return this.depocu_toplam_brut_fiyatField;
            }
            set {
                this.depocu_toplam_brut_fiyatField = value;
                this.RaisePropertyChanged("depocu_toplam_brut_fiyat");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_net_fiyat {
            get {
                return this.psf_net_fiyatField;
            }
            set {
                this.psf_net_fiyatField = value;
                this.RaisePropertyChanged("psf_net_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_brut_fiyat {
            get {
                return this.psf_brut_fiyatField;
            }
            set {
                this.psf_brut_fiyatField = value;
                this.RaisePropertyChanged("psf_brut_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_toplam_net_fiyat {
            get {
                return this.psf_toplam_net_fiyatField;
            }
            set {
                this.psf_toplam_net_fiyatField = value;
                this.RaisePropertyChanged("psf_toplam_net_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_toplam_brut_fiyat {
            get {
                return this.psf_toplam_brut_fiyatField;
            }
            set {
                this.psf_toplam_brut_fiyatField = value;
                this.RaisePropertyChanged("psf_toplam_brut_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_net_fiyat {
            get {
                return this.kamu_net_fiyatField;
            }
            set {
                this.kamu_net_fiyatField = value;
                this.RaisePropertyChanged("kamu_net_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_brut_fiyat {
            get {
                return this.kamu_brut_fiyatField;
            }
            set {
                this.kamu_brut_fiyatField = value;
                this.RaisePropertyChanged("kamu_brut_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_toplam_net_fiyat {
            get {
                return this.kamu_toplam_net_fiyatField;
            }
            set {
                this.kamu_toplam_net_fiyatField = value;
                this.RaisePropertyChanged("kamu_toplam_net_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_toplam_brut_fiyat {
            get {
                return this.kamu_toplam_brut_fiyatField;
            }
            set {
                this.kamu_toplam_brut_fiyatField = value;
                this.RaisePropertyChanged("kamu_toplam_brut_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal son_alim_net_fiyat {
            get {
                return this.son_alim_net_fiyatField;
            }
            set {
                this.son_alim_net_fiyatField = value;
                this.RaisePropertyChanged("son_alim_net_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal son_alim_brut_fiyat {
            get {
                return this.son_alim_brut_fiyatField;
            }
            set {
                this.son_alim_brut_fiyatField = value;
                this.RaisePropertyChanged("son_alim_brut_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long toplam_mutabakat {
            get {
                return this.toplam_mutabakatField;
            }
            set {
                this.toplam_mutabakatField = value;
                this.RaisePropertyChanged("toplam_mutabakat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal net_birim_maliyet {
            get {
                return this.net_birim_maliyetField;
            }
            set {
                this.net_birim_maliyetField = value;
                this.RaisePropertyChanged("net_birim_maliyet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal brut_birim_maliyet {
            get {
                return this.brut_birim_maliyetField;
            }
            set {
                this.brut_birim_maliyetField = value;
                this.RaisePropertyChanged("brut_birim_maliyet");
            }
        }
        
        public ralsarel_view_takas_fatura_kalem(){}

        /// <remarks/>
        public partial class ColumnNames {

            public const string id = "id";

            public const string fatura_id = "fatura_id";

            public const string islem_tarihi = "islem_tarihi";

            public const string eczane_id = "eczane_id";

            public const string eczaneadi = "eczaneadi";

            public const string urun_barkod = "urun_barkod";

            public const string urun_id = "urun_id";

            public const string urun_adi = "urun_adi";

            public const string islem_sahibi = "islem_sahibi";

            public const string takas_tipi = "takas_tipi";

            public const string takas_durum = "takas_durum";

            public const string adet = "adet";

            public const string mf_adet = "mf_adet";

            public const string toplam_adet = "toplam_adet";

            public const string adet_aciklama = "adet_aciklama";

            public const string kdv_oran = "kdv_oran";

            public const string secili_net_fiyat = "secili_net_fiyat";

            public const string secili_brut_fiyat = "secili_brut_fiyat";

            public const string secili_toplam_net_fiyat = "secili_toplam_net_fiyat";

            public const string secili_toplam_brut_fiyat = "secili_toplam_brut_fiyat";

            public const string depocu_net_fiyat = "depocu_net_fiyat";

            public const string depocu_brut_fiyat = "depocu_brut_fiyat";

            public const string depocu_toplam_net_fiyat = "depocu_toplam_net_fiyat";

            public const string depocu_toplam_brut_fiyat = "depocu_toplam_brut_fiyat";

            public const string psf_net_fiyat = "psf_net_fiyat";

            public const string psf_brut_fiyat = "psf_brut_fiyat";

            public const string psf_toplam_net_fiyat = "psf_toplam_net_fiyat";

            public const string psf_toplam_brut_fiyat = "psf_toplam_brut_fiyat";

            public const string kamu_net_fiyat = "kamu_net_fiyat";

            public const string kamu_brut_fiyat = "kamu_brut_fiyat";

            public const string kamu_toplam_net_fiyat = "kamu_toplam_net_fiyat";

            public const string kamu_toplam_brut_fiyat = "kamu_toplam_brut_fiyat";

            public const string son_alim_net_fiyat = "son_alim_net_fiyat";

            public const string son_alim_brut_fiyat = "son_alim_brut_fiyat";

            public const string toplam_mutabakat = "toplam_mutabakat";

            public const string net_birim_maliyet = "net_birim_maliyet";

            public const string brut_birim_maliyet = "brut_birim_maliyet";
        }
    }
}
