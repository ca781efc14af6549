namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute("ralsarel_tbl_satis_fatura_kalem", Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_satis_fatura_kalem : DataBaseTypes {
        
        private int idField;

        private int satis_fatura_idField;

        private int urun_idField;

        private int yazilan_adetField;

        private int verilen_adetField;

        private int yazili_ilacField;

        private System.DateTime ilac_baslangic_tarihiField;

        private System.DateTime ilac_bitis_tarihiField;

        private int periyot_birimField;

        private int periyot_tipField;

        private int dozField;

        private System.DateTime verilebilecegi_tarihField;

        private bool raporluField;

        private string uyarilarField;

        private decimal doz_miktarField;

        private string rapor_koduField;

        private bool majistral_icerikField;

        private int majistral_kalem_idField;

        private decimal urun_gecerli_psf_fiyatField;

        private decimal urun_gecerli_kamu_fiyatField;

        private decimal gecerli_kdv_oraniField;

        private decimal toplam_iskontosuz_tutarField;

        private decimal satir_iskontosu_oranField;

        private decimal satir_iskontosu_tutarField;

        private bool kampanyaField;

        private bool kofreField;

        private int kampanya_idField;

        private int kofre_idField;

        private decimal kampanya_iskontosu_oranField;

        private decimal kampanya_iskontosu_tutarField;

        private int kampanya_baremiField;

        private decimal kampanya_dagilimiField;

        private decimal birim_farkField;

        private decimal toplam_farkField;

        private decimal kurum_payi_oranField;

        private decimal hasta_payi_oranField;

        private decimal kurum_payi_tutarField;

        private decimal hasta_payi_tutarField;

        private int receteli_satis_odeme_secimiField;

        private decimal net_birim_tutarField;

        private decimal brut_birim_tutarField;

        private decimal genel_iskonto_sonrasi_toplam_brut_tutarField;

        private decimal donemsel_birim_maliyetField;

        private decimal kki_oranField;

        private decimal kki_tutarField;

        private decimal genel_iskonto_sonrasi_toplam_net_tutarField;

        private decimal secilmis_satis_fiyatiField;

        private string erapor_noField;

        private System.DateTime erapor_tarihiField;

        private int kampanya_uygulama_adetField;

        private decimal kampanya_uygulama_tutarField;

        private bool is_emanetField;

        private int emanet_adetField;

        private decimal kofre_iskontosu_tutarField;

        private decimal kofre_iskontosu_oranField;

        private decimal satir_iskontolu_brut_tutarField;

        private decimal satir_iskontolu_net_tutarField;

        private decimal kampanya_iskontolu_brut_tutarField;

        private decimal kampanya_iskontolu_net_tutarField;

        private decimal kofre_iskontolu_brut_tutarField;

        private decimal kofre_iskontolu_net_tutarField;

        private decimal urun_gecerli_depocu_fiyatField;

        private decimal kalem_tum_iskontolar_sonrasi_net_tutarField;

        private decimal kalem_tum_iskontolar_sonrasi_brut_tutarField;

        private string rapor_noField;

        private decimal eczane_farkiField;
        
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
        public int satis_fatura_id {
            get {
                return this.satis_fatura_idField;
            }
            set {
                this.satis_fatura_idField = value;
                this.RaisePropertyChanged("satis_fatura_id");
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
        public int yazilan_adet {
            get {
                return this.yazilan_adetField;
            }
            set {
                this.yazilan_adetField = value;
                this.RaisePropertyChanged("yazilan_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int verilen_adet {
            get {
                return this.verilen_adetField;
            }
            set {
                this.verilen_adetField = value;
                this.RaisePropertyChanged("verilen_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int yazili_ilac {
            get {
                return this.yazili_ilacField;
            }
            set {
                this.yazili_ilacField = value;
                this.RaisePropertyChanged("yazili_ilac");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_baslangic_tarihi {
            get {
                return this.ilac_baslangic_tarihiField;
            }
            set {
                this.ilac_baslangic_tarihiField = value;
                this.RaisePropertyChanged("ilac_baslangic_tarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_bitis_tarihi {
            get {
                return this.ilac_bitis_tarihiField;
            }
            set {
                this.ilac_bitis_tarihiField = value;
                this.RaisePropertyChanged("ilac_bitis_tarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int periyot_birim {
            get {
                return this.periyot_birimField;
            }
            set {
                this.periyot_birimField = value;
                this.RaisePropertyChanged("periyot_birim");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int periyot_tip {
            get {
                return this.periyot_tipField;
            }
            set {
                this.periyot_tipField = value;
                this.RaisePropertyChanged("periyot_tip");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doz {
            get {
                return this.dozField;
            }
            set {
                this.dozField = value;
                this.RaisePropertyChanged("doz");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime verilebilecegi_tarih {
            get {
                return this.verilebilecegi_tarihField;
            }
            set {
                this.verilebilecegi_tarihField = value;
                this.RaisePropertyChanged("verilebilecegi_tarih");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool raporlu {
            get {
                return this.raporluField;
            }
            set {
                this.raporluField = value;
                this.RaisePropertyChanged("raporlu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uyarilar {
            get {
                return this.uyarilarField;
            }
            set {
                this.uyarilarField = value;
                this.RaisePropertyChanged("uyarilar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal doz_miktar {
            get {
                return this.doz_miktarField;
            }
            set {
                this.doz_miktarField = value;
                this.RaisePropertyChanged("doz_miktar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rapor_kodu {
            get {
                return this.rapor_koduField;
            }
            set {
                this.rapor_koduField = value;
                this.RaisePropertyChanged("rapor_kodu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool majistral_icerik {
            get {
                return this.majistral_icerikField;
            }
            set {
                this.majistral_icerikField = value;
                this.RaisePropertyChanged("majistral_icerik");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int majistral_kalem_id {
            get {
                return this.majistral_kalem_idField;
            }
            set {
                this.majistral_kalem_idField = value;
                this.RaisePropertyChanged("majistral_kalem_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_gecerli_psf_fiyat {
            get {
                return this.urun_gecerli_psf_fiyatField;
            }
            set {
                this.urun_gecerli_psf_fiyatField = value;
                this.RaisePropertyChanged("urun_gecerli_psf_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_gecerli_kamu_fiyat {
            get {
                return this.urun_gecerli_kamu_fiyatField;
            }
            set {
                this.urun_gecerli_kamu_fiyatField = value;
                this.RaisePropertyChanged("urun_gecerli_kamu_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_kdv_orani {
            get {
                return this.gecerli_kdv_oraniField;
            }
            set {
                this.gecerli_kdv_oraniField = value;
                this.RaisePropertyChanged("gecerli_kdv_orani");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_iskontosuz_tutar {
            get {
                return this.toplam_iskontosuz_tutarField;
            }
            set {
                this.toplam_iskontosuz_tutarField = value;
                this.RaisePropertyChanged("toplam_iskontosuz_tutar");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kampanya {
            get {
                return this.kampanyaField;
            }
            set {
                this.kampanyaField = value;
                this.RaisePropertyChanged("kampanya");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kofre {
            get {
                return this.kofreField;
            }
            set {
                this.kofreField = value;
                this.RaisePropertyChanged("kofre");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kampanya_id {
            get {
                return this.kampanya_idField;
            }
            set {
                this.kampanya_idField = value;
                this.RaisePropertyChanged("kampanya_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kofre_id {
            get {
                return this.kofre_idField;
            }
            set {
                this.kofre_idField = value;
                this.RaisePropertyChanged("kofre_id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontosu_oran {
            get {
                return this.kampanya_iskontosu_oranField;
            }
            set {
                this.kampanya_iskontosu_oranField = value;
                this.RaisePropertyChanged("kampanya_iskontosu_oran");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kampanya_baremi {
            get {
                return this.kampanya_baremiField;
            }
            set {
                this.kampanya_baremiField = value;
                this.RaisePropertyChanged("kampanya_baremi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_dagilimi {
            get {
                return this.kampanya_dagilimiField;
            }
            set {
                this.kampanya_dagilimiField = value;
                this.RaisePropertyChanged("kampanya_dagilimi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_fark {
            get {
                return this.birim_farkField;
            }
            set {
                this.birim_farkField = value;
                this.RaisePropertyChanged("birim_fark");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_fark {
            get {
                return this.toplam_farkField;
            }
            set {
                this.toplam_farkField = value;
                this.RaisePropertyChanged("toplam_fark");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kurum_payi_oran {
            get {
                return this.kurum_payi_oranField;
            }
            set {
                this.kurum_payi_oranField = value;
                this.RaisePropertyChanged("kurum_payi_oran");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_payi_oran {
            get {
                return this.hasta_payi_oranField;
            }
            set {
                this.hasta_payi_oranField = value;
                this.RaisePropertyChanged("hasta_payi_oran");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kurum_payi_tutar {
            get {
                return this.kurum_payi_tutarField;
            }
            set {
                this.kurum_payi_tutarField = value;
                this.RaisePropertyChanged("kurum_payi_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_payi_tutar {
            get {
                return this.hasta_payi_tutarField;
            }
            set {
                this.hasta_payi_tutarField = value;
                this.RaisePropertyChanged("hasta_payi_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int receteli_satis_odeme_secimi {
            get {
                return this.receteli_satis_odeme_secimiField;
            }
            set {
                this.receteli_satis_odeme_secimiField = value;
                this.RaisePropertyChanged("receteli_satis_odeme_secimi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal net_birim_tutar {
            get {
                return this.net_birim_tutarField;
            }
            set {
                this.net_birim_tutarField = value;
                this.RaisePropertyChanged("net_birim_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal brut_birim_tutar {
            get {
                return this.brut_birim_tutarField;
            }
            set {
                this.brut_birim_tutarField = value;
                this.RaisePropertyChanged("brut_birim_tutar");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal donemsel_birim_maliyet {
            get {
                return this.donemsel_birim_maliyetField;
            }
            set {
                this.donemsel_birim_maliyetField = value;
                this.RaisePropertyChanged("donemsel_birim_maliyet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kki_oran {
            get {
                return this.kki_oranField;
            }
            set {
                this.kki_oranField = value;
                this.RaisePropertyChanged("kki_oran");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kki_tutar {
            get {
                return this.kki_tutarField;
            }
            set {
                this.kki_tutarField = value;
                this.RaisePropertyChanged("kki_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal genel_iskonto_sonrasi_toplam_net_tutar {
            get {
                return this.genel_iskonto_sonrasi_toplam_net_tutarField;
            }
            set {
                this.genel_iskonto_sonrasi_toplam_net_tutarField = value;
                this.RaisePropertyChanged("genel_iskonto_sonrasi_toplam_net_tutar");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erapor_no {
            get {
                return this.erapor_noField;
            }
            set {
                this.erapor_noField = value;
                this.RaisePropertyChanged("erapor_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime erapor_tarihi {
            get {
                return this.erapor_tarihiField;
            }
            set {
                this.erapor_tarihiField = value;
                this.RaisePropertyChanged("erapor_tarihi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kampanya_uygulama_adet {
            get {
                return this.kampanya_uygulama_adetField;
            }
            set {
                this.kampanya_uygulama_adetField = value;
                this.RaisePropertyChanged("kampanya_uygulama_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_uygulama_tutar {
            get {
                return this.kampanya_uygulama_tutarField;
            }
            set {
                this.kampanya_uygulama_tutarField = value;
                this.RaisePropertyChanged("kampanya_uygulama_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_emanet {
            get {
                return this.is_emanetField;
            }
            set {
                this.is_emanetField = value;
                this.RaisePropertyChanged("is_emanet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int emanet_adet {
            get {
                return this.emanet_adetField;
            }
            set {
                this.emanet_adetField = value;
                this.RaisePropertyChanged("emanet_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kofre_iskontosu_tutar {
            get {
                return this.kofre_iskontosu_tutarField;
            }
            set {
                this.kofre_iskontosu_tutarField = value;
                this.RaisePropertyChanged("kofre_iskontosu_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kofre_iskontosu_oran {
            get {
                return this.kofre_iskontosu_oranField;
            }
            set {
                this.kofre_iskontosu_oranField = value;
                this.RaisePropertyChanged("kofre_iskontosu_oran");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontolu_brut_tutar {
            get {
                return this.satir_iskontolu_brut_tutarField;
            }
            set {
                this.satir_iskontolu_brut_tutarField = value;
                this.RaisePropertyChanged("satir_iskontolu_brut_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontolu_net_tutar {
            get {
                return this.satir_iskontolu_net_tutarField;
            }
            set {
                this.satir_iskontolu_net_tutarField = value;
                this.RaisePropertyChanged("satir_iskontolu_net_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontolu_brut_tutar {
            get {
                return this.kampanya_iskontolu_brut_tutarField;
            }
            set {
                this.kampanya_iskontolu_brut_tutarField = value;
                this.RaisePropertyChanged("kampanya_iskontolu_brut_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontolu_net_tutar {
            get {
                return this.kampanya_iskontolu_net_tutarField;
            }
            set {
                this.kampanya_iskontolu_net_tutarField = value;
                this.RaisePropertyChanged("kampanya_iskontolu_net_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kofre_iskontolu_brut_tutar {
            get {
                return this.kofre_iskontolu_brut_tutarField;
            }
            set {
                this.kofre_iskontolu_brut_tutarField = value;
                this.RaisePropertyChanged("kofre_iskontolu_brut_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kofre_iskontolu_net_tutar {
            get {
                return this.kofre_iskontolu_net_tutarField;
            }
            set {
                this.kofre_iskontolu_net_tutarField = value;
                this.RaisePropertyChanged("kofre_iskontolu_net_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_gecerli_depocu_fiyat {
            get {
                return this.urun_gecerli_depocu_fiyatField;
            }
            set {
                this.urun_gecerli_depocu_fiyatField = value;
                this.RaisePropertyChanged("urun_gecerli_depocu_fiyat");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kalem_tum_iskontolar_sonrasi_net_tutar {
            get {
                return this.kalem_tum_iskontolar_sonrasi_net_tutarField;
            }
            set {
                this.kalem_tum_iskontolar_sonrasi_net_tutarField = value;
                this.RaisePropertyChanged("kalem_tum_iskontolar_sonrasi_net_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kalem_tum_iskontolar_sonrasi_brut_tutar {
            get {
                return this.kalem_tum_iskontolar_sonrasi_brut_tutarField;
            }
            set {
                this.kalem_tum_iskontolar_sonrasi_brut_tutarField = value;
                this.RaisePropertyChanged("kalem_tum_iskontolar_sonrasi_brut_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rapor_no {
            get {
                return this.rapor_noField;
            }
            set {
                this.rapor_noField = value;
                this.RaisePropertyChanged("rapor_no");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_farki {
            get {
                return this.eczane_farkiField;
            }
            set {
                this.eczane_farkiField = value;
                this.RaisePropertyChanged("eczane_farki");
            }

        }
        public decimal BirimResmiFiyatFarki() 
        {
            return this.ResmiFiyatFarki() / this.verilen_adet;
        }
        public decimal ResmiFiyatFarki() {

            return this.toplam_fark - this.eczane_farki;
        }
        /// <remarks/>
        public class ColumnNames {
            
            /// <remarks/>
            public const string id = "id";
            
            /// <remarks/>
            public const string satis_fatura_id = "satis_fatura_id";
            
            /// <remarks/>
            public const string urun_id = "urun_id";
            
            /// <remarks/>
            public const string yazilan_adet = "yazilan_adet";
            
            /// <remarks/>
            public const string verilen_adet = "verilen_adet";
            
            /// <remarks/>
            public const string yazili_ilac = "yazili_ilac";
            
            /// <remarks/>
            public const string ilac_baslangic_tarihi = "ilac_baslangic_tarihi";
            
            /// <remarks/>
            public const string ilac_bitis_tarihi = "ilac_bitis_tarihi";
            
            /// <remarks/>
            public const string periyot_birim = "periyot_birim";
            
            /// <remarks/>
            public const string periyot_tip = "periyot_tip";
            
            /// <remarks/>
            public const string doz = "doz";
            
            /// <remarks/>
            public const string verilebilecegi_tarih = "verilebilecegi_tarih";
            
            /// <remarks/>
            public const string raporlu = "raporlu";
            
            /// <remarks/>
            public const string uyarilar = "uyarilar";
            
            /// <remarks/>
            public const string doz_miktar = "doz_miktar";
            
            /// <remarks/>
            public const string rapor_kodu = "rapor_kodu";
            
            /// <remarks/>
            public const string majistral_icerik = "majistral_icerik";
            
            /// <remarks/>
            public const string majistral_kalem_id = "majistral_kalem_id";
            
            /// <remarks/>
            public const string urun_gecerli_psf_fiyat = "urun_gecerli_psf_fiyat";
            
            /// <remarks/>
            public const string urun_gecerli_kamu_fiyat = "urun_gecerli_kamu_fiyat";
            
            /// <remarks/>
            public const string gecerli_kdv_orani = "gecerli_kdv_orani";
            
            /// <remarks/>
            public const string toplam_iskontosuz_tutar = "toplam_iskontosuz_tutar";
            
            /// <remarks/>
            public const string satir_iskontosu_oran = "satir_iskontosu_oran";
            
            /// <remarks/>
            public const string satir_iskontosu_tutar = "satir_iskontosu_tutar";
            
            /// <remarks/>
            public const string kampanya = "kampanya";
            
            /// <remarks/>
            public const string kofre = "kofre";
            
            /// <remarks/>
            public const string kampanya_id = "kampanya_id";
            
            /// <remarks/>
            public const string kofre_id = "kofre_id";
            
            /// <remarks/>
            public const string kampanya_iskontosu_oran = "kampanya_iskontosu_oran";
            
            /// <remarks/>
            public const string kampanya_iskontosu_tutar = "kampanya_iskontosu_tutar";
            
            /// <remarks/>
            public const string kampanya_baremi = "kampanya_baremi";
            
            /// <remarks/>
            public const string kampanya_dagilimi = "kampanya_dagilimi";
            
            /// <remarks/>
            public const string birim_fark = "birim_fark";
            
            /// <remarks/>
            public const string toplam_fark = "toplam_fark";
            
            /// <remarks/>
            public const string kurum_payi_oran = "kurum_payi_oran";
            
            /// <remarks/>
            public const string hasta_payi_oran = "hasta_payi_oran";
            
            /// <remarks/>
            public const string kurum_payi_tutar = "kurum_payi_tutar";
            
            /// <remarks/>
            public const string hasta_payi_tutar = "hasta_payi_tutar";
            
            /// <remarks/>
            public const string receteli_satis_odeme_secimi = "receteli_satis_odeme_secimi";
            
            /// <remarks/>
            public const string net_birim_tutar = "net_birim_tutar";
            
            /// <remarks/>
            public const string brut_birim_tutar = "brut_birim_tutar";
            
            /// <remarks/>
            public const string genel_iskonto_sonrasi_toplam_brut_tutar = "genel_iskonto_sonrasi_toplam_brut_tutar";
            
            /// <remarks/>
            public const string donemsel_birim_maliyet = "donemsel_birim_maliyet";
            
            /// <remarks/>
            public const string kki_oran = "kki_oran";
            
            /// <remarks/>
            public const string kki_tutar = "kki_tutar";
            
            /// <remarks/>
            public const string genel_iskonto_sonrasi_toplam_net_tutar = "genel_iskonto_sonrasi_toplam_net_tutar";
            
            /// <remarks/>
            public const string secilmis_satis_fiyati = "secilmis_satis_fiyati";
            
            /// <remarks/>
            public const string erapor_no = "erapor_no";
            
            /// <remarks/>
            public const string erapor_tarihi = "erapor_tarihi";
            
            /// <remarks/>
            public const string kampanya_uygulama_adet = "kampanya_uygulama_adet";
            
            /// <remarks/>
            public const string kampanya_uygulama_tutar = "kampanya_uygulama_tutar";
            
            /// <remarks/>
            public const string is_emanet = "is_emanet";
            
            /// <remarks/>
            public const string emanet_adet = "emanet_adet";
            
            /// <remarks/>
            public const string kofre_iskontosu_tutar = "kofre_iskontosu_tutar";
            
            /// <remarks/>
            public const string kofre_iskontosu_oran = "kofre_iskontosu_oran";
            
            /// <remarks/>
            public const string satir_iskontolu_brut_tutar = "satir_iskontolu_brut_tutar";
            
            /// <remarks/>
            public const string satir_iskontolu_net_tutar = "satir_iskontolu_net_tutar";
            
            /// <remarks/>
            public const string kampanya_iskontolu_brut_tutar = "kampanya_iskontolu_brut_tutar";
            
            /// <remarks/>
            public const string kampanya_iskontolu_net_tutar = "kampanya_iskontolu_net_tutar";
            
            /// <remarks/>
            public const string kofre_iskontolu_brut_tutar = "kofre_iskontolu_brut_tutar";
            
            /// <remarks/>
            public const string kofre_iskontolu_net_tutar = "kofre_iskontolu_net_tutar";
            
            /// <remarks/>
            public const string urun_gecerli_depocu_fiyat = "urun_gecerli_depocu_fiyat";
            
            /// <remarks/>
            public const string kalem_tum_iskontolar_sonrasi_net_tutar = "kalem_tum_iskontolar_sonrasi_net_tutar";
            
            /// <remarks/>
            public const string kalem_tum_iskontolar_sonrasi_brut_tutar = "kalem_tum_iskontolar_sonrasi_brut_tutar";
            
            /// <remarks/>
            public const string rapor_no = "rapor_no";
        }
    }
}
