namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_mustahzar_static_data : DataBaseTypes
    {       
        private int urun_idField;

        private string urun_barkodField;

        private string urun_adiField;

        private decimal ilac_kdv_oranField;

        private decimal depocu_fiyatField;

        private decimal eczane_fiyatField;

        private int stok_miktariField;

        private decimal kk_iskontosuField;

        private int takibi_zorunluField;

        private decimal kamu_fiyatField;

        private decimal karliliga_tabi_birim_maliyetField;

        private bool karekod_bildirimi_zorunluField;

        private decimal kullanici_fiyat_1Field;

        private System.DateTime kullanici_fiyat_1_son_tarihField;

        private decimal kullanici_fiyat_2Field;

        private System.DateTime kullanici_fiyat_2_son_tarihField;

        private bool miad_takip_etField;

        private bool satis_listesi_aktifField;

        private string uparamsField;

        private string oparamsField;

        private string medula_tanimField;

        private decimal ozel_fiyatField;

        private bool urun_notunu_faturada_gosterField;

        private int olcuField;

        private string kamu_koduField;

        private decimal birimoranField;

        private int ruhsat_verenField;

        private int kritik_stok_miktariField;

        private int satis_filtreleme_tipiField;

        private string kutuField;

        private int firma_idField;

        private int ilac_tipiField;

        private string sgketkinkodField;

        private int para_birimField;

        private System.DateTime fiyat_tarihField;

        private string search_textField;

        private string raf_yeriField;

        private string uretimyeriField;

        private decimal hastanemiktarField;

        private decimal hastanebirimField;

        private string birimadetbirimField;

        private decimal birimadetField;

        private string recete_tipiField;

        private bool uts_urunField;

        private int kaynakField;

        private string atcField;
                
        private decimal eczane_farkiField;
        
        private string uretici_firmaField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get
            {
                return this.urun_idField;
            }
            set
            {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod
        {
            get
            {
                return this.urun_barkodField;
            }
            set
            {
                this.urun_barkodField = value;
                RaisePropertyChanged("urun_barkod");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi
        {
            get
            {
                return this.urun_adiField;
            }
            set
            {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ilac_kdv_oran
        {
            get
            {
                return this.ilac_kdv_oranField;
            }
            set
            {
                this.ilac_kdv_oranField = value;
                RaisePropertyChanged("ilac_kdv_oran");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyat
        {
            get
            {
                return this.depocu_fiyatField;
            }
            set
            {
                this.depocu_fiyatField = value;
                RaisePropertyChanged("depocu_fiyat");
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
        public int stok_miktari
        {
            get
            {
                return this.stok_miktariField;
            }
            set
            {
                this.stok_miktariField = value;
                RaisePropertyChanged("stok_miktari");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu
        {
            get
            {
                return this.kk_iskontosuField;
            }
            set
            {
                this.kk_iskontosuField = value;
                RaisePropertyChanged("kk_iskontosu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takibi_zorunlu
        {
            get
            {
                return this.takibi_zorunluField;
            }
            set
            {
                this.takibi_zorunluField = value;
                RaisePropertyChanged("takibi_zorunlu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_fiyat
        {
            get
            {
                return this.kamu_fiyatField;
            }
            set
            {
                this.kamu_fiyatField = value;
                RaisePropertyChanged("kamu_fiyat");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal karliliga_tabi_birim_maliyet
        {
            get
            {
                return this.karliliga_tabi_birim_maliyetField;
            }
            set
            {
                this.karliliga_tabi_birim_maliyetField = value;
                RaisePropertyChanged("karliliga_tabi_birim_maliyet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool karekod_bildirimi_zorunlu
        {
            get
            {
                return this.karekod_bildirimi_zorunluField;
            }
            set
            {
                this.karekod_bildirimi_zorunluField = value;
                RaisePropertyChanged("karekod_bildirimi_zorunlu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kullanici_fiyat_1
        {
            get
            {
                return this.kullanici_fiyat_1Field;
            }
            set
            {
                this.kullanici_fiyat_1Field = value;
                RaisePropertyChanged("kullanici_fiyat_1");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kullanici_fiyat_1_son_tarih
        {
            get
            {
                return this.kullanici_fiyat_1_son_tarihField;
            }
            set
            {
                this.kullanici_fiyat_1_son_tarihField = value;
                RaisePropertyChanged("kullanici_fiyat_1_son_tarih");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kullanici_fiyat_2
        {
            get
            {
                return this.kullanici_fiyat_2Field;
            }
            set
            {
                this.kullanici_fiyat_2Field = value;
                RaisePropertyChanged("kullanici_fiyat_2");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kullanici_fiyat_2_son_tarih
        {
            get
            {
                return this.kullanici_fiyat_2_son_tarihField;
            }
            set
            {
                this.kullanici_fiyat_2_son_tarihField = value;
                RaisePropertyChanged("kullanici_fiyat_2_son_tarih");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool miad_takip_et
        {
            get
            {
                return this.miad_takip_etField;
            }
            set
            {
                this.miad_takip_etField = value;
                RaisePropertyChanged("miad_takip_et");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool satis_listesi_aktif
        {
            get
            {
                return this.satis_listesi_aktifField;
            }
            set
            {
                this.satis_listesi_aktifField = value;
                RaisePropertyChanged("satis_listesi_aktif");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uparams
        {
            get
            {
                return this.uparamsField;
            }
            set
            {
                this.uparamsField = value;
                RaisePropertyChanged("uparams");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string oparams
        {
            get
            {
                return this.oparamsField;
            }
            set
            {
                this.oparamsField = value;
                RaisePropertyChanged("oparams");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_tanim
        {
            get
            {
                return this.medula_tanimField;
            }
            set
            {
                this.medula_tanimField = value;
                RaisePropertyChanged("medula_tanim");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_fiyat
        {
            get
            {
                return this.ozel_fiyatField;
            }
            set
            {
                this.ozel_fiyatField = value;
                RaisePropertyChanged("ozel_fiyat");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool urun_notunu_faturada_goster
        {
            get
            {
                return this.urun_notunu_faturada_gosterField;
            }
            set
            {
                this.urun_notunu_faturada_gosterField = value;
                RaisePropertyChanged("urun_notunu_faturada_goster");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int olcu
        {
            get
            {
                return this.olcuField;
            }
            set
            {
                this.olcuField = value;
                RaisePropertyChanged("olcu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kamu_kodu
        {
            get
            {
                return this.kamu_koduField;
            }
            set
            {
                this.kamu_koduField = value;
                RaisePropertyChanged("kamu_kodu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birimoran
        {
            get
            {
                return this.birimoranField;
            }
            set
            {
                this.birimoranField = value;
                RaisePropertyChanged("birimoran");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ruhsat_veren
        {
            get
            {
                return this.ruhsat_verenField;
            }
            set
            {
                this.ruhsat_verenField = value;
                RaisePropertyChanged("ruhsat_veren");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kritik_stok_miktari
        {
            get
            {
                return this.kritik_stok_miktariField;
            }
            set
            {
                this.kritik_stok_miktariField = value;
                RaisePropertyChanged("kritik_stok_miktari");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_filtreleme_tipi
        {
            get
            {
                return this.satis_filtreleme_tipiField;
            }
            set
            {
                this.satis_filtreleme_tipiField = value;
                RaisePropertyChanged("satis_filtreleme_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kutu
        {
            get
            {
                return this.kutuField;
            }
            set
            {
                this.kutuField = value;
                RaisePropertyChanged("kutu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int firma_id
        {
            get
            {
                return this.firma_idField;
            }
            set
            {
                this.firma_idField = value;
                RaisePropertyChanged("firma_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ilac_tipi
        {
            get
            {
                return this.ilac_tipiField;
            }
            set
            {
                this.ilac_tipiField = value;
                RaisePropertyChanged("ilac_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sgketkinkod
        {
            get
            {
                return this.sgketkinkodField;
            }
            set
            {
                this.sgketkinkodField = value;
                RaisePropertyChanged("sgketkinkod");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int para_birim
        {
            get
            {
                return this.para_birimField;
            }
            set
            {
                this.para_birimField = value;
                RaisePropertyChanged("para_birim");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fiyat_tarih
        {
            get
            {
                return this.fiyat_tarihField;
            }
            set
            {
                this.fiyat_tarihField = value;
                RaisePropertyChanged("fiyat_tarih");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string search_text
        {
            get
            {
                return this.search_textField;
            }
            set
            {
                this.search_textField = value;
                RaisePropertyChanged("search_text");
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string raf_yeri
        {
            get
            {
                return this.raf_yeriField;
            }
            set
            {
                this.raf_yeriField = value;
                RaisePropertyChanged("raf_yeri");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uretimyeri
        {
            get
            {
                return this.uretimyeriField;
            }
            set
            {
                this.uretimyeriField = value;
                RaisePropertyChanged("uretimyeri");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hastanemiktar
        {
            get
            {
                return this.hastanemiktarField;
            }
            set
            {
                this.hastanemiktarField = value;
                RaisePropertyChanged("hastanemiktar");
            }
        }


        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string birimadetbirim
        {
            get
            {
                return this.birimadetbirimField;
            }
            set
            {
                this.birimadetbirimField = value;
                RaisePropertyChanged("birimadetbirim");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birimadet
        {
            get
            {
                return this.birimadetField;
            }
            set
            {
                this.birimadetField = value;
                RaisePropertyChanged("birimadet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_tipi
        {
            get
            {
                return this.recete_tipiField;
            }
            set
            {
                this.recete_tipiField = value;
                RaisePropertyChanged("recete_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool uts_urun
        {
            get
            {
                return this.uts_urunField;
            }
            set
            {
                this.uts_urunField = value;
                RaisePropertyChanged("uts_urun");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kaynak
        {
            get
            {
                return this.kaynakField;
            }
            set
            {
                this.kaynakField = value;
                RaisePropertyChanged("kaynak");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string atc
        {
            get
            {
                return this.atcField;
            }
            set
            {
                this.atcField = value;
                RaisePropertyChanged("atc");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_farki
        {
            get
            {
                return this.eczane_farkiField;
            }
            set
            {
                this.eczane_farkiField = value;
                RaisePropertyChanged("eczane_farki");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uretici_firma
        {
            get
            {
                return this.uretici_firmaField;
            }
            set
            {
                this.uretici_firmaField = value;
                RaisePropertyChanged("uretici_firma");
            }
        }

        public ralsarel_view_mustahzar_static_data()
        {
        }

        public class ColumnNames
        {
            public const string urun_id = "urun_id";
            public const string urun_barkod = "urun_barkod";
            public const string urun_adi = "urun_adi";
            public const string ilac_kdv_oran = "ilac_kdv_oran";
            public const string depocu_fiyat = "depocu_fiyat";
            public const string eczane_fiyat = "eczane_fiyat";
            public const string stok_miktari = "stok_miktari";
            public const string kk_iskontosu = "kk_iskontosu";
            public const string takibi_zorunlu = "takibi_zorunlu";
            public const string kamu_fiyat = "kamu_fiyat";
            public const string karliliga_tabi_birim_maliyet = "karliliga_tabi_birim_maliyet";            
            public const string karekod_bildirimi_zorunlu = "karekod_bildirimi_zorunlu";
            public const string kullanici_fiyat_1 = "kullanici_fiyat_1";
            public const string kullanici_fiyat_1_son_tarih = "kullanici_fiyat_1_son_tarih";
            public const string kullanici_fiyat_2 = "kullanici_fiyat_2";
            public const string kullanici_fiyat_2_son_tarih = "kullanici_fiyat_2_son_tarih";
            public const string miad_takip_et = "miad_takip_et";
            public const string satis_listesi_aktif = "satis_listesi_aktif";
            public const string uparams = "uparams";
            public const string oparams = "oparams";
            public const string medula_tanim = "medula_tanim";
            public const string ozel_fiyat = "ozel_fiyat";
            public const string urun_notunu_faturada_goster = "urun_notunu_faturada_goster";
            public const string olcu = "olcu";
            public const string kamu_kodu = "kamu_kodu";
            public const string birimoran = "birimoran";
            public const string ruhsat_veren = "ruhsat_veren";
            public const string kritik_stok_miktari = "kritik_stok_miktari";
            public const string satis_filtreleme_tipi = "satis_filtreleme_tipi";
            public const string kutu = "kutu";
            public const string firma_id = "firma_id";
            public const string ilac_tipi = "ilac_tipi";
            public const string sgketkinkod = "sgketkinkod";
            public const string para_birim = "para_birim";
            public const string fiyat_tarih = "fiyat_tarih";
            public const string search_text = "search_text";
            public const string raf_yeri = "raf_yeri";
            public const string uretim_yeri = "uretimyeri";            
            public const string recete_tipi = "recete_tipi";
            public const string uts_urun = "uts_urun";
            public const string kaynak = "kaynak";
            public const string atc = "atc";
            public const string eczane_farki = "eczane_farki";
            public const string uretici_firma = "uretici_firma";
        }
    }
}
