namespace RALSAREL.Common.Objects.DataBaseTypes
{

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_rpt_urun_stok_seviye : DataBaseTypes {
        public class ColumnNames
        {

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

            public const string depocu_fiyat = "depocu_fiyat";

            public const string kk_iskontosu = "kk_iskontosu";

            public const string ilac_kdv_oran = "ilac_kdv_oran";
        }
        private int urun_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        private int verilen_adetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int verilen_adet
        {
            get
            {
                return this.verilen_adetField;
            }
            set
            {
                this.verilen_adetField = value;
                RaisePropertyChanged("verilen_adet");
            }
        }

        private decimal genel_iskonto_sonrasi_toplam_brut_tutarField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal genel_iskonto_sonrasi_toplam_brut_tutar
        {
            get
            {
                return this.genel_iskonto_sonrasi_toplam_brut_tutarField;
            }
            set
            {
                this.genel_iskonto_sonrasi_toplam_brut_tutarField = value;
                RaisePropertyChanged("genel_iskonto_sonrasi_toplam_brut_tutar");
            }
        }

        private System.DateTime satis_tarihField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime satis_tarih
        {
            get
            {
                return this.satis_tarihField;
            }
            set
            {
                this.satis_tarihField = value;
                RaisePropertyChanged("satis_tarih");
            }
        }

        private int satis_fatura_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id
        {
            get
            {
                return this.satis_fatura_idField;
            }
            set
            {
                this.satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
            }
        }

        private decimal satir_iskontosu_oranField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontosu_oran
        {
            get
            {
                return this.satir_iskontosu_oranField;
            }
            set
            {
                this.satir_iskontosu_oranField = value;
                RaisePropertyChanged("satir_iskontosu_oran");
            }
        }

        private decimal satir_iskontosu_tutarField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontosu_tutar
        {
            get
            {
                return this.satir_iskontosu_tutarField;
            }
            set
            {
                this.satir_iskontosu_tutarField = value;
                RaisePropertyChanged("satir_iskontosu_tutar");
            }
        }

        private decimal gecerli_toplam_psfField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_toplam_psf
        {
            get
            {
                return this.gecerli_toplam_psfField;
            }
            set
            {
                this.gecerli_toplam_psfField = value;
                RaisePropertyChanged("gecerli_toplam_psf");
            }
        }

        private decimal gecerli_toplam_kamuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_toplam_kamu
        {
            get
            {
                return this.gecerli_toplam_kamuField;
            }
            set
            {
                this.gecerli_toplam_kamuField = value;
                RaisePropertyChanged("gecerli_toplam_kamu");
            }
        }

        private decimal secilmis_satis_fiyatiField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal secilmis_satis_fiyati
        {
            get
            {
                return this.secilmis_satis_fiyatiField;
            }
            set
            {
                this.secilmis_satis_fiyatiField = value;
                RaisePropertyChanged("secilmis_satis_fiyati");
            }
        }

        private decimal donemsel_birim_maliyetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal donemsel_birim_maliyet
        {
            get
            {
                return this.donemsel_birim_maliyetField;
            }
            set
            {
                this.donemsel_birim_maliyetField = value;
                RaisePropertyChanged("donemsel_birim_maliyet");
            }
        }

        private decimal gecerli_kdv_oraniField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_kdv_orani
        {
            get
            {
                return this.gecerli_kdv_oraniField;
            }
            set
            {
                this.gecerli_kdv_oraniField = value;
                RaisePropertyChanged("gecerli_kdv_orani");
            }
        }

        private bool receteliField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool receteli
        {
            get
            {
                return this.receteliField;
            }
            set
            {
                this.receteliField = value;
                RaisePropertyChanged("receteli");
            }
        }

        private string hasta_adiField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get
            {
                return this.hasta_adiField;
            }
            set
            {
                this.hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
            }
        }

        private string satis_tipField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satis_tip
        {
            get
            {
                return this.satis_tipField;
            }
            set
            {
                this.satis_tipField = value;
                RaisePropertyChanged("satis_tip");
            }
        }

        private int satis_siraField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_sira
        {
            get
            {
                return this.satis_siraField;
            }
            set
            {
                this.satis_siraField = value;
                RaisePropertyChanged("satis_sira");
            }
        }

        private int hasta_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id
        {
            get
            {
                return this.hasta_idField;
            }
            set
            {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }

        private string grupadiField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string grupadi
        {
            get
            {
                return this.grupadiField;
            }
            set
            {
                this.grupadiField = value;
                RaisePropertyChanged("grupadi");
            }
        }

        private int urun_grup_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_grup_id
        {
            get
            {
                return this.urun_grup_idField;
            }
            set
            {
                this.urun_grup_idField = value;
                RaisePropertyChanged("urun_grup_id");
            }
        }

        private string kullanici_adiField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi
        {
            get
            {
                return this.kullanici_adiField;
            }
            set
            {
                this.kullanici_adiField = value;
                RaisePropertyChanged("kullanici_adi");
            }
        }

        private decimal iskonto_sonrasi_net_tutarField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal iskonto_sonrasi_net_tutar
        {
            get
            {
                return this.iskonto_sonrasi_net_tutarField;
            }
            set
            {
                this.iskonto_sonrasi_net_tutarField = value;
                RaisePropertyChanged("iskonto_sonrasi_net_tutar");
            }
        }

        private string urun_adiField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        private string urun_barkodField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        private decimal karliliga_tabi_birim_maliyetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        private int stok_miktariField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        private string recete_tipiField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        private int firma_idField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        private decimal urun_karlilikField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_karlilik
        {
            get
            {
                return this.urun_karlilikField;
            }
            set
            {
                this.urun_karlilikField = value;
                RaisePropertyChanged("urun_karlilik");
            }
        }

        private int kritik_stok_miktariField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        private string firma_adiField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string firma_adi
        {
            get
            {
                return this.firma_adiField;
            }
            set
            {
                this.firma_adiField = value;
                RaisePropertyChanged("firma_adi");
            }
        }

        private decimal kamu_fiyatField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        private decimal eczane_fiyatField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        private decimal depocu_fiyatField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        private decimal kk_iskontosuField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        private decimal ilac_kdv_oranField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
    }

}
