#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ralsarel_view_satis_kalem_ozet_bilgi : DataBaseTypes {
        
        private int urun_idField;
        
        private int verilen_adetField;
        
        private decimal genel_iskonto_sonrasi_toplam_brut_tutarField;
        
        private System.DateTime satis_tarihField;
        
        private int satis_fatura_idField;
        
        private decimal satir_iskontosu_oranField;
        
        private decimal satir_iskontosu_tutarField;
        
        private decimal gecerli_toplam_psfField;
        
        private decimal gecerli_toplam_kamuField;
        
        private decimal secilmis_satis_fiyatiField;
        
        private decimal donemsel_birim_maliyetField;
        
        private decimal gecerli_kdv_oraniField;
        
        private bool receteliField;
        
        private string hasta_adiField;
        
        private string satis_tipField;
        
        private int satis_siraField;

        private int hasta_idField;
        
        private string grupadiField;
        
        private int urun_grup_idField;
        
        private string kullanici_adiField;
        
        private decimal iskonto_sonrasi_net_tutarField;
        
        private string urun_adiField;
        
        private string urun_barkodField;
        
        private decimal karliliga_tabi_birim_maliyetField;
        
        private int stok_miktariField;
        
        private string recete_tipiField;
        
        private int firma_idField;
        
        private decimal urun_karlilikField;
        
        private int kritik_stok_miktariField;
        
        private string firma_adiField;
        
        private decimal kamu_fiyatField;
        
        private decimal eczane_fiyatField;
        
        private int parentidField;
        
        private decimal imalatci_fiyatField;
        
        private int ilac_tipiField;
        
        private decimal kalem_genel_iskonto_tutariField;
        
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
        public int verilen_adet {
            get {
                return this.verilen_adetField;
            }
            set {
                this.verilen_adetField = value;
                RaisePropertyChanged("verilen_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal genel_iskonto_sonrasi_toplam_brut_tutar {
            get {
                return this.genel_iskonto_sonrasi_toplam_brut_tutarField;
            }
            set {
                this.genel_iskonto_sonrasi_toplam_brut_tutarField = value;
                RaisePropertyChanged("genel_iskonto_sonrasi_toplam_brut_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime satis_tarih {
            get {
                return this.satis_tarihField;
            }
            set {
                this.satis_tarihField = value;
                RaisePropertyChanged("satis_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id {
            get {
                return this.satis_fatura_idField;
            }
            set {
                this.satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontosu_oran {
            get {
                return this.satir_iskontosu_oranField;
            }
            set {
                this.satir_iskontosu_oranField = value;
                RaisePropertyChanged("satir_iskontosu_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontosu_tutar {
            get {
                return this.satir_iskontosu_tutarField;
            }
            set {
                this.satir_iskontosu_tutarField = value;
                RaisePropertyChanged("satir_iskontosu_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_toplam_psf {
            get {
                return this.gecerli_toplam_psfField;
            }
            set {
                this.gecerli_toplam_psfField = value;
                RaisePropertyChanged("gecerli_toplam_psf");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_toplam_kamu {
            get {
                return this.gecerli_toplam_kamuField;
            }
            set {
                this.gecerli_toplam_kamuField = value;
                RaisePropertyChanged("gecerli_toplam_kamu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal secilmis_satis_fiyati {
            get {
                return this.secilmis_satis_fiyatiField;
            }
            set {
                this.secilmis_satis_fiyatiField = value;
                RaisePropertyChanged("secilmis_satis_fiyati");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal donemsel_birim_maliyet {
            get {
                return this.donemsel_birim_maliyetField;
            }
            set {
                this.donemsel_birim_maliyetField = value;
                RaisePropertyChanged("donemsel_birim_maliyet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_kdv_orani {
            get {
                return this.gecerli_kdv_oraniField;
            }
            set {
                this.gecerli_kdv_oraniField = value;
                RaisePropertyChanged("gecerli_kdv_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool receteli {
            get {
                return this.receteliField;
            }
            set {
                this.receteliField = value;
                RaisePropertyChanged("receteli");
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
        public string satis_tip {
            get {
                return this.satis_tipField;
            }
            set {
                this.satis_tipField = value;
                RaisePropertyChanged("satis_tip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_sira {
            get {
                return this.satis_siraField;
            }
            set {
                this.satis_siraField = value;
                RaisePropertyChanged("satis_sira");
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
        public string grupadi {
            get {
                return this.grupadiField;
            }
            set {
                this.grupadiField = value;
                RaisePropertyChanged("grupadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_grup_id {
            get {
                return this.urun_grup_idField;
            }
            set {
                this.urun_grup_idField = value;
                RaisePropertyChanged("urun_grup_id");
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
        public decimal iskonto_sonrasi_net_tutar {
            get {
                return this.iskonto_sonrasi_net_tutarField;
            }
            set {
                this.iskonto_sonrasi_net_tutarField = value;
                RaisePropertyChanged("iskonto_sonrasi_net_tutar");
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
        public decimal karliliga_tabi_birim_maliyet {
            get {
                return this.karliliga_tabi_birim_maliyetField;
            }
            set {
                this.karliliga_tabi_birim_maliyetField = value;
                RaisePropertyChanged("karliliga_tabi_birim_maliyet");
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_tipi {
            get {
                return this.recete_tipiField;
            }
            set {
                this.recete_tipiField = value;
                RaisePropertyChanged("recete_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int firma_id {
            get {
                return this.firma_idField;
            }
            set {
                this.firma_idField = value;
                RaisePropertyChanged("firma_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_karlilik {
            get {
                return this.urun_karlilikField;
            }
            set {
                this.urun_karlilikField = value;
                RaisePropertyChanged("urun_karlilik");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kritik_stok_miktari {
            get {
                return this.kritik_stok_miktariField;
            }
            set {
                this.kritik_stok_miktariField = value;
                RaisePropertyChanged("kritik_stok_miktari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firma_adi {
            get {
                return this.firma_adiField;
            }
            set {
                this.firma_adiField = value;
                RaisePropertyChanged("firma_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_fiyat {
            get {
                return this.kamu_fiyatField;
            }
            set {
                this.kamu_fiyatField = value;
                RaisePropertyChanged("kamu_fiyat");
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
        public int parentid {
            get {
                return this.parentidField;
            }
            set {
                this.parentidField = value;
                RaisePropertyChanged("parentid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal imalatci_fiyat {
            get {
                return this.imalatci_fiyatField;
            }
            set {
                this.imalatci_fiyatField = value;
                RaisePropertyChanged("imalatci_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ilac_tipi {
            get {
                return this.ilac_tipiField;
            }
            set {
                this.ilac_tipiField = value;
                RaisePropertyChanged("ilac_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kalem_genel_iskonto_tutari {
            get {
                return this.kalem_genel_iskonto_tutariField;
            }
            set {
                this.kalem_genel_iskonto_tutariField = value;
                RaisePropertyChanged("kalem_genel_iskonto_tutari");
            }
        }

        public class ColumnNames {
            public const string urun_id = "urun_id";
            public const string verilen_adet = "verilen_adet";
            public const string genel_iskonto_sonrasi_toplam_brut_tutar = "genel_iskonto_sonrasi_toplam_brut_tutar";
            public const string satis_tarih = "satis_tarih";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string satir_iskontosu_oran = "satir_iskontosu_oran";
            public const string satir_iskontosu_tutar = "satir_iskontosu_tutar";
            public const string gecerli_toplam_psf = "gecerli_toplam_psf";
            public const string gecerli_toplam_kamu = "gecerli_toplam_kamu";
            public const string secilmis_satis_fiyati = "secilmis_satis_fiyati";
            public const string donemsel_birim_maliyet = "donemsel_birim_maliyet";
            public const string gecerli_kdv_orani = "gecerli_kdv_orani";
            public const string receteli = "receteli";
            public const string hasta_adi = "hasta_adi";
            public const string satis_tip = "satis_tip";
            public const string satis_sira = "satis_sira";
            public const string hasta_id = "hasta_id";
            public const string grupadi = "grupadi";
            public const string urun_grup_id = "urun_grup_id";
            public const string kullanici_adi = "kullanici_adi";
            public const string iskonto_sonrasi_net_tutar = "iskonto_sonrasi_net_tutar";
            public const string urun_adi = "urun_adi";
            public const string urun_barkod = "urun_barkod";
            public const string karliliga_tabi_birim_maliyet = "karliliga_tabi_birim_maliyet";
            public const string stok_miktari = "stok_miktari";
            public const string recete_tipi = "recete_tipi";
            public const string firma_id = "firma_id";
            public const string urun_karlilik = "urun_karlilik";
            public const string kritik_stok_miktari = "kritik_stok_miktari";
            public const string firma_adi = "firma_adi";
            public const string kamu_fiyat = "kamu_fiyat";
            public const string eczane_fiyat = "eczane_fiyat";
            public const string parentid = "parentid";
            public const string imalatci_fiyat = "imalatci_fiyat";
            public const string ilac_tipi = "ilac_tipi";
            public const string kalem_genel_iskonto_tutari = "kalem_genel_iskonto_tutari";
        }
    }
}

#pragma warning restore 1591
