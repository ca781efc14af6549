#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_mustahzar_temel : RALSAREL.Common.Objects.DataBaseTypes.DataBaseTypes {
        
        private int urun_idField;
        
        private string urun_barkodField;
        
        private string kamu_koduField;
        
        private string urun_adiField;
        
        private string recete_tipiField;
        
        private string uretici_firmaField;

        private string raf_yeriField;
        
        private decimal ilac_kdv_oranField;
        
        private decimal depocu_fiyatField;
        
        private decimal eczane_fiyatField;
        
        private decimal eczane_kar_oraniField;
        
        private System.DateTime fiyat_tarihField;
        
        private int stok_miktariField;
        
        private int kritik_stok_miktariField;
        
        private System.DateTime guncelleme_tarihiField;
        
        private decimal kk_iskontosuField;
        
        private int icsel_miktarField;
        
        private int takibi_zorunluField;
        
        private int ilac_tipiField;
        
        private decimal eczane_kar_tutarField;

        private decimal kamu_fiyatField;

        private decimal karliliga_tabi_birim_maliyetField;
        
        private bool karekod_bildirimi_zorunluField;
        
        private bool aktarimda_birim_miktari_sorField;
        
        private decimal kullanici_fiyat_1Field;
        
        private System.DateTime kullanici_fiyat_1_son_tarihField;
        
        private decimal kullanici_fiyat_2Field;
        
        private System.DateTime kullanici_fiyat_2_son_tarihField;
        
        private int optimum_stokField;
        
        private int kritik_stok_gunField;
        
        private int optimum_stok_gunField;
        
        private bool mf_birim_maliyet_hesaba_dahil_etmeField;
        
        private int firma_idField;
        
        private bool miad_takip_etField;

        private bool satis_listesi_aktifField;
        
        private string uparamsField;
        
        private decimal birimoranField;
        
        private int olcuField;
        
        private string atcField;
        
        private int jenerikField;
        
        private int ruhsat_verenField;
        
        private string olcu_adField;
        
        private string kutuField;
        
        private int resim_noField;
        
        private int kullanimField;
        
        private int ozelField;
        
        private int proskubktField;
        
        private int rxesdegerField;
        
        private string gebelikField;
        
        private string aciklamaField;
        
        private int kaynakField;
        
        private string ozel_urun_koduField;
        
        private string oparamsField;
        
        private string edak_koduField;
        
        private string medula_tanimField;

        private string sgketkinkodField;
        
        private decimal birimadetField;
        
        private string birimadetbirimField;
        
        private decimal hastanemiktarField;
        
        private string hastanebirimField;
        
        private decimal ozel_fiyatField;
        
        private int satis_filtreleme_tipiField;
        
        private bool urun_notunu_faturada_gosterField;
        
        private string plu_numarasiField;
        
        private string plu_maskeField;
        
        private int urun_grupField;
        
        private string search_textField;
        
        private bool recetesiz_satilamaz_aktifField;
        
        private bool fiyat_farki_alField;
        
        private decimal manuel_fiyat_farkiField;
        
        private int urun_fiyat_secimiField;
        
        private bool emanet_verilemezField;
        
        private string uretimyeriField;
        
        private bool kisitli_receteField;
        
        private bool uts_urunField;

        private decimal eczane_farkiField;
        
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
        public string kamu_kodu {
            get {
                return this.kamu_koduField;
            }
            set {
                this.kamu_koduField = value;
                this.RaisePropertyChanged("kamu_kodu");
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
        public string uretici_firma {
            get {
                return this.uretici_firmaField;
            }
            set {
                this.uretici_firmaField = value;
                this.RaisePropertyChanged("uretici_firma");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string raf_yeri {
            get {
                return this.raf_yeriField;
            }
            set {
                this.raf_yeriField = value;
                this.RaisePropertyChanged("raf_yeri");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_kar_orani {
            get {
                return this.eczane_kar_oraniField;
            }
            set {
                this.eczane_kar_oraniField = value;
                this.RaisePropertyChanged("eczane_kar_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fiyat_tarih {
            get {
                return this.fiyat_tarihField;
            }
            set {
                this.fiyat_tarihField = value;
                this.RaisePropertyChanged("fiyat_tarih");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kritik_stok_miktari {
            get {
                return this.kritik_stok_miktariField;
            }
            set {
                this.kritik_stok_miktariField = value;
                this.RaisePropertyChanged("kritik_stok_miktari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime guncelleme_tarihi {
            get {
                return this.guncelleme_tarihiField;
            }
            set {
                this.guncelleme_tarihiField = value;
                this.RaisePropertyChanged("guncelleme_tarihi");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int icsel_miktar {
            get {
                return this.icsel_miktarField;
            }
            set {
                this.icsel_miktarField = value;
                this.RaisePropertyChanged("icsel_miktar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takibi_zorunlu {
            get {
                return this.takibi_zorunluField;
            }
            set {
                this.takibi_zorunluField = value;
                this.RaisePropertyChanged("takibi_zorunlu");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [RALSAREL.Common.Objects.CommonObjects.Attributes.EDataIngore]
        public bool IsTakibiZorunlu {
            get {
                return System.Convert.ToBoolean(this.takibi_zorunlu);
            }
            set {
                this.takibi_zorunlu = System.Convert.ToInt32(value);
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
        public decimal eczane_kar_tutar {
            get {
                return this.eczane_kar_tutarField;
            }
            set {
                this.eczane_kar_tutarField = value;
                this.RaisePropertyChanged("eczane_kar_tutar");
            }
        }
        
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
        public bool karekod_bildirimi_zorunlu {
            get {
                return this.karekod_bildirimi_zorunluField;
            }
            set {
                this.karekod_bildirimi_zorunluField = value;
                this.RaisePropertyChanged("karekod_bildirimi_zorunlu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktarimda_birim_miktari_sor {
            get {
                return this.aktarimda_birim_miktari_sorField;
            }
            set {
                this.aktarimda_birim_miktari_sorField = value;
                this.RaisePropertyChanged("aktarimda_birim_miktari_sor");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int optimum_stok {
            get {
                return this.optimum_stokField;
            }
            set {
                this.optimum_stokField = value;
                this.RaisePropertyChanged("optimum_stok");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kritik_stok_gun {
            get {
                return this.kritik_stok_gunField;
            }
            set {
                this.kritik_stok_gunField = value;
                this.RaisePropertyChanged("kritik_stok_gun");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int optimum_stok_gun {
            get {
                return this.optimum_stok_gunField;
            }
            set {
                this.optimum_stok_gunField = value;
                this.RaisePropertyChanged("optimum_stok_gun");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool mf_birim_maliyet_hesaba_dahil_etme {
            get {
                return this.mf_birim_maliyet_hesaba_dahil_etmeField;
            }
            set {
                this.mf_birim_maliyet_hesaba_dahil_etmeField = value;
                this.RaisePropertyChanged("mf_birim_maliyet_hesaba_dahil_etme");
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
        public bool miad_takip_et {
            get {
                return this.miad_takip_etField;
            }
            set {
                this.miad_takip_etField = value;
                this.RaisePropertyChanged("miad_takip_et");
            }
        }
        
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

        [System.Xml.Serialization.XmlIgnore]
        [RALSAREL.Common.Objects.CommonObjects.Attributes.EDataIngore]
        public bool IsYerliUretim {
            get {
                if(!string.IsNullOrEmpty(uparams) && uparams.Length > 1)
                {
                    if(uparams[1].Equals('1'))
                    {
                        return true;
                    }
                }
                return false;
            }
            set {
                var parametreler = uparams;

                if (string.IsNullOrEmpty(parametreler))
                    parametreler = "00";

                var characters = parametreler.ToCharArray();

                if(value)
                {
                    characters[1] = '1';
                    parametreler = new string(characters);
                }
                else
                {
                    characters[1] = '2';
                    parametreler = new string(characters);
                }

                uparams = parametreler;
            }
        }
        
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string atc {
            get {
                return this.atcField;
            }
            set {
                this.atcField = value;
                this.RaisePropertyChanged("atc");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int jenerik {
            get {
                return this.jenerikField;
            }
            set {
                this.jenerikField = value;
                this.RaisePropertyChanged("jenerik");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ruhsat_veren {
            get {
                return this.ruhsat_verenField;
            }
            set {
                this.ruhsat_verenField = value;
                this.RaisePropertyChanged("ruhsat_veren");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string olcu_ad {
            get {
                return this.olcu_adField;
            }
            set {
                this.olcu_adField = value;
                this.RaisePropertyChanged("olcu_ad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kutu {
            get {
                return this.kutuField;
            }
            set {
                this.kutuField = value;
                this.RaisePropertyChanged("kutu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int resim_no {
            get {
                return this.resim_noField;
            }
            set {
                this.resim_noField = value;
                this.RaisePropertyChanged("resim_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanim {
            get {
                return this.kullanimField;
            }
            set {
                this.kullanimField = value;
                this.RaisePropertyChanged("kullanim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ozel {
            get {
                return this.ozelField;
            }
            set {
                this.ozelField = value;
                this.RaisePropertyChanged("ozel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int proskubkt {
            get {
                return this.proskubktField;
            }
            set {
                this.proskubktField = value;
                this.RaisePropertyChanged("proskubkt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int rxesdeger {
            get {
                return this.rxesdegerField;
            }
            set {
                this.rxesdegerField = value;
                this.RaisePropertyChanged("rxesdeger");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gebelik {
            get {
                return this.gebelikField;
            }
            set {
                this.gebelikField = value;
                this.RaisePropertyChanged("gebelik");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kaynak {
            get {
                return this.kaynakField;
            }
            set {
                this.kaynakField = value;
                this.RaisePropertyChanged("kaynak");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ozel_urun_kodu {
            get {
                return this.ozel_urun_koduField;
            }
            set {
                this.ozel_urun_koduField = value;
                this.RaisePropertyChanged("ozel_urun_kodu");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string edak_kodu {
            get {
                return this.edak_koduField;
            }
            set {
                this.edak_koduField = value;
                this.RaisePropertyChanged("edak_kodu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_tanim {
            get {
                return this.medula_tanimField;
            }
            set {
                this.medula_tanimField = value;
                this.RaisePropertyChanged("medula_tanim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sgketkinkod {
            get {
                return this.sgketkinkodField;
            }
            set {
                this.sgketkinkodField = value;
                this.RaisePropertyChanged("sgketkinkod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birimadet {
            get {
                return this.birimadetField;
            }
            set {
                this.birimadetField = value;
                this.RaisePropertyChanged("birimadet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string birimadetbirim {
            get {
                return this.birimadetbirimField;
            }
            set {
                this.birimadetbirimField = value;
                this.RaisePropertyChanged("birimadetbirim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hastanemiktar {
            get {
                return this.hastanemiktarField;
            }
            set {
                this.hastanemiktarField = value;
                this.RaisePropertyChanged("hastanemiktar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hastanebirim {
            get {
                return this.hastanebirimField;
            }
            set {
                this.hastanebirimField = value;
                this.RaisePropertyChanged("hastanebirim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_fiyat {
            get {
                return this.ozel_fiyatField;
            }
            set {
                this.ozel_fiyatField = value;
                this.RaisePropertyChanged("ozel_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_filtreleme_tipi {
            get {
                return this.satis_filtreleme_tipiField;
            }
            set {
                this.satis_filtreleme_tipiField = value;
                this.RaisePropertyChanged("satis_filtreleme_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool urun_notunu_faturada_goster {
            get {
                return this.urun_notunu_faturada_gosterField;
            }
            set {
                this.urun_notunu_faturada_gosterField = value;
                this.RaisePropertyChanged("urun_notunu_faturada_goster");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string plu_numarasi {
            get {
                return this.plu_numarasiField;
            }
            set {
                this.plu_numarasiField = value;
                this.RaisePropertyChanged("plu_numarasi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string plu_maske {
            get {
                return this.plu_maskeField;
            }
            set {
                this.plu_maskeField = value;
                this.RaisePropertyChanged("plu_maske");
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
        public string search_text {
            get {
                return this.search_textField;
            }
            set {
                this.search_textField = value;
                this.RaisePropertyChanged("search_text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool recetesiz_satilamaz_aktif {
            get {
                return this.recetesiz_satilamaz_aktifField;
            }
            set {
                this.recetesiz_satilamaz_aktifField = value;
                this.RaisePropertyChanged("recetesiz_satilamaz_aktif");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fiyat_farki_al {
            get {
                return this.fiyat_farki_alField;
            }
            set {
                this.fiyat_farki_alField = value;
                this.RaisePropertyChanged("fiyat_farki_al");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal manuel_fiyat_farki {
            get {
                return this.manuel_fiyat_farkiField;
            }
            set {
                this.manuel_fiyat_farkiField = value;
                this.RaisePropertyChanged("manuel_fiyat_farki");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_fiyat_secimi {
            get {
                return this.urun_fiyat_secimiField;
            }
            set {
                this.urun_fiyat_secimiField = value;
                this.RaisePropertyChanged("urun_fiyat_secimi");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [RALSAREL.Common.Objects.CommonObjects.Attributes.EDataIngore]
        public bool IsFiyatiGuncellemeDegistirsin {
            get {
                return System.Convert.ToBoolean(this.urun_fiyat_secimi);
            }
            set {
                this.urun_fiyat_secimi = System.Convert.ToInt32(value);
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool emanet_verilemez {
            get {
                return this.emanet_verilemezField;
            }
            set {
                this.emanet_verilemezField = value;
                this.RaisePropertyChanged("emanet_verilemez");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uretimyeri {
            get {
                return this.uretimyeriField;
            }
            set {
                this.uretimyeriField = value;
                this.RaisePropertyChanged("uretimyeri");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kisitli_recete {
            get {
                return this.kisitli_receteField;
            }
            set {
                this.kisitli_receteField = value;
                this.RaisePropertyChanged("kisitli_recete");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool uts_urun {
            get {
                return this.uts_urunField;
            }
            set {
                this.uts_urunField = value;
                this.RaisePropertyChanged("uts_urun");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_farki {
            get {
                return this.eczane_farkiField;
            }
            set {
                this.eczane_farkiField = value;
                this.RaisePropertyChanged("eczane_farki");
            }
        }

        public ralsarel_tbl_mustahzar_temel()
        {
        }

        public class ColumnNames
        {
            public const string
            urun_id = "urun_id",
            urun_barkod = "urun_barkod",
            kamu_kodu = "kamu_kodu",
            urun_adi = "urun_adi",
            recete_tipi = "recete_tipi",
            uretici_firma = "uretici_firma",
            raf_yeri = "raf_yeri",
            ilac_kdv_oran = "ilac_kdv_oran",
            depocu_fiyat = "depocu_fiyat",
            eczane_fiyat = "eczane_fiyat",
            eczane_kar_orani = "eczane_kar_orani",
            fiyat_tarih = "fiyat_tarih",
            stok_miktari = "stok_miktari",
            kritik_stok_miktari = "kritik_stok_miktari",
            guncelleme_tarihi = "guncelleme_tarihi",
            kk_iskontosu = "kk_iskontosu",
            icsel_miktar = "icsel_miktar",
            takibi_zorunlu = "takibi_zorunlu",
            ilac_tipi = "ilac_tipi",
            eczane_kar_tutar = "eczane_kar_tutar",
            kamu_fiyat = "kamu_fiyat",
            karliliga_tabi_birim_maliyet = "karliliga_tabi_birim_maliyet",
            karekod_bildirimi_zorunlu = "karekod_bildirimi_zorunlu",
            aktarimda_birim_miktari_sor = "aktarimda_birim_miktari_sor",
            kullanici_fiyat_1 = "kullanici_fiyat_1",
            kullanici_fiyat_1_son_tarih = "kullanici_fiyat_1_son_tarih",
            kullanici_fiyat_2 = "kullanici_fiyat_2",
            kullanici_fiyat_2_son_tarih = "kullanici_fiyat_2_son_tarih",
            optimum_stok = "optimum_stok",
            kritik_stok_gun = "kritik_stok_gun",
            optimum_stok_gun = "optimum_stok_gun",
            mf_birim_maliyet_hesaba_dahil_etme = "mf_birim_maliyet_hesaba_dahil_etme",
            firma_id = "firma_id",
            miad_takip_et = "miad_takip_et",
            satis_listesi_aktif = "satis_listesi_aktif",
            uparams = "uparams",
            birimoran = "birimoran",
            olcu = "olcu",
            atc = "atc",
            jenerik = "jenerik",
            ruhsat_veren = "ruhsat_veren",
            olcu_ad = "olcu_ad",
            kutu = "kutu",
            resim_no = "resim_no",
            kullanim = "kullanim",
            ozel = "ozel",
            proskubkt = "proskubkt",
            rxesdeger = "rxesdeger",
            gebelik = "gebelik",
            aciklama = "aciklama",
            kaynak = "kaynak",
            ozel_urun_kodu = "ozel_urun_kodu",
            oparams = "oparams",
            edak_kodu = "edak_kodu",
            medula_tanim = "medula_tanim",
            sgketkinkod = "sgketkinkod",
            birimadet = "birimadet",
            birimadetbirim = "birimadetbirim",
            hastanemiktar = "hastanemiktar",
            hastanebirim = "hastanebirim",
            ozel_fiyat = "ozel_fiyat",
            satis_filtreleme_tipi = "satis_filtreleme_tipi",
            urun_notunu_faturada_goster = "urun_notunu_faturada_goster",
            plu_numarasi = "plu_numarasi",
            plu_maske = "plu_maske",
            urun_grup = "urun_grup",
            search_text = "search_text",
            recetesiz_satilamaz_aktif = "recetesiz_satilamaz_aktif",
            fiyat_farki_al = "fiyat_farki_al",
            manuel_fiyat_farki = "manuel_fiyat_farki",
            urun_fiyat_secimi = "urun_fiyat_secimi",
            emanet_verilemez = "emanet_verilemez",
            uretimyeri = "uretimyeri",
            kisitli_recete = "kisitli_recete",
            uts_urun = "uts_urun",
            eczane_farki = "eczane_farki";
        }

    }

}

#pragma warning restore 1591
