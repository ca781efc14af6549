namespace RALSAREL.Common.Objects.DataBaseTypes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_satis_fatura_kalem_silinenler : DataBaseTypes
    {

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


        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get => idField;
            set
            {
                idField = value;
                RaisePropertyChanged("id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id
        {
            get => satis_fatura_idField;
            set
            {
                satis_fatura_idField = value;
                RaisePropertyChanged("satis_fatura_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id
        {
            get => urun_idField;
            set
            {
                urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int yazilan_adet
        {
            get => yazilan_adetField;
            set
            {
                yazilan_adetField = value;
                RaisePropertyChanged("yazilan_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int verilen_adet
        {
            get => verilen_adetField;
            set
            {
                verilen_adetField = value;
                RaisePropertyChanged("verilen_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int yazili_ilac
        {
            get => yazili_ilacField;
            set
            {
                yazili_ilacField = value;
                RaisePropertyChanged("yazili_ilac");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_baslangic_tarihi
        {
            get => ilac_baslangic_tarihiField;
            set
            {
                ilac_baslangic_tarihiField = value;
                RaisePropertyChanged("ilac_baslangic_tarihi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_bitis_tarihi
        {
            get => ilac_bitis_tarihiField;
            set
            {
                ilac_bitis_tarihiField = value;
                RaisePropertyChanged("ilac_bitis_tarihi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int periyot_birim
        {
            get => periyot_birimField;
            set
            {
                periyot_birimField = value;
                RaisePropertyChanged("periyot_birim");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int periyot_tip
        {
            get => periyot_tipField;
            set
            {
                periyot_tipField = value;
                RaisePropertyChanged("periyot_tip");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doz
        {
            get => dozField;
            set
            {
                dozField = value;
                RaisePropertyChanged("doz");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime verilebilecegi_tarih
        {
            get => verilebilecegi_tarihField;
            set
            {
                verilebilecegi_tarihField = value;
                RaisePropertyChanged("verilebilecegi_tarih");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool raporlu
        {
            get => raporluField;
            set
            {
                raporluField = value;
                RaisePropertyChanged("raporlu");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string uyarilar
        {
            get => uyarilarField;
            set
            {
                uyarilarField = value;
                RaisePropertyChanged("uyarilar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal doz_miktar
        {
            get => doz_miktarField;
            set
            {
                doz_miktarField = value;
                RaisePropertyChanged("doz_miktar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rapor_kodu
        {
            get => rapor_koduField;
            set
            {
                rapor_koduField = value;
                RaisePropertyChanged("rapor_kodu");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool majistral_icerik
        {
            get => majistral_icerikField;
            set
            {
                majistral_icerikField = value;
                RaisePropertyChanged("majistral_icerik");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int majistral_kalem_id
        {
            get => majistral_kalem_idField;
            set
            {
                majistral_kalem_idField = value;
                RaisePropertyChanged("majistral_kalem_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_gecerli_psf_fiyat
        {
            get => urun_gecerli_psf_fiyatField;
            set
            {
                urun_gecerli_psf_fiyatField = value;
                RaisePropertyChanged("urun_gecerli_psf_fiyat");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_gecerli_kamu_fiyat
        {
            get => urun_gecerli_kamu_fiyatField;
            set
            {
                urun_gecerli_kamu_fiyatField = value;
                RaisePropertyChanged("urun_gecerli_kamu_fiyat");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal gecerli_kdv_orani
        {
            get => gecerli_kdv_oraniField;
            set
            {
                gecerli_kdv_oraniField = value;
                RaisePropertyChanged("gecerli_kdv_orani");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_iskontosuz_tutar
        {
            get => toplam_iskontosuz_tutarField;
            set
            {
                toplam_iskontosuz_tutarField = value;
                RaisePropertyChanged("toplam_iskontosuz_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontosu_oran
        {
            get => satir_iskontosu_oranField;
            set
            {
                satir_iskontosu_oranField = value;
                RaisePropertyChanged("satir_iskontosu_oran");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontosu_tutar
        {
            get => satir_iskontosu_tutarField;
            set
            {
                satir_iskontosu_tutarField = value;
                RaisePropertyChanged("satir_iskontosu_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kampanya
        {
            get => kampanyaField;
            set
            {
                kampanyaField = value;
                RaisePropertyChanged("kampanya");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kofre
        {
            get => kofreField;
            set
            {
                kofreField = value;
                RaisePropertyChanged("kofre");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kampanya_id
        {
            get => kampanya_idField;
            set
            {
                kampanya_idField = value;
                RaisePropertyChanged("kampanya_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kofre_id
        {
            get => kofre_idField;
            set
            {
                kofre_idField = value;
                RaisePropertyChanged("kofre_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontosu_oran
        {
            get => kampanya_iskontosu_oranField;
            set
            {
                kampanya_iskontosu_oranField = value;
                RaisePropertyChanged("kampanya_iskontosu_oran");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontosu_tutar
        {
            get => kampanya_iskontosu_tutarField;
            set
            {
                kampanya_iskontosu_tutarField = value;
                RaisePropertyChanged("kampanya_iskontosu_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kampanya_baremi
        {
            get => kampanya_baremiField;
            set
            {
                kampanya_baremiField = value;
                RaisePropertyChanged("kampanya_baremi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_dagilimi
        {
            get => kampanya_dagilimiField;
            set
            {
                kampanya_dagilimiField = value;
                RaisePropertyChanged("kampanya_dagilimi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_fark
        {
            get => birim_farkField;
            set
            {
                birim_farkField = value;
                RaisePropertyChanged("birim_fark");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_fark
        {
            get => toplam_farkField;
            set
            {
                toplam_farkField = value;
                RaisePropertyChanged("toplam_fark");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kurum_payi_oran
        {
            get => kurum_payi_oranField;
            set
            {
                kurum_payi_oranField = value;
                RaisePropertyChanged("kurum_payi_oran");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_payi_oran
        {
            get => hasta_payi_oranField;
            set
            {
                hasta_payi_oranField = value;
                RaisePropertyChanged("hasta_payi_oran");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kurum_payi_tutar
        {
            get => kurum_payi_tutarField;
            set
            {
                kurum_payi_tutarField = value;
                RaisePropertyChanged("kurum_payi_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_payi_tutar
        {
            get => hasta_payi_tutarField;
            set
            {
                hasta_payi_tutarField = value;
                RaisePropertyChanged("hasta_payi_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int receteli_satis_odeme_secimi
        {
            get => receteli_satis_odeme_secimiField;
            set
            {
                receteli_satis_odeme_secimiField = value;
                RaisePropertyChanged("receteli_satis_odeme_secimi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal net_birim_tutar
        {
            get => net_birim_tutarField;
            set
            {
                net_birim_tutarField = value;
                RaisePropertyChanged("net_birim_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal brut_birim_tutar
        {
            get => brut_birim_tutarField;
            set
            {
                brut_birim_tutarField = value;
                RaisePropertyChanged("brut_birim_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal genel_iskonto_sonrasi_toplam_brut_tutar
        {
            get => genel_iskonto_sonrasi_toplam_brut_tutarField;
            set
            {
                genel_iskonto_sonrasi_toplam_brut_tutarField = value;
                RaisePropertyChanged("genel_iskonto_sonrasi_toplam_brut_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal donemsel_birim_maliyet
        {
            get => donemsel_birim_maliyetField;
            set
            {
                donemsel_birim_maliyetField = value;
                RaisePropertyChanged("donemsel_birim_maliyet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kki_oran
        {
            get => kki_oranField;
            set
            {
                kki_oranField = value;
                RaisePropertyChanged("kki_oran");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kki_tutar
        {
            get => kki_tutarField;
            set
            {
                kki_tutarField = value;
                RaisePropertyChanged("kki_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal genel_iskonto_sonrasi_toplam_net_tutar
        {
            get => genel_iskonto_sonrasi_toplam_net_tutarField;
            set
            {
                genel_iskonto_sonrasi_toplam_net_tutarField = value;
                RaisePropertyChanged("genel_iskonto_sonrasi_toplam_net_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal secilmis_satis_fiyati
        {
            get => secilmis_satis_fiyatiField;
            set
            {
                secilmis_satis_fiyatiField = value;
                RaisePropertyChanged("secilmis_satis_fiyati");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erapor_no
        {
            get => erapor_noField;
            set
            {
                erapor_noField = value;
                RaisePropertyChanged("erapor_no");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime erapor_tarihi
        {
            get => erapor_tarihiField;
            set
            {
                erapor_tarihiField = value;
                RaisePropertyChanged("erapor_tarihi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kampanya_uygulama_adet
        {
            get => kampanya_uygulama_adetField;
            set
            {
                kampanya_uygulama_adetField = value;
                RaisePropertyChanged("kampanya_uygulama_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_uygulama_tutar
        {
            get => kampanya_uygulama_tutarField;
            set
            {
                kampanya_uygulama_tutarField = value;
                RaisePropertyChanged("kampanya_uygulama_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_emanet
        {
            get => is_emanetField;
            set
            {
                is_emanetField = value;
                RaisePropertyChanged("is_emanet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int emanet_adet
        {
            get => emanet_adetField;
            set
            {
                emanet_adetField = value;
                RaisePropertyChanged("emanet_adet");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kofre_iskontosu_tutar
        {
            get => kofre_iskontosu_tutarField;
            set
            {
                kofre_iskontosu_tutarField = value;
                RaisePropertyChanged("kofre_iskontosu_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kofre_iskontosu_oran
        {
            get => kofre_iskontosu_oranField;
            set
            {
                kofre_iskontosu_oranField = value;
                RaisePropertyChanged("kofre_iskontosu_oran");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontolu_brut_tutar
        {
            get => satir_iskontolu_brut_tutarField;
            set
            {
                satir_iskontolu_brut_tutarField = value;
                RaisePropertyChanged("satir_iskontolu_brut_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontolu_net_tutar
        {
            get => satir_iskontolu_net_tutarField;
            set
            {
                satir_iskontolu_net_tutarField = value;
                RaisePropertyChanged("satir_iskontolu_net_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontolu_brut_tutar
        {
            get => kampanya_iskontolu_brut_tutarField;
            set
            {
                kampanya_iskontolu_brut_tutarField = value;
                RaisePropertyChanged("kampanya_iskontolu_brut_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontolu_net_tutar
        {
            get => kampanya_iskontolu_net_tutarField;
            set
            {
                kampanya_iskontolu_net_tutarField = value;
                RaisePropertyChanged("kampanya_iskontolu_net_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kofre_iskontolu_brut_tutar
        {
            get => kofre_iskontolu_brut_tutarField;
            set
            {
                kofre_iskontolu_brut_tutarField = value;
                RaisePropertyChanged("kofre_iskontolu_brut_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kofre_iskontolu_net_tutar
        {
            get => kofre_iskontolu_net_tutarField;
            set
            {
                kofre_iskontolu_net_tutarField = value;
                RaisePropertyChanged("kofre_iskontolu_net_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal urun_gecerli_depocu_fiyat
        {
            get => urun_gecerli_depocu_fiyatField;
            set
            {
                urun_gecerli_depocu_fiyatField = value;
                RaisePropertyChanged("urun_gecerli_depocu_fiyat");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kalem_tum_iskontolar_sonrasi_net_tutar
        {
            get => kalem_tum_iskontolar_sonrasi_net_tutarField;
            set
            {
                kalem_tum_iskontolar_sonrasi_net_tutarField = value;
                RaisePropertyChanged("kalem_tum_iskontolar_sonrasi_net_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kalem_tum_iskontolar_sonrasi_brut_tutar
        {
            get => kalem_tum_iskontolar_sonrasi_brut_tutarField;
            set
            {
                kalem_tum_iskontolar_sonrasi_brut_tutarField = value;
                RaisePropertyChanged("kalem_tum_iskontolar_sonrasi_brut_tutar");
            }
        }

        public ralsarel_tbl_satis_fatura_kalem_silinenler()
        {
        }
        public class ColumnNames
        {
            public const string id = "id";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string urun_id = "urun_id";
            public const string yazilan_adet = "yazilan_adet";
            public const string verilen_adet = "verilen_adet";
            public const string yazili_ilac = "yazili_ilac";
            public const string ilac_baslangic_tarihi = "ilac_baslangic_tarihi";
            public const string ilac_bitis_tarihi = "ilac_bitis_tarihi";
            public const string periyot_birim = "periyot_birim";
            public const string periyot_tip = "periyot_tip";
            public const string doz = "doz";
            public const string verilebilecegi_tarih = "verilebilecegi_tarih";
            public const string raporlu = "raporlu";
            public const string uyarilar = "uyarilar";
            public const string doz_miktar = "doz_miktar";
            public const string rapor_kodu = "rapor_kodu";
            public const string majistral_icerik = "majistral_icerik";
            public const string majistral_kalem_id = "majistral_kalem_id";
            public const string urun_gecerli_psf_fiyat = "urun_gecerli_psf_fiyat";
            public const string urun_gecerli_kamu_fiyat = "urun_gecerli_kamu_fiyat";
            public const string gecerli_kdv_orani = "gecerli_kdv_orani";
            public const string toplam_iskontosuz_tutar = "toplam_iskontosuz_tutar";
            public const string satir_iskontosu_oran = "satir_iskontosu_oran";
            public const string satir_iskontosu_tutar = "satir_iskontosu_tutar";
            public const string kampanya = "kampanya";
            public const string kofre = "kofre";
            public const string kampanya_id = "kampanya_id";
            public const string kofre_id = "kofre_id";
            public const string kampanya_iskontosu_oran = "kampanya_iskontosu_oran";
            public const string kampanya_iskontosu_tutar = "kampanya_iskontosu_tutar";
            public const string kampanya_baremi = "kampanya_baremi";
            public const string kampanya_dagilimi = "kampanya_dagilimi";
            public const string birim_fark = "birim_fark";
            public const string toplam_fark = "toplam_fark";
            public const string kurum_payi_oran = "kurum_payi_oran";
            public const string hasta_payi_oran = "hasta_payi_oran";
            public const string kurum_payi_tutar = "kurum_payi_tutar";
            public const string hasta_payi_tutar = "hasta_payi_tutar";
            public const string receteli_satis_odeme_secimi = "receteli_satis_odeme_secimi";
            public const string net_birim_tutar = "net_birim_tutar";
            public const string brut_birim_tutar = "brut_birim_tutar";
            public const string genel_iskonto_sonrasi_toplam_brut_tutar = "genel_iskonto_sonrasi_toplam_brut_tutar";
            public const string donemsel_birim_maliyet = "donemsel_birim_maliyet";
            public const string kki_oran = "kki_oran";
            public const string kki_tutar = "kki_tutar";
            public const string genel_iskonto_sonrasi_toplam_net_tutar = "genel_iskonto_sonrasi_toplam_net_tutar";
            public const string secilmis_satis_fiyati = "secilmis_satis_fiyati";
            public const string erapor_no = "erapor_no";
            public const string erapor_tarihi = "erapor_tarihi";
            public const string kampanya_uygulama_adet = "kampanya_uygulama_adet";
            public const string kampanya_uygulama_tutar = "kampanya_uygulama_tutar";
            public const string is_emanet = "is_emanet";
            public const string emanet_adet = "emanet_adet";
            public const string kofre_iskontosu_tutar = "kofre_iskontosu_tutar";
            public const string kofre_iskontosu_oran = "kofre_iskontosu_oran";
            public const string satir_iskontolu_brut_tutar = "satir_iskontolu_brut_tutar";
            public const string satir_iskontolu_net_tutar = "satir_iskontolu_net_tutar";
            public const string kampanya_iskontolu_brut_tutar = "kampanya_iskontolu_brut_tutar";
            public const string kampanya_iskontolu_net_tutar = "kampanya_iskontolu_net_tutar";
            public const string kofre_iskontolu_brut_tutar = "kofre_iskontolu_brut_tutar";
            public const string kofre_iskontolu_net_tutar = "kofre_iskontolu_net_tutar";
            public const string urun_gecerli_depocu_fiyat = "urun_gecerli_depocu_fiyat";
            public const string kalem_tum_iskontolar_sonrasi_net_tutar = "kalem_tum_iskontolar_sonrasi_net_tutar";
            public const string kalem_tum_iskontolar_sonrasi_brut_tutar = "kalem_tum_iskontolar_sonrasi_brut_tutar";
        }
    }
}
