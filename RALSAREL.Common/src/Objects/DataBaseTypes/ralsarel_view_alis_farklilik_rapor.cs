#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_alis_farklilik_rapor : DataBaseTypes {
        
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
        
        private string uretici_firmaField;
        
        private decimal kkimevcutField;
        
        private decimal depocumevcutField;
        
        private int toplam_adetField;
        
        private string urun_adiField;
        
        private string urun_barkodField;

        /// <remarks/>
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
        public string depoadi {
            get {
                return this.depoadiField;
            }
            set {
                this.depoadiField = value;
                this.RaisePropertyChanged("depoadi");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        public decimal toplam_iskonto_tutar {
            get {
                return this.toplam_iskonto_tutarField;
            }
            set {
                this.toplam_iskonto_tutarField = value;
                this.RaisePropertyChanged("toplam_iskonto_tutar");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kkimevcut {
            get {
                return this.kkimevcutField;
            }
            set {
                this.kkimevcutField = value;
                this.RaisePropertyChanged("kkimevcut");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocumevcut {
            get {
                return this.depocumevcutField;
            }
            set {
                this.depocumevcutField = value;
                this.RaisePropertyChanged("depocumevcut");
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
        public class ColumnNames {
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
            public const string uretici_firma = "uretici_firma";
            public const string kkimevcut = "kkimevcut";
            public const string depocumevcut = "depocumevcut";
            public const string toplam_adet = "toplam_adet";
            public const string urun_adi = "urun_adi";
            public const string urun_barkod = "urun_barkod";
        }
    }
}

#pragma warning restore 1591
