namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_fatura_kalem: DataBaseTypes {
        
        private int fatura_kalem_idField;
        
        private int fatura_idField;
        
        private int urun_idField;
        
        private int mal_adetField;
        
        private int mal_fazlasi_adetField;
        
        private System.DateTime fiyat_tarihiField;
        
        private decimal kk_iskontosu_oraniField;
        
        private decimal mf_iskontosu_oraniField;
        
        private decimal aidiet_iskontosu_oraniField;
        
        private decimal ticari_iskonto_oraniField;
        
        private decimal ozel_iskonto_oraniField;
        
        private decimal kampanya_iskontosu_oraniField;
        
        private decimal kk_iskontosu_tutarField;
        
        private decimal mf_iskontosu_tutarField;
        
        private decimal aidiet_iskonto_tutarField;
        
        private decimal ticari_iskonto_tutarField;
        
        private decimal ozel_iskonto_tutarField;
        
        private decimal kampanya_iskontosu_tutarField;
        
        private decimal toplam_iskonto_tutarField;
        
        private decimal toplam_iskonto_oranField;
        
        private decimal depocu_fiyatiField;
        
        private decimal birim_net_fiyatField;
        
        private decimal birim_brut_fiyatField;
        
        private decimal kdv_oranField;
        
        private decimal kdv_tutarField;
        
        private System.DateTime vade_tarihiField;
        
        private bool kki_farki_varField;

        private short fiyat_farkiField;

        private short recete_durumuField;

        private short kki_farkiField;
        
        private string urun_efatura_koduField;
        
        private decimal fatura_genel_iskonto_tutar_payiField;
        
        private decimal fatura_genel_iskonto_oranField;
        
        private decimal satir_iskontosuField;
        
        private decimal satir_tutariField;
        
        private decimal toplam_psf_tutarField;
        
        private decimal toplam_net_tutarField;
        
        private bool iade_kalemField;
        
        private bool edak_bildirim_durumuField;
        
        private string edak_hata_durumuField;
        
        private int siparis_idField;
        
        private bool kupon_varField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_kalem_id {
            get {
                return this.fatura_kalem_idField;
            }
            set {
                this.fatura_kalem_idField = value;
                RaisePropertyChanged("fatura_kalem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_id {
            get {
                return this.fatura_idField;
            }
            set {
                this.fatura_idField = value;
                RaisePropertyChanged("fatura_id");
            }
        }
        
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
        public int mal_adet {
            get {
                return this.mal_adetField;
            }
            set {
                this.mal_adetField = value;
                RaisePropertyChanged("mal_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mal_fazlasi_adet {
            get {
                return this.mal_fazlasi_adetField;
            }
            set {
                this.mal_fazlasi_adetField = value;
                RaisePropertyChanged("mal_fazlasi_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fiyat_tarihi {
            get {
                return this.fiyat_tarihiField;
            }
            set {
                this.fiyat_tarihiField = value;
                RaisePropertyChanged("fiyat_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu_orani {
            get {
                return this.kk_iskontosu_oraniField;
            }
            set {
                this.kk_iskontosu_oraniField = value;
                RaisePropertyChanged("kk_iskontosu_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mf_iskontosu_orani {
            get {
                return this.mf_iskontosu_oraniField;
            }
            set {
                this.mf_iskontosu_oraniField = value;
                RaisePropertyChanged("mf_iskontosu_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal aidiet_iskontosu_orani {
            get {
                return this.aidiet_iskontosu_oraniField;
            }
            set {
                this.aidiet_iskontosu_oraniField = value;
                RaisePropertyChanged("aidiet_iskontosu_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ticari_iskonto_orani {
            get {
                return this.ticari_iskonto_oraniField;
            }
            set {
                this.ticari_iskonto_oraniField = value;
                RaisePropertyChanged("ticari_iskonto_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_iskonto_orani {
            get {
                return this.ozel_iskonto_oraniField;
            }
            set {
                this.ozel_iskonto_oraniField = value;
                RaisePropertyChanged("ozel_iskonto_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontosu_orani {
            get {
                return this.kampanya_iskontosu_oraniField;
            }
            set {
                this.kampanya_iskontosu_oraniField = value;
                RaisePropertyChanged("kampanya_iskontosu_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu_tutar {
            get {
                return this.kk_iskontosu_tutarField;
            }
            set {
                this.kk_iskontosu_tutarField = value;
                RaisePropertyChanged("kk_iskontosu_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mf_iskontosu_tutar {
            get {
                return this.mf_iskontosu_tutarField;
            }
            set {
                this.mf_iskontosu_tutarField = value;
                RaisePropertyChanged("mf_iskontosu_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal aidiet_iskonto_tutar {
            get {
                return this.aidiet_iskonto_tutarField;
            }
            set {
                this.aidiet_iskonto_tutarField = value;
                RaisePropertyChanged("aidiet_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ticari_iskonto_tutar {
            get {
                return this.ticari_iskonto_tutarField;
            }
            set {
                this.ticari_iskonto_tutarField = value;
                RaisePropertyChanged("ticari_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_iskonto_tutar {
            get {
                return this.ozel_iskonto_tutarField;
            }
            set {
                this.ozel_iskonto_tutarField = value;
                RaisePropertyChanged("ozel_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontosu_tutar {
            get {
                return this.kampanya_iskontosu_tutarField;
            }
            set {
                this.kampanya_iskontosu_tutarField = value;
                RaisePropertyChanged("kampanya_iskontosu_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_iskonto_tutar {
            get {
                return this.toplam_iskonto_tutarField;
            }
            set {
                this.toplam_iskonto_tutarField = value;
                RaisePropertyChanged("toplam_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_iskonto_oran {
            get {
                return this.toplam_iskonto_oranField;
            }
            set {
                this.toplam_iskonto_oranField = value;
                RaisePropertyChanged("toplam_iskonto_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyati {
            get {
                return this.depocu_fiyatiField;
            }
            set {
                this.depocu_fiyatiField = value;
                RaisePropertyChanged("depocu_fiyati");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_net_fiyat {
            get {
                return this.birim_net_fiyatField;
            }
            set {
                this.birim_net_fiyatField = value;
                RaisePropertyChanged("birim_net_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_brut_fiyat {
            get {
                return this.birim_brut_fiyatField;
            }
            set {
                this.birim_brut_fiyatField = value;
                RaisePropertyChanged("birim_brut_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_oran {
            get {
                return this.kdv_oranField;
            }
            set {
                this.kdv_oranField = value;
                RaisePropertyChanged("kdv_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_tutar {
            get {
                return this.kdv_tutarField;
            }
            set {
                this.kdv_tutarField = value;
                RaisePropertyChanged("kdv_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi {
            get {
                return this.vade_tarihiField;
            }
            set {
                this.vade_tarihiField = value;
                RaisePropertyChanged("vade_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kki_farki_var {
            get {
                return this.kki_farki_varField;
            }
            set {
                this.kki_farki_varField = value;
                RaisePropertyChanged("kki_farki_var");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short fiyat_farki {
            get {
                return this.fiyat_farkiField;
            }
            set {
                this.fiyat_farkiField = value;
                RaisePropertyChanged("fiyat_farki");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short recete_durumu {
            get {
                return this.recete_durumuField;
            }
            set {
                this.recete_durumuField = value;
                RaisePropertyChanged("recete_durumu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short kki_farki {
            get {
                return this.kki_farkiField;
            }
            set {
                this.kki_farkiField = value;
                RaisePropertyChanged("kki_farki");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_efatura_kodu {
            get {
                return this.urun_efatura_koduField;
            }
            set {
                this.urun_efatura_koduField = value;
                RaisePropertyChanged("urun_efatura_kodu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fatura_genel_iskonto_tutar_payi {
            get {
                return this.fatura_genel_iskonto_tutar_payiField;
            }
            set {
                this.fatura_genel_iskonto_tutar_payiField = value;
                RaisePropertyChanged("fatura_genel_iskonto_tutar_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fatura_genel_iskonto_oran {
            get {
                return this.fatura_genel_iskonto_oranField;
            }
            set {
                this.fatura_genel_iskonto_oranField = value;
                RaisePropertyChanged("fatura_genel_iskonto_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontosu {
            get {
                return this.satir_iskontosuField;
            }
            set {
                this.satir_iskontosuField = value;
                RaisePropertyChanged("satir_iskontosu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_tutari {
            get {
                return this.satir_tutariField;
            }
            set {
                this.satir_tutariField = value;
                RaisePropertyChanged("satir_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_psf_tutar {
            get {
                return this.toplam_psf_tutarField;
            }
            set {
                this.toplam_psf_tutarField = value;
                RaisePropertyChanged("toplam_psf_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net_tutar {
            get {
                return this.toplam_net_tutarField;
            }
            set {
                this.toplam_net_tutarField = value;
                RaisePropertyChanged("toplam_net_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool iade_kalem {
            get {
                return this.iade_kalemField;
            }
            set {
                this.iade_kalemField = value;
                RaisePropertyChanged("iade_kalem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool edak_bildirim_durumu {
            get {
                return this.edak_bildirim_durumuField;
            }
            set {
                this.edak_bildirim_durumuField = value;
                RaisePropertyChanged("edak_bildirim_durumu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string edak_hata_durumu {
            get {
                return this.edak_hata_durumuField;
            }
            set {
                this.edak_hata_durumuField = value;
                RaisePropertyChanged("edak_hata_durumu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int siparis_id {
            get {
                return this.siparis_idField;
            }
            set {
                this.siparis_idField = value;
                RaisePropertyChanged("siparis_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kupon_var {
            get {
                return this.kupon_varField;
            }
            set {
                this.kupon_varField = value;
                RaisePropertyChanged("kupon_var");
            }
        }

        public class ColumnNames
        {
            public const string fatura_kalem_id = "fatura_kalem_id";

            public const string fatura_id = "fatura_id";

            public const string urun_id = "urun_id";

            public const string mal_adet = "mal_adet";

            public const string mal_fazlasi_adet = "mal_fazlasi_adet";

            public const string fiyat_tarihi = "fiyat_tarihi";

            public const string kk_iskontosu_orani = "kk_iskontosu_orani";

            public const string mf_iskontosu_orani = "mf_iskontosu_orani";

            public const string aidiet_iskontosu_orani = "aidiet_iskontosu_orani";

            public const string ticari_iskonto_orani = "ticari_iskonto_orani";

            public const string ozel_iskonto_orani = "ozel_iskonto_orani";

            public const string kampanya_iskontosu_orani = "kampanya_iskontosu_orani";

            public const string kk_iskontosu_tutar = "kk_iskontosu_tutar";

            public const string mf_iskontosu_tutar = "mf_iskontosu_tutar";

            public const string aidiet_iskonto_tutar = "aidiet_iskonto_tutar";

            public const string ticari_iskonto_tutar = "ticari_iskonto_tutar";

            public const string ozel_iskonto_tutar = "ozel_iskonto_tutar";

            public const string kampanya_iskontosu_tutar = "kampanya_iskontosu_tutar";

            public const string toplam_iskonto_tutar = "toplam_iskonto_tutar";

            public const string toplam_iskonto_oran = "toplam_iskonto_oran";

            public const string depocu_fiyati = "depocu_fiyati";

            public const string birim_net_fiyat = "birim_net_fiyat";

            public const string birim_brut_fiyat = "birim_brut_fiyat";

            public const string kdv_oran = "kdv_oran";

            public const string kdv_tutar = "kdv_tutar";

            public const string vade_tarihi = "vade_tarihi";

            public const string kki_farki_var = "kki_farki_var";

            public const string fiyat_farki = "fiyat_farki";

            public const string recete_durumu = "recete_durumu";

            public const string kki_farki = "kki_farki";

            public const string urun_efatura_kodu = "urun_efatura_kodu";

            public const string fatura_genel_iskonto_tutar_payi = "fatura_genel_iskonto_tutar_payi";

            public const string fatura_genel_iskonto_oran = "fatura_genel_iskonto_oran";

            public const string satir_iskontosu = "satir_iskontosu";

            public const string satir_tutari = "satir_tutari";

            public const string toplam_psf_tutar = "toplam_psf_tutar";

            public const string toplam_net_tutar = "toplam_net_tutar";

            public const string iade_kalem = "iade_kalem";

            public const string edak_bildirim_durumu = "edak_bildirim_durumu";

            public const string edak_hata_durumu = "edak_hata_durumu";

            public const string siparis_id = "siparis_id";

            public const string kupon_var = "kupon_var";
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_efatura_entegration: DataBaseTypes {
        
        private int idField;
        
        private string relation_codeField;
        
        private string fatura_noField;
        
        private string fatura_xmlField;
        
        private System.DateTime islem_tarihiField;
        
        private string response_codeField;
        
        private string response_explanationField;
        
        private string response_causeField;
        
        private int fatura_durumField;
        
        private int fatura_turuField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string relation_code {
            get {
                return this.relation_codeField;
            }
            set {
                this.relation_codeField = value;
                RaisePropertyChanged("relation_code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no {
            get {
                return this.fatura_noField;
            }
            set {
                this.fatura_noField = value;
                RaisePropertyChanged("fatura_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_xml {
            get {
                return this.fatura_xmlField;
            }
            set {
                this.fatura_xmlField = value;
                RaisePropertyChanged("fatura_xml");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi {
            get {
                return this.islem_tarihiField;
            }
            set {
                this.islem_tarihiField = value;
                RaisePropertyChanged("islem_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_code {
            get {
                return this.response_codeField;
            }
            set {
                this.response_codeField = value;
                RaisePropertyChanged("response_code");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_explanation {
            get {
                return this.response_explanationField;
            }
            set {
                this.response_explanationField = value;
                RaisePropertyChanged("response_explanation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string response_cause {
            get {
                return this.response_causeField;
            }
            set {
                this.response_causeField = value;
                RaisePropertyChanged("response_cause");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_durum {
            get {
                return this.fatura_durumField;
            }
            set {
                this.fatura_durumField = value;
                RaisePropertyChanged("fatura_durum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_turu {
            get {
                return this.fatura_turuField;
            }
            set {
                this.fatura_turuField = value;
                RaisePropertyChanged("fatura_turu");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";

            public const string relation_code = "relation_code";

            public const string fatura_no = "fatura_no";

            public const string fatura_xml = "fatura_xml";

            public const string islem_tarihi = "islem_tarihi";

            public const string response_code = "response_code";

            public const string response_explanation = "response_explanation";

            public const string response_cause = "response_cause";

            public const string fatura_durum = "fatura_durum";

            public const string fatura_turu = "fatura_turu";
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_cari_banka: DataBaseTypes {
        
        private int idField;
        
        private string bankaadiField;
        
        private string telField;
        
        private string faxField;
        
        private string epostaField;
        
        private string ilgilikisiField;
        
        private string adresField;
        
        private string muhasebekoduField;
        
        private int pos_banka_noField;
        
        private string search_textField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string bankaadi {
            get {
                return this.bankaadiField;
            }
            set {
                this.bankaadiField = value;
                RaisePropertyChanged("bankaadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel {
            get {
                return this.telField;
            }
            set {
                this.telField = value;
                RaisePropertyChanged("tel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
                RaisePropertyChanged("fax");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eposta {
            get {
                return this.epostaField;
            }
            set {
                this.epostaField = value;
                RaisePropertyChanged("eposta");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilgilikisi {
            get {
                return this.ilgilikisiField;
            }
            set {
                this.ilgilikisiField = value;
                RaisePropertyChanged("ilgilikisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres {
            get {
                return this.adresField;
            }
            set {
                this.adresField = value;
                RaisePropertyChanged("adres");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string muhasebekodu {
            get {
                return this.muhasebekoduField;
            }
            set {
                this.muhasebekoduField = value;
                RaisePropertyChanged("muhasebekodu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int pos_banka_no {
            get {
                return this.pos_banka_noField;
            }
            set {
                this.pos_banka_noField = value;
                RaisePropertyChanged("pos_banka_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string search_text {
            get {
                return this.search_textField;
            }
            set {
                this.search_textField = value;
                RaisePropertyChanged("search_text");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";

            public const string bankaadi = "bankaadi";

            public const string tel = "tel";

            public const string fax = "fax";

            public const string eposta = "eposta";

            public const string ilgilikisi = "ilgilikisi";

            public const string adres = "adres";

            public const string muhasebekodu = "muhasebekodu";

            public const string pos_banka_no = "pos_banka_no";

            public const string search_text = "search_text";
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_medula_silinen_recete: DataBaseTypes {
        
        private int idField;
        
        private int user_idField;
        
        private string islem_noField;
        
        private bool ignoredField;
        
        private System.DateTime silme_deneme_tarihiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
                RaisePropertyChanged("user_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                RaisePropertyChanged("islem_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ignored {
            get {
                return this.ignoredField;
            }
            set {
                this.ignoredField = value;
                RaisePropertyChanged("ignored");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime silme_deneme_tarihi {
            get {
                return this.silme_deneme_tarihiField;
            }
            set {
                this.silme_deneme_tarihiField = value;
                RaisePropertyChanged("silme_deneme_tarihi");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";

            public const string user_id = "user_id";

            public const string islem_no = "islem_no";

            public const string ignored = "ignored";

            public const string silme_deneme_tarihi = "silme_deneme_tarihi";
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_mustahzar_tokluk_durum: DataBaseTypes {
        
        private int idField;
        
        private int urun_idField;
        
        private int tokluk_durumField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }
        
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
        public int tokluk_durum {
            get {
                return this.tokluk_durumField;
            }
            set {
                this.tokluk_durumField = value;
                RaisePropertyChanged("tokluk_durum");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";

            public const string urun_id = "urun_id";

            public const string tokluk_durum = "tokluk_durum";
        }
    }
}
