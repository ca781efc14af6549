namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tmp_kasa_cari_dokum : DataBaseTypes {
        
        private decimal kasa_perakende_satis_nakitField;
        
        private decimal kasa_perakende_satis_kredi_kartiField;
        
        private decimal kasa_perakende_satis_iade_nakitField;
        
        private decimal kasa_perakende_satis_iade_kredi_kartiField;
        
        private decimal kasa_medula_receteli_satis_hkpe_nakitField;
        
        private decimal kasa_medula_receteli_satis_hkpe_kredi_kartiField;
        
        private decimal kasa_medula_receteli_satis_fiyat_farki_nakitField;
        
        private decimal kasa_medula_receteli_satis_fiyat_farki_kredi_kartiField;
        
        private decimal kasa_medula_receteli_recete_katilim_payi_nakitField;
        
        private decimal kasa_medula_receteli_recete_katilim_payi_kredi_kartiField;
        
        private decimal kasa_medula_receteli_muayene_katilim_payi_nakitField;
        
        private decimal kasa_medula_receteli_muayene_katilim_payi_kredi_kartiField;
        
        private decimal kasa_ozel_sigorta_receteli_satis_hkpe_nakitField;
        
        private decimal kasa_ozel_sigorta_receteli_satis_hkpe_kredi_kartiField;
        
        private decimal kasa_ozel_sigorta_receteli_satis_fiyat_farki_nakitField;
        
        private decimal kasa_ozel_sigorta_receteli_satis_fiyat_farki_kredi_kartiField;
        
        private decimal kasa_ozel_sigorta_receteli_recete_katilim_payi_nakitField;
        
        private decimal kasa_ozel_sigorta_receteli_recete_katilim_payi_kredi_kartiField;
        
        private decimal kasa_ozel_sigorta_receteli_muayene_katilim_payi_nakitField;
        
        private decimal kasa_ozel_sigorta_receteli_muayene_katilim_payi_kredi_kartiField;
        
        private decimal kasa_manuel_receteli_satis_hkpe_nakitField;
        
        private decimal kasa_manuel_receteli_satis_hkpe_kredi_kartiField;
        
        private decimal kasa_manuel_receteli_satis_fiyat_farki_nakitField;
        
        private decimal kasa_manuel_receteli_satis_fiyat_farki_kredi_kartiField;
        
        private decimal kasa_manuel_receteli_recete_katilim_payi_nakitField;
        
        private decimal kasa_manuel_receteli_recete_katilim_payi_kredi_kartiField;
        
        private decimal kasa_manuel_receteli_muayene_katilim_payi_nakitField;
        
        private decimal kasa_manuel_receteli_muayene_katilim_payi_kredi_kartiField;
        
        private decimal kasa_tahsilat_nakitField;
        
        private decimal kasa_tahsilat_kredi_kartiField;
        
        private decimal kasa_odemeler_nakitField;
        
        private decimal kasa_odemeler_kredi_kartiField;
        
        private decimal ciro_perakende_ciroField;
        
        private int ciro_perakende_satis_adetField;
        
        private decimal ciro_perakende_iskontosuz_toplam_tutarField;
        
        private decimal ciro_perakende_iskontolar_toplamField;
        
        private decimal ciro_perakende_toplam_tutarField;
        
        private decimal ciro_perakende_satis_nakitField;
        
        private decimal ciro_perakende_satis_kredi_kartiField;
        
        private decimal ciro_perakende_faturali_satis_nakitField;
        
        private decimal ciro_perakende_faturali_satis_kredi_kartiField;
        
        private decimal ciro_perakende_satis_iadeleriField;
        
        private decimal ciro_perakende_toplam_veresiyeField;
        
        private decimal ciro_receteli_ciroField;
        
        private decimal ciro_receteli_recete_adetField;
        
        private string ciro_receteli_detayField;
        
        private decimal ciro_receteli_kurum_paylariField;
        
        private decimal ciro_receteli_kurumdan_hkpField;
        
        private decimal ciro_receteli_hastadan_hkpField;
        
        private decimal ciro_receteli_fiyat_farkiField;
        
        private decimal ciro_receteli_tahsilat_iskontolariField;
        
        private decimal kasa_belirle_sonField;
        
        private decimal kasa_belirle_sonra_nakitField;
        
        private decimal kasa_perakende_satis_silinen_nakitField;
        
        private decimal kasa_perakende_satis_silinen_kredi_kartiField;
        
        private decimal kasa_ozet_iskontolar_toplamiField;
        
        private decimal kasa_ozet_kasaya_dahil_edilmeyen_odemelerField;
        
        private decimal kasa_ozet_kasaya_dahil_edilmeyen_tahsilatlarField;
        
        private decimal kasa_medula_tahsilat_nakitField;
        
        private decimal kasa_medula_tahsilat_kredi_kartiField;
        
        private decimal kasa_veresiye_satislar_toplamiField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_perakende_satis_nakit {
            get {
                return this.kasa_perakende_satis_nakitField;
            }
            set {
                this.kasa_perakende_satis_nakitField = value;
                RaisePropertyChanged("kasa_perakende_satis_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_perakende_satis_kredi_karti {
            get {
                return this.kasa_perakende_satis_kredi_kartiField;
            }
            set {
                this.kasa_perakende_satis_kredi_kartiField = value;
                RaisePropertyChanged("kasa_perakende_satis_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_perakende_satis_iade_nakit {
            get {
                return this.kasa_perakende_satis_iade_nakitField;
            }
            set {
                this.kasa_perakende_satis_iade_nakitField = value;
                RaisePropertyChanged("kasa_perakende_satis_iade_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_perakende_satis_iade_kredi_karti {
            get {
                return this.kasa_perakende_satis_iade_kredi_kartiField;
            }
            set {
                this.kasa_perakende_satis_iade_kredi_kartiField = value;
                RaisePropertyChanged("kasa_perakende_satis_iade_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_medula_receteli_satis_hkpe_nakit {
            get {
                return this.kasa_medula_receteli_satis_hkpe_nakitField;
            }
            set {
                this.kasa_medula_receteli_satis_hkpe_nakitField = value;
                RaisePropertyChanged("kasa_medula_receteli_satis_hkpe_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_medula_receteli_satis_hkpe_kredi_karti {
            get {
                return this.kasa_medula_receteli_satis_hkpe_kredi_kartiField;
            }
            set {
                this.kasa_medula_receteli_satis_hkpe_kredi_kartiField = value;
                RaisePropertyChanged("kasa_medula_receteli_satis_hkpe_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_medula_receteli_satis_fiyat_farki_nakit {
            get {
                return this.kasa_medula_receteli_satis_fiyat_farki_nakitField;
            }
            set {
                this.kasa_medula_receteli_satis_fiyat_farki_nakitField = value;
                RaisePropertyChanged("kasa_medula_receteli_satis_fiyat_farki_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_medula_receteli_satis_fiyat_farki_kredi_karti {
            get {
                return this.kasa_medula_receteli_satis_fiyat_farki_kredi_kartiField;
            }
            set {
                this.kasa_medula_receteli_satis_fiyat_farki_kredi_kartiField = value;
                RaisePropertyChanged("kasa_medula_receteli_satis_fiyat_farki_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_medula_receteli_recete_katilim_payi_nakit {
            get {
                return this.kasa_medula_receteli_recete_katilim_payi_nakitField;
            }
            set {
                this.kasa_medula_receteli_recete_katilim_payi_nakitField = value;
                RaisePropertyChanged("kasa_medula_receteli_recete_katilim_payi_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_medula_receteli_recete_katilim_payi_kredi_karti {
            get {
                return this.kasa_medula_receteli_recete_katilim_payi_kredi_kartiField;
            }
            set {
                this.kasa_medula_receteli_recete_katilim_payi_kredi_kartiField = value;
                RaisePropertyChanged("kasa_medula_receteli_recete_katilim_payi_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_medula_receteli_muayene_katilim_payi_nakit {
            get {
                return this.kasa_medula_receteli_muayene_katilim_payi_nakitField;
            }
            set {
                this.kasa_medula_receteli_muayene_katilim_payi_nakitField = value;
                RaisePropertyChanged("kasa_medula_receteli_muayene_katilim_payi_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_medula_receteli_muayene_katilim_payi_kredi_karti {
            get {
                return this.kasa_medula_receteli_muayene_katilim_payi_kredi_kartiField;
            }
            set {
                this.kasa_medula_receteli_muayene_katilim_payi_kredi_kartiField = value;
                RaisePropertyChanged("kasa_medula_receteli_muayene_katilim_payi_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_ozel_sigorta_receteli_satis_hkpe_nakit {
            get {
                return this.kasa_ozel_sigorta_receteli_satis_hkpe_nakitField;
            }
            set {
                this.kasa_ozel_sigorta_receteli_satis_hkpe_nakitField = value;
                RaisePropertyChanged("kasa_ozel_sigorta_receteli_satis_hkpe_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_ozel_sigorta_receteli_satis_hkpe_kredi_karti {
            get {
                return this.kasa_ozel_sigorta_receteli_satis_hkpe_kredi_kartiField;
            }
            set {
                this.kasa_ozel_sigorta_receteli_satis_hkpe_kredi_kartiField = value;
                RaisePropertyChanged("kasa_ozel_sigorta_receteli_satis_hkpe_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_ozel_sigorta_receteli_satis_fiyat_farki_nakit {
            get {
                return this.kasa_ozel_sigorta_receteli_satis_fiyat_farki_nakitField;
            }
            set {
                this.kasa_ozel_sigorta_receteli_satis_fiyat_farki_nakitField = value;
                RaisePropertyChanged("kasa_ozel_sigorta_receteli_satis_fiyat_farki_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_ozel_sigorta_receteli_satis_fiyat_farki_kredi_karti {
            get {
                return this.kasa_ozel_sigorta_receteli_satis_fiyat_farki_kredi_kartiField;
            }
            set {
                this.kasa_ozel_sigorta_receteli_satis_fiyat_farki_kredi_kartiField = value;
                RaisePropertyChanged("kasa_ozel_sigorta_receteli_satis_fiyat_farki_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_ozel_sigorta_receteli_recete_katilim_payi_nakit {
            get {
                return this.kasa_ozel_sigorta_receteli_recete_katilim_payi_nakitField;
            }
            set {
                this.kasa_ozel_sigorta_receteli_recete_katilim_payi_nakitField = value;
                RaisePropertyChanged("kasa_ozel_sigorta_receteli_recete_katilim_payi_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_ozel_sigorta_receteli_recete_katilim_payi_kredi_karti {
            get {
                return this.kasa_ozel_sigorta_receteli_recete_katilim_payi_kredi_kartiField;
            }
            set {
                this.kasa_ozel_sigorta_receteli_recete_katilim_payi_kredi_kartiField = value;
                RaisePropertyChanged("kasa_ozel_sigorta_receteli_recete_katilim_payi_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_ozel_sigorta_receteli_muayene_katilim_payi_nakit {
            get {
                return this.kasa_ozel_sigorta_receteli_muayene_katilim_payi_nakitField;
            }
            set {
                this.kasa_ozel_sigorta_receteli_muayene_katilim_payi_nakitField = value;
                RaisePropertyChanged("kasa_ozel_sigorta_receteli_muayene_katilim_payi_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_ozel_sigorta_receteli_muayene_katilim_payi_kredi_karti {
            get {
                return this.kasa_ozel_sigorta_receteli_muayene_katilim_payi_kredi_kartiField;
            }
            set {
                this.kasa_ozel_sigorta_receteli_muayene_katilim_payi_kredi_kartiField = value;
                RaisePropertyChanged("kasa_ozel_sigorta_receteli_muayene_katilim_payi_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_manuel_receteli_satis_hkpe_nakit {
            get {
                return this.kasa_manuel_receteli_satis_hkpe_nakitField;
            }
            set {
                this.kasa_manuel_receteli_satis_hkpe_nakitField = value;
                RaisePropertyChanged("kasa_manuel_receteli_satis_hkpe_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_manuel_receteli_satis_hkpe_kredi_karti {
            get {
                return this.kasa_manuel_receteli_satis_hkpe_kredi_kartiField;
            }
            set {
                this.kasa_manuel_receteli_satis_hkpe_kredi_kartiField = value;
                RaisePropertyChanged("kasa_manuel_receteli_satis_hkpe_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_manuel_receteli_satis_fiyat_farki_nakit {
            get {
                return this.kasa_manuel_receteli_satis_fiyat_farki_nakitField;
            }
            set {
                this.kasa_manuel_receteli_satis_fiyat_farki_nakitField = value;
                RaisePropertyChanged("kasa_manuel_receteli_satis_fiyat_farki_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_manuel_receteli_satis_fiyat_farki_kredi_karti {
            get {
                return this.kasa_manuel_receteli_satis_fiyat_farki_kredi_kartiField;
            }
            set {
                this.kasa_manuel_receteli_satis_fiyat_farki_kredi_kartiField = value;
                RaisePropertyChanged("kasa_manuel_receteli_satis_fiyat_farki_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_manuel_receteli_recete_katilim_payi_nakit {
            get {
                return this.kasa_manuel_receteli_recete_katilim_payi_nakitField;
            }
            set {
                this.kasa_manuel_receteli_recete_katilim_payi_nakitField = value;
                RaisePropertyChanged("kasa_manuel_receteli_recete_katilim_payi_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_manuel_receteli_recete_katilim_payi_kredi_karti {
            get {
                return this.kasa_manuel_receteli_recete_katilim_payi_kredi_kartiField;
            }
            set {
                this.kasa_manuel_receteli_recete_katilim_payi_kredi_kartiField = value;
                RaisePropertyChanged("kasa_manuel_receteli_recete_katilim_payi_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_manuel_receteli_muayene_katilim_payi_nakit {
            get {
                return this.kasa_manuel_receteli_muayene_katilim_payi_nakitField;
            }
            set {
                this.kasa_manuel_receteli_muayene_katilim_payi_nakitField = value;
                RaisePropertyChanged("kasa_manuel_receteli_muayene_katilim_payi_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_manuel_receteli_muayene_katilim_payi_kredi_karti {
            get {
                return this.kasa_manuel_receteli_muayene_katilim_payi_kredi_kartiField;
            }
            set {
                this.kasa_manuel_receteli_muayene_katilim_payi_kredi_kartiField = value;
                RaisePropertyChanged("kasa_manuel_receteli_muayene_katilim_payi_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_tahsilat_nakit {
            get {
                return this.kasa_tahsilat_nakitField;
            }
            set {
                this.kasa_tahsilat_nakitField = value;
                RaisePropertyChanged("kasa_tahsilat_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_tahsilat_kredi_karti {
            get {
                return this.kasa_tahsilat_kredi_kartiField;
            }
            set {
                this.kasa_tahsilat_kredi_kartiField = value;
                RaisePropertyChanged("kasa_tahsilat_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_odemeler_nakit {
            get {
                return this.kasa_odemeler_nakitField;
            }
            set {
                this.kasa_odemeler_nakitField = value;
                RaisePropertyChanged("kasa_odemeler_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_odemeler_kredi_karti {
            get {
                return this.kasa_odemeler_kredi_kartiField;
            }
            set {
                this.kasa_odemeler_kredi_kartiField = value;
                RaisePropertyChanged("kasa_odemeler_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_perakende_ciro {
            get {
                return this.ciro_perakende_ciroField;
            }
            set {
                this.ciro_perakende_ciroField = value;
                RaisePropertyChanged("ciro_perakende_ciro");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int ciro_perakende_satis_adet {
            get {
                return this.ciro_perakende_satis_adetField;
            }
            set {
                this.ciro_perakende_satis_adetField = value;
                RaisePropertyChanged("ciro_perakende_satis_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_perakende_iskontosuz_toplam_tutar {
            get {
                return this.ciro_perakende_iskontosuz_toplam_tutarField;
            }
            set {
                this.ciro_perakende_iskontosuz_toplam_tutarField = value;
                RaisePropertyChanged("ciro_perakende_iskontosuz_toplam_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_perakende_iskontolar_toplam {
            get {
                return this.ciro_perakende_iskontolar_toplamField;
            }
            set {
                this.ciro_perakende_iskontolar_toplamField = value;
                RaisePropertyChanged("ciro_perakende_iskontolar_toplam");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_perakende_toplam_tutar {
            get {
                return this.ciro_perakende_toplam_tutarField;
            }
            set {
                this.ciro_perakende_toplam_tutarField = value;
                RaisePropertyChanged("ciro_perakende_toplam_tutar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_perakende_satis_nakit {
            get {
                return this.ciro_perakende_satis_nakitField;
            }
            set {
                this.ciro_perakende_satis_nakitField = value;
                RaisePropertyChanged("ciro_perakende_satis_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_perakende_satis_kredi_karti {
            get {
                return this.ciro_perakende_satis_kredi_kartiField;
            }
            set {
                this.ciro_perakende_satis_kredi_kartiField = value;
                RaisePropertyChanged("ciro_perakende_satis_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_perakende_faturali_satis_nakit {
            get {
                return this.ciro_perakende_faturali_satis_nakitField;
            }
            set {
                this.ciro_perakende_faturali_satis_nakitField = value;
                RaisePropertyChanged("ciro_perakende_faturali_satis_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_perakende_faturali_satis_kredi_karti {
            get {
                return this.ciro_perakende_faturali_satis_kredi_kartiField;
            }
            set {
                this.ciro_perakende_faturali_satis_kredi_kartiField = value;
                RaisePropertyChanged("ciro_perakende_faturali_satis_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_perakende_satis_iadeleri {
            get {
                return this.ciro_perakende_satis_iadeleriField;
            }
            set {
                this.ciro_perakende_satis_iadeleriField = value;
                RaisePropertyChanged("ciro_perakende_satis_iadeleri");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_perakende_toplam_veresiye {
            get {
                return this.ciro_perakende_toplam_veresiyeField;
            }
            set {
                this.ciro_perakende_toplam_veresiyeField = value;
                RaisePropertyChanged("ciro_perakende_toplam_veresiye");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_receteli_ciro {
            get {
                return this.ciro_receteli_ciroField;
            }
            set {
                this.ciro_receteli_ciroField = value;
                RaisePropertyChanged("ciro_receteli_ciro");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_receteli_recete_adet {
            get {
                return this.ciro_receteli_recete_adetField;
            }
            set {
                this.ciro_receteli_recete_adetField = value;
                RaisePropertyChanged("ciro_receteli_recete_adet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ciro_receteli_detay {
            get {
                return this.ciro_receteli_detayField;
            }
            set {
                this.ciro_receteli_detayField = value;
                RaisePropertyChanged("ciro_receteli_detay");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_receteli_kurum_paylari {
            get {
                return this.ciro_receteli_kurum_paylariField;
            }
            set {
                this.ciro_receteli_kurum_paylariField = value;
                RaisePropertyChanged("ciro_receteli_kurum_paylari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_receteli_kurumdan_hkp {
            get {
                return this.ciro_receteli_kurumdan_hkpField;
            }
            set {
                this.ciro_receteli_kurumdan_hkpField = value;
                RaisePropertyChanged("ciro_receteli_kurumdan_hkp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_receteli_hastadan_hkp {
            get {
                return this.ciro_receteli_hastadan_hkpField;
            }
            set {
                this.ciro_receteli_hastadan_hkpField = value;
                RaisePropertyChanged("ciro_receteli_hastadan_hkp");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_receteli_fiyat_farki {
            get {
                return this.ciro_receteli_fiyat_farkiField;
            }
            set {
                this.ciro_receteli_fiyat_farkiField = value;
                RaisePropertyChanged("ciro_receteli_fiyat_farki");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ciro_receteli_tahsilat_iskontolari {
            get {
                return this.ciro_receteli_tahsilat_iskontolariField;
            }
            set {
                this.ciro_receteli_tahsilat_iskontolariField = value;
                RaisePropertyChanged("ciro_receteli_tahsilat_iskontolari");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_belirle_son {
            get {
                return this.kasa_belirle_sonField;
            }
            set {
                this.kasa_belirle_sonField = value;
                RaisePropertyChanged("kasa_belirle_son");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_belirle_sonra_nakit {
            get {
                return this.kasa_belirle_sonra_nakitField;
            }
            set {
                this.kasa_belirle_sonra_nakitField = value;
                RaisePropertyChanged("kasa_belirle_sonra_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_perakende_satis_silinen_nakit {
            get {
                return this.kasa_perakende_satis_silinen_nakitField;
            }
            set {
                this.kasa_perakende_satis_silinen_nakitField = value;
                RaisePropertyChanged("kasa_perakende_satis_silinen_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_perakende_satis_silinen_kredi_karti {
            get {
                return this.kasa_perakende_satis_silinen_kredi_kartiField;
            }
            set {
                this.kasa_perakende_satis_silinen_kredi_kartiField = value;
                RaisePropertyChanged("kasa_perakende_satis_silinen_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_ozet_iskontolar_toplami {
            get {
                return this.kasa_ozet_iskontolar_toplamiField;
            }
            set {
                this.kasa_ozet_iskontolar_toplamiField = value;
                RaisePropertyChanged("kasa_ozet_iskontolar_toplami");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_ozet_kasaya_dahil_edilmeyen_odemeler {
            get {
                return this.kasa_ozet_kasaya_dahil_edilmeyen_odemelerField;
            }
            set {
                this.kasa_ozet_kasaya_dahil_edilmeyen_odemelerField = value;
                RaisePropertyChanged("kasa_ozet_kasaya_dahil_edilmeyen_odemeler");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_ozet_kasaya_dahil_edilmeyen_tahsilatlar {
            get {
                return this.kasa_ozet_kasaya_dahil_edilmeyen_tahsilatlarField;
            }
            set {
                this.kasa_ozet_kasaya_dahil_edilmeyen_tahsilatlarField = value;
                RaisePropertyChanged("kasa_ozet_kasaya_dahil_edilmeyen_tahsilatlar");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_medula_tahsilat_nakit {
            get {
                return this.kasa_medula_tahsilat_nakitField;
            }
            set {
                this.kasa_medula_tahsilat_nakitField = value;
                RaisePropertyChanged("kasa_medula_tahsilat_nakit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_medula_tahsilat_kredi_karti {
            get {
                return this.kasa_medula_tahsilat_kredi_kartiField;
            }
            set {
                this.kasa_medula_tahsilat_kredi_kartiField = value;
                RaisePropertyChanged("kasa_medula_tahsilat_kredi_karti");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kasa_veresiye_satislar_toplami {
            get {
                return this.kasa_veresiye_satislar_toplamiField;
            }
            set {
                this.kasa_veresiye_satislar_toplamiField = value;
                RaisePropertyChanged("kasa_veresiye_satislar_toplami");
            }
        }
        
        public class ColumnNames {
            
            public const string kasa_perakende_satis_nakit = "kasa_perakende_satis_nakit";
            
            public const string kasa_perakende_satis_kredi_karti = "kasa_perakende_satis_kredi_karti";
            
            public const string kasa_perakende_satis_iade_nakit = "kasa_perakende_satis_iade_nakit";
            
            public const string kasa_perakende_satis_iade_kredi_karti = "kasa_perakende_satis_iade_kredi_karti";
            
            public const string kasa_medula_receteli_satis_hkpe_nakit = "kasa_medula_receteli_satis_hkpe_nakit";
            
            public const string kasa_medula_receteli_satis_hkpe_kredi_karti = "kasa_medula_receteli_satis_hkpe_kredi_karti";
            
            public const string kasa_medula_receteli_satis_fiyat_farki_nakit = "kasa_medula_receteli_satis_fiyat_farki_nakit";
            
            public const string kasa_medula_receteli_satis_fiyat_farki_kredi_karti = "kasa_medula_receteli_satis_fiyat_farki_kredi_karti";
            
            public const string kasa_medula_receteli_recete_katilim_payi_nakit = "kasa_medula_receteli_recete_katilim_payi_nakit";
            
            public const string kasa_medula_receteli_recete_katilim_payi_kredi_karti = "kasa_medula_receteli_recete_katilim_payi_kredi_karti";
            
            public const string kasa_medula_receteli_muayene_katilim_payi_nakit = "kasa_medula_receteli_muayene_katilim_payi_nakit";
            
            public const string kasa_medula_receteli_muayene_katilim_payi_kredi_karti = "kasa_medula_receteli_muayene_katilim_payi_kredi_karti";
            
            public const string kasa_ozel_sigorta_receteli_satis_hkpe_nakit = "kasa_ozel_sigorta_receteli_satis_hkpe_nakit";
            
            public const string kasa_ozel_sigorta_receteli_satis_hkpe_kredi_karti = "kasa_ozel_sigorta_receteli_satis_hkpe_kredi_karti";
            
            public const string kasa_ozel_sigorta_receteli_satis_fiyat_farki_nakit = "kasa_ozel_sigorta_receteli_satis_fiyat_farki_nakit";
            
            public const string kasa_ozel_sigorta_receteli_satis_fiyat_farki_kredi_karti = "kasa_ozel_sigorta_receteli_satis_fiyat_farki_kredi_karti";
            
            public const string kasa_ozel_sigorta_receteli_recete_katilim_payi_nakit = "kasa_ozel_sigorta_receteli_recete_katilim_payi_nakit";
            
            public const string kasa_ozel_sigorta_receteli_recete_katilim_payi_kredi_karti = "kasa_ozel_sigorta_receteli_recete_katilim_payi_kredi_karti";
            
            public const string kasa_ozel_sigorta_receteli_muayene_katilim_payi_nakit = "kasa_ozel_sigorta_receteli_muayene_katilim_payi_nakit";
            
            public const string kasa_ozel_sigorta_receteli_muayene_katilim_payi_kredi_karti = "kasa_ozel_sigorta_receteli_muayene_katilim_payi_kredi_karti";
            
            public const string kasa_manuel_receteli_satis_hkpe_nakit = "kasa_manuel_receteli_satis_hkpe_nakit";
            
            public const string kasa_manuel_receteli_satis_hkpe_kredi_karti = "kasa_manuel_receteli_satis_hkpe_kredi_karti";
            
            public const string kasa_manuel_receteli_satis_fiyat_farki_nakit = "kasa_manuel_receteli_satis_fiyat_farki_nakit";
            
            public const string kasa_manuel_receteli_satis_fiyat_farki_kredi_karti = "kasa_manuel_receteli_satis_fiyat_farki_kredi_karti";
            
            public const string kasa_manuel_receteli_recete_katilim_payi_nakit = "kasa_manuel_receteli_recete_katilim_payi_nakit";
            
            public const string kasa_manuel_receteli_recete_katilim_payi_kredi_karti = "kasa_manuel_receteli_recete_katilim_payi_kredi_karti";
            
            public const string kasa_manuel_receteli_muayene_katilim_payi_nakit = "kasa_manuel_receteli_muayene_katilim_payi_nakit";
            
            public const string kasa_manuel_receteli_muayene_katilim_payi_kredi_karti = "kasa_manuel_receteli_muayene_katilim_payi_kredi_karti";
            
            public const string kasa_tahsilat_nakit = "kasa_tahsilat_nakit";
            
            public const string kasa_tahsilat_kredi_karti = "kasa_tahsilat_kredi_karti";
            
            public const string kasa_odemeler_nakit = "kasa_odemeler_nakit";
            
            public const string kasa_odemeler_kredi_karti = "kasa_odemeler_kredi_karti";
            
            public const string ciro_perakende_ciro = "ciro_perakende_ciro";
            
            public const string ciro_perakende_satis_adet = "ciro_perakende_satis_adet";
            
            public const string ciro_perakende_iskontosuz_toplam_tutar = "ciro_perakende_iskontosuz_toplam_tutar";
            
            public const string ciro_perakende_iskontolar_toplam = "ciro_perakende_iskontolar_toplam";
            
            public const string ciro_perakende_toplam_tutar = "ciro_perakende_toplam_tutar";
            
            public const string ciro_perakende_satis_nakit = "ciro_perakende_satis_nakit";
            
            public const string ciro_perakende_satis_kredi_karti = "ciro_perakende_satis_kredi_karti";
            
            public const string ciro_perakende_faturali_satis_nakit = "ciro_perakende_faturali_satis_nakit";
            
            public const string ciro_perakende_faturali_satis_kredi_karti = "ciro_perakende_faturali_satis_kredi_karti";
            
            public const string ciro_perakende_satis_iadeleri = "ciro_perakende_satis_iadeleri";
            
            public const string ciro_perakende_toplam_veresiye = "ciro_perakende_toplam_veresiye";
            
            public const string ciro_receteli_ciro = "ciro_receteli_ciro";
            
            public const string ciro_receteli_recete_adet = "ciro_receteli_recete_adet";
            
            public const string ciro_receteli_detay = "ciro_receteli_detay";
            
            public const string ciro_receteli_kurum_paylari = "ciro_receteli_kurum_paylari";
            
            public const string ciro_receteli_kurumdan_hkp = "ciro_receteli_kurumdan_hkp";
            
            public const string ciro_receteli_hastadan_hkp = "ciro_receteli_hastadan_hkp";
            
            public const string ciro_receteli_fiyat_farki = "ciro_receteli_fiyat_farki";
            
            public const string ciro_receteli_tahsilat_iskontolari = "ciro_receteli_tahsilat_iskontolari";
            
            public const string kasa_belirle_son = "kasa_belirle_son";
            
            public const string kasa_belirle_sonra_nakit = "kasa_belirle_sonra_nakit";
            
            public const string kasa_perakende_satis_silinen_nakit = "kasa_perakende_satis_silinen_nakit";
            
            public const string kasa_perakende_satis_silinen_kredi_karti = "kasa_perakende_satis_silinen_kredi_karti";
            
            public const string kasa_ozet_iskontolar_toplami = "kasa_ozet_iskontolar_toplami";
            
            public const string kasa_ozet_kasaya_dahil_edilmeyen_odemeler = "kasa_ozet_kasaya_dahil_edilmeyen_odemeler";
            
            public const string kasa_ozet_kasaya_dahil_edilmeyen_tahsilatlar = "kasa_ozet_kasaya_dahil_edilmeyen_tahsilatlar";
            
            public const string kasa_medula_tahsilat_nakit = "kasa_medula_tahsilat_nakit";
            
            public const string kasa_medula_tahsilat_kredi_karti = "kasa_medula_tahsilat_kredi_karti";
            
            public const string kasa_veresiye_satislar_toplami = "kasa_veresiye_satislar_toplami";
        }
    }
}
