namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_alis_ozet_miad : RALSAREL.Common.Objects.DataBaseTypes.DataBaseTypes {
        
        private System.DateTime fatura_tarihField;
        
        private int urun_idField;
        
        private string depoadiField;
        
        private string fatura_noField;
        
        private int mal_adetField;
        
        private int mal_fazlasi_adetField;
        
        private decimal toplam_depocuField;
        
        private decimal kk_iskontosu_tutarField;
        
        private decimal kdv_tutarField;
        
        private decimal aidiet_iskonto_tutarField;
        
        private decimal ticari_iskonto_tutarField;
        
        private decimal ozel_iskonto_tutarField;
        
        private decimal kampanya_iskontosu_tutarField;
        
        private decimal toplam_iskonto_tutarField;
        
        private decimal toplam_net_tutarField;
        
        private decimal satir_tutariField;
        
        private bool kki_farki_varField;
        
        private short fiyat_farkiField;
        
        private decimal kk_iskontosu_oraniField;
        
        private decimal depocu_fiyatiField;
        
        private string urun_adiField;
        
        private string urun_barkodField;
        
        private int firma_idField;
        
        private string recete_tipiField;
        
        private int urun_grupField;
        
        private System.DateTime vade_tarihiField;
        
        private int depo_idField;
        
        private decimal imalatci_fiyatField;
        
        private int ilac_tipiField;
        
        private decimal karliliga_tabi_birim_maliyetField;

        private System.DateTime minField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fatura_tarih {
            get {
                return this.fatura_tarihField;
            }
            set {
                this.fatura_tarihField = value;
                this.RaisePropertyChanged("fatura_tarih");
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
        public string depoadi {
            get {
                return this.depoadiField;
            }
            set {
                this.depoadiField = value;
                this.RaisePropertyChanged("depoadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no {
            get {
                return this.fatura_noField;
            }
            set {
                this.fatura_noField = value;
                this.RaisePropertyChanged("fatura_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mal_adet {
            get {
                return this.mal_adetField;
            }
            set {
                this.mal_adetField = value;
                this.RaisePropertyChanged("mal_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mal_fazlasi_adet {
            get {
                return this.mal_fazlasi_adetField;
            }
            set {
                this.mal_fazlasi_adetField = value;
                this.RaisePropertyChanged("mal_fazlasi_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_depocu {
            get {
                return this.toplam_depocuField;
            }
            set {
                this.toplam_depocuField = value;
                this.RaisePropertyChanged("toplam_depocu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu_tutar {
            get {
                return this.kk_iskontosu_tutarField;
            }
            set {
                this.kk_iskontosu_tutarField = value;
                this.RaisePropertyChanged("kk_iskontosu_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_tutar {
            get {
                return this.kdv_tutarField;
            }
            set {
                this.kdv_tutarField = value;
                this.RaisePropertyChanged("kdv_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal aidiet_iskonto_tutar {
            get {
                return this.aidiet_iskonto_tutarField;
            }
            set {
                this.aidiet_iskonto_tutarField = value;
                this.RaisePropertyChanged("aidiet_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ticari_iskonto_tutar {
            get {
                return this.ticari_iskonto_tutarField;
            }
            set {
                this.ticari_iskonto_tutarField = value;
                this.RaisePropertyChanged("ticari_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_iskonto_tutar {
            get {
                return this.ozel_iskonto_tutarField;
            }
            set {
                this.ozel_iskonto_tutarField = value;
                this.RaisePropertyChanged("ozel_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontosu_tutar {
            get {
                return this.kampanya_iskontosu_tutarField;
            }
            set {
                this.kampanya_iskontosu_tutarField = value;
                this.RaisePropertyChanged("kampanya_iskontosu_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_iskonto_tutar {
            get {
                return this.toplam_iskonto_tutarField;
            }
            set {
                this.toplam_iskonto_tutarField = value;
                this.RaisePropertyChanged("toplam_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net_tutar {
            get {
                return this.toplam_net_tutarField;
            }
            set {
                this.toplam_net_tutarField = value;
                this.RaisePropertyChanged("toplam_net_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_tutari {
            get {
                return this.satir_tutariField;
            }
            set {
                this.satir_tutariField = value;
                this.RaisePropertyChanged("satir_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kki_farki_var {
            get {
                return this.kki_farki_varField;
            }
            set {
                this.kki_farki_varField = value;
                this.RaisePropertyChanged("kki_farki_var");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short fiyat_farki {
            get {
                return this.fiyat_farkiField;
            }
            set {
                this.fiyat_farkiField = value;
                this.RaisePropertyChanged("fiyat_farki");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu_orani {
            get {
                return this.kk_iskontosu_oraniField;
            }
            set {
                this.kk_iskontosu_oraniField = value;
                this.RaisePropertyChanged("kk_iskontosu_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyati {
            get {
                return this.depocu_fiyatiField;
            }
            set {
                this.depocu_fiyatiField = value;
                this.RaisePropertyChanged("depocu_fiyati");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_tipi {
            get {
                return this.recete_tipiField;
            }
            set {
                this.recete_tipiField = value;
                this.RaisePropertyChanged("recete_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_grup {
            get {
                return this.urun_grupField;
            }
            set {
                this.urun_grupField = value;
                this.RaisePropertyChanged("urun_grup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi {
            get {
                return this.vade_tarihiField;
            }
            set {
                this.vade_tarihiField = value;
                this.RaisePropertyChanged("vade_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int depo_id {
            get {
                return this.depo_idField;
            }
            set {
                this.depo_idField = value;
                this.RaisePropertyChanged("depo_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal imalatci_fiyat {
            get {
                return this.imalatci_fiyatField;
            }
            set {
                this.imalatci_fiyatField = value;
                this.RaisePropertyChanged("imalatci_fiyat");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
                this.RaisePropertyChanged("min");
            }
        }
        
        public partial class ColumnNames {
            
            public const string fatura_tarih = "fatura_tarih";
            
            public const string urun_id = "urun_id";
            
            public const string depoadi = "depoadi";
            
            public const string fatura_no = "fatura_no";
            
            public const string mal_adet = "mal_adet";
            
            public const string mal_fazlasi_adet = "mal_fazlasi_adet";
            
            public const string toplam_depocu = "toplam_depocu";
            
            public const string kk_iskontosu_tutar = "kk_iskontosu_tutar";
            
            public const string kdv_tutar = "kdv_tutar";
            
            public const string aidiet_iskonto_tutar = "aidiet_iskonto_tutar";
            
            public const string ticari_iskonto_tutar = "ticari_iskonto_tutar";
            
            public const string ozel_iskonto_tutar = "ozel_iskonto_tutar";
            
            public const string kampanya_iskontosu_tutar = "kampanya_iskontosu_tutar";
            
            public const string toplam_iskonto_tutar = "toplam_iskonto_tutar";
            
            public const string toplam_net_tutar = "toplam_net_tutar";
            
            public const string satir_tutari = "satir_tutari";
            
            public const string kki_farki_var = "kki_farki_var";
            
            public const string fiyat_farki = "fiyat_farki";
            
            public const string kk_iskontosu_orani = "kk_iskontosu_orani";
            
            public const string depocu_fiyati = "depocu_fiyati";
            
            public const string urun_adi = "urun_adi";
            
            public const string urun_barkod = "urun_barkod";
            
            public const string firma_id = "firma_id";
            
            public const string recete_tipi = "recete_tipi";
            
            public const string urun_grup = "urun_grup";
            
            public const string vade_tarihi = "vade_tarihi";
            
            public const string depo_id = "depo_id";
            
            public const string imalatci_fiyat = "imalatci_fiyat";
            
            public const string ilac_tipi = "ilac_tipi";
            
            public const string karliliga_tabi_birim_maliyet = "karliliga_tabi_birim_maliyet";
            
            public const string min = "min";
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_satis_aylik_ozet_bilgi : RALSAREL.Common.Objects.DataBaseTypes.DataBaseTypes {
        
        private long verilen_adetField;
        
        private decimal genel_iskonto_sonrasi_toplam_brut_tutarField;
        
        private decimal satir_iskontosu_oranField;
        
        private decimal satir_iskontosu_tutarField;
        
        private decimal gecerli_toplam_psfField;
        
        private decimal gecerli_toplam_kamuField;
        
        private decimal secilmis_satis_fiyatiField;
        
        private decimal iskonto_sonrasi_net_tutarField;
        
        private decimal urun_karlilikField;
        
        private string grupadiField;
        
        private int urun_grup_idField;
        
        private int parentidField;
        
        private string satis_tarih_ayField;
        
        private int islem_tipiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long verilen_adet {
            get {
                return this.verilen_adetField;
            }
            set {
                this.verilen_adetField = value;
                this.RaisePropertyChanged("verilen_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal genel_iskonto_sonrasi_toplam_brut_tutar {
            get {
                return this.genel_iskonto_sonrasi_toplam_brut_tutarField;
            }
            set {
                this.genel_iskonto_sonrasi_toplam_brut_tutarField = value;
                this.RaisePropertyChanged("genel_iskonto_sonrasi_toplam_brut_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontosu_oran {
            get {
                return this.satir_iskontosu_oranField;
            }
            set {
                this.satir_iskontosu_oranField = value;
                this.RaisePropertyChanged("satir_iskontosu_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontosu_tutar {
            get {
                return this.satir_iskontosu_tutarField;
            }
            set {
                this.satir_iskontosu_tutarField = value;
                this.RaisePropertyChanged("satir_iskontosu_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_toplam_psf {
            get {
                return this.gecerli_toplam_psfField;
            }
            set {
                this.gecerli_toplam_psfField = value;
                this.RaisePropertyChanged("gecerli_toplam_psf");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_toplam_kamu {
            get {
                return this.gecerli_toplam_kamuField;
            }
            set {
                this.gecerli_toplam_kamuField = value;
                this.RaisePropertyChanged("gecerli_toplam_kamu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal secilmis_satis_fiyati {
            get {
                return this.secilmis_satis_fiyatiField;
            }
            set {
                this.secilmis_satis_fiyatiField = value;
                this.RaisePropertyChanged("secilmis_satis_fiyati");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal iskonto_sonrasi_net_tutar {
            get {
                return this.iskonto_sonrasi_net_tutarField;
            }
            set {
                this.iskonto_sonrasi_net_tutarField = value;
                this.RaisePropertyChanged("iskonto_sonrasi_net_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_karlilik {
            get {
                return this.urun_karlilikField;
            }
            set {
                this.urun_karlilikField = value;
                this.RaisePropertyChanged("urun_karlilik");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grupadi {
            get {
                return this.grupadiField;
            }
            set {
                this.grupadiField = value;
                this.RaisePropertyChanged("grupadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_grup_id {
            get {
                return this.urun_grup_idField;
            }
            set {
                this.urun_grup_idField = value;
                this.RaisePropertyChanged("urun_grup_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int parentid {
            get {
                return this.parentidField;
            }
            set {
                this.parentidField = value;
                this.RaisePropertyChanged("parentid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satis_tarih_ay {
            get {
                return this.satis_tarih_ayField;
            }
            set {
                this.satis_tarih_ayField = value;
                this.RaisePropertyChanged("satis_tarih_ay");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                this.RaisePropertyChanged("islem_tipi");
            }
        }
        
        public partial class ColumnNames {
            
            public const string verilen_adet = "verilen_adet";
            
            public const string genel_iskonto_sonrasi_toplam_brut_tutar = "genel_iskonto_sonrasi_toplam_brut_tutar";
            
            public const string satir_iskontosu_oran = "satir_iskontosu_oran";
            
            public const string satir_iskontosu_tutar = "satir_iskontosu_tutar";
            
            public const string gecerli_toplam_psf = "gecerli_toplam_psf";
            
            public const string gecerli_toplam_kamu = "gecerli_toplam_kamu";
            
            public const string secilmis_satis_fiyati = "secilmis_satis_fiyati";
            
            public const string iskonto_sonrasi_net_tutar = "iskonto_sonrasi_net_tutar";
            
            public const string urun_karlilik = "urun_karlilik";
            
            public const string grupadi = "grupadi";
            
            public const string urun_grup_id = "urun_grup_id";
            
            public const string parentid = "parentid";
            
            public const string satis_tarih_ay = "satis_tarih_ay";
            
            public const string islem_tipi = "islem_tipi";
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_rpt_envanter_takip : RALSAREL.Common.Objects.DataBaseTypes.DataBaseTypes {
        
        private int idField;
        
        private int urun_idField;
        
        private string urun_adiField;

        private string islem_tipiField;
        
        private int alis_kalem_idField;
        
        private int satis_kalem_idField;
        
        private int urun_miktarField;
        
        private decimal urun_birim_maliyetField;
        
        private decimal urun_toplam_maliyetField;
        
        private int islem_sonrasi_toplam_envanter_adetField;
        
        private decimal islem_sonrasi_toplam_envanter_tutarField;
        
        private System.DateTime islem_tarihiField;

        private decimal envanter_birim_maliyetField;

        private int fiili_stokField;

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
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                this.RaisePropertyChanged("urun_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                this.RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alis_kalem_id {
            get {
                return this.alis_kalem_idField;
            }
            set {
                this.alis_kalem_idField = value;
                this.RaisePropertyChanged("alis_kalem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_kalem_id {
            get {
                return this.satis_kalem_idField;
            }
            set {
                this.satis_kalem_idField = value;
                this.RaisePropertyChanged("satis_kalem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_miktar {
            get {
                return this.urun_miktarField;
            }
            set {
                this.urun_miktarField = value;
                this.RaisePropertyChanged("urun_miktar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_birim_maliyet {
            get {
                return this.urun_birim_maliyetField;
            }
            set {
                this.urun_birim_maliyetField = value;
                this.RaisePropertyChanged("urun_birim_maliyet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_toplam_maliyet {
            get {
                return this.urun_toplam_maliyetField;
            }
            set {
                this.urun_toplam_maliyetField = value;
                this.RaisePropertyChanged("urun_toplam_maliyet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_sonrasi_toplam_envanter_adet {
            get {
                return this.islem_sonrasi_toplam_envanter_adetField;
            }
            set {
                this.islem_sonrasi_toplam_envanter_adetField = value;
                this.RaisePropertyChanged("islem_sonrasi_toplam_envanter_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal islem_sonrasi_toplam_envanter_tutar {
            get {
                return this.islem_sonrasi_toplam_envanter_tutarField;
            }
            set {
                this.islem_sonrasi_toplam_envanter_tutarField = value;
                this.RaisePropertyChanged("islem_sonrasi_toplam_envanter_tutar");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal envanter_birim_maliyet {
            get {
                return this.envanter_birim_maliyetField;
            }
            set {
                this.envanter_birim_maliyetField = value;
                this.RaisePropertyChanged("envanter_birim_maliyet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fiili_stok {
            get {
                return this.fiili_stokField;
            }
            set {
                this.fiili_stokField = value;
                this.RaisePropertyChanged("fiili_stok");
            }
        }

        public partial class ColumnNames {
            
            public const string id = "id";
            
            public const string urun_id = "urun_id";
            
            public const string urun_adi = "urun_adi";
            
            public const string islem_tipi = "islem_tipi";
            
            public const string alis_kalem_id = "alis_kalem_id";
            
            public const string satis_kalem_id = "satis_kalem_id";
            
            public const string urun_miktar = "urun_miktar";
            
            public const string urun_birim_maliyet = "urun_birim_maliyet";
            
            public const string urun_toplam_maliyet = "urun_toplam_maliyet";
            
            public const string islem_sonrasi_toplam_envanter_adet = "islem_sonrasi_toplam_envanter_adet";
            
            public const string islem_sonrasi_toplam_envanter_tutar = "islem_sonrasi_toplam_envanter_tutar";
            
            public const string islem_tarihi = "islem_tarihi";
            
            public const string envanter_birim_maliyet = "envanter_birim_maliyet";
            
            public const string fiili_stok = "fiili_stok";
        }
    }
}
