using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Diagnostics;


namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_urun_satis_ozet_bilgi: DataBaseTypes {
        
        private int urun_idField;
        
        private long verilen_adetField;
        
        private decimal genel_iskonto_sonrasi_toplam_brut_tutarField;
        
        private decimal satir_iskontosu_oranField;
        
        private decimal satir_iskontosu_tutarField;
        
        private decimal gecerli_toplam_psfField;
        
        private decimal gecerli_toplam_kamuField;
        
        private decimal secilmis_satis_fiyatiField;
        
        private decimal iskonto_sonrasi_net_tutarField;
        
        private string urun_adiField;
        
        private string urun_barkodField;
        
        private decimal karliliga_tabi_birim_maliyetField;
        
        private int stok_miktariField;
        
        private decimal urun_karlilikField;
        
        private int kritik_stok_miktariField;
        
        private decimal kamu_fiyatField;
        
        private decimal eczane_fiyatField;
        
        private string grupadiField;
        
        private int urun_grup_idField;
        
        private int parentidField;
        
        private System.DateTime satis_tarihField;
        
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
        public System.DateTime satis_tarih {
            get {
                return this.satis_tarihField;
            }
            set {
                this.satis_tarihField = value;
                this.RaisePropertyChanged("satis_tarih");
            }
        }

        public class ColumnNames
        {
            public const string urun_id = "urun_id";
            public const string verilen_adet = "verilen_adet";
            public const string genel_iskonto_sonrasi_toplam_brut_tutar = "genel_iskonto_sonrasi_toplam_brut_tutar";
            public const string satir_iskontosu_oran = "satir_iskontosu_oran";
            public const string satir_iskontosu_tutar = "satir_iskontosu_tutar";
            public const string gecerli_toplam_psf = "gecerli_toplam_psf";
            public const string gecerli_toplam_kamu = "gecerli_toplam_kamu";
            public const string secilmis_satis_fiyati = "secilmis_satis_fiyati";
            public const string iskonto_sonrasi_net_tutar = "iskonto_sonrasi_net_tutar";
            public const string urun_adi = "urun_adi";
            public const string urun_barkod = "urun_barkod";
            public const string karliliga_tabi_birim_maliyet = "karliliga_tabi_birim_maliyet";
            public const string stok_miktari = "stok_miktari";
            public const string urun_karlilik = "urun_karlilik";
            public const string kritik_stok_miktari = "kritik_stok_miktari";
            public const string kamu_fiyat = "kamu_fiyat";
            public const string eczane_fiyat = "eczane_fiyat";
            public const string grupadi = "grupadi";
            public const string urun_grup_id = "urun_grup_id";
            public const string parentid = "parentid";
            public const string satis_tarih = "satis_tarih";
        }
	}
}
