namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_view_rpt_alim_kalem : DataBaseTypes
    {

        private long idField;

        private System.DateTime fatura_tarihField;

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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fatura_tarih
        {
            get
            {
                return this.fatura_tarihField;
            }
            set
            {
                this.fatura_tarihField = value;
                RaisePropertyChanged("fatura_tarih");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_kalem_id
        {
            get
            {
                return this.fatura_kalem_idField;
            }
            set
            {
                this.fatura_kalem_idField = value;
                RaisePropertyChanged("fatura_kalem_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_id
        {
            get
            {
                return this.fatura_idField;
            }
            set
            {
                this.fatura_idField = value;
                RaisePropertyChanged("fatura_id");
            }
        }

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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mal_adet
        {
            get
            {
                return this.mal_adetField;
            }
            set
            {
                this.mal_adetField = value;
                RaisePropertyChanged("mal_adet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mal_fazlasi_adet
        {
            get
            {
                return this.mal_fazlasi_adetField;
            }
            set
            {
                this.mal_fazlasi_adetField = value;
                RaisePropertyChanged("mal_fazlasi_adet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fiyat_tarihi
        {
            get
            {
                return this.fiyat_tarihiField;
            }
            set
            {
                this.fiyat_tarihiField = value;
                RaisePropertyChanged("fiyat_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu_orani
        {
            get
            {
                return this.kk_iskontosu_oraniField;
            }
            set
            {
                this.kk_iskontosu_oraniField = value;
                RaisePropertyChanged("kk_iskontosu_orani");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mf_iskontosu_orani
        {
            get
            {
                return this.mf_iskontosu_oraniField;
            }
            set
            {
                this.mf_iskontosu_oraniField = value;
                RaisePropertyChanged("mf_iskontosu_orani");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal aidiet_iskontosu_orani
        {
            get
            {
                return this.aidiet_iskontosu_oraniField;
            }
            set
            {
                this.aidiet_iskontosu_oraniField = value;
                RaisePropertyChanged("aidiet_iskontosu_orani");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ticari_iskonto_orani
        {
            get
            {
                return this.ticari_iskonto_oraniField;
            }
            set
            {
                this.ticari_iskonto_oraniField = value;
                RaisePropertyChanged("ticari_iskonto_orani");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_iskonto_orani
        {
            get
            {
                return this.ozel_iskonto_oraniField;
            }
            set
            {
                this.ozel_iskonto_oraniField = value;
                RaisePropertyChanged("ozel_iskonto_orani");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontosu_orani
        {
            get
            {
                return this.kampanya_iskontosu_oraniField;
            }
            set
            {
                this.kampanya_iskontosu_oraniField = value;
                RaisePropertyChanged("kampanya_iskontosu_orani");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu_tutar
        {
            get
            {
                return this.kk_iskontosu_tutarField;
            }
            set
            {
                this.kk_iskontosu_tutarField = value;
                RaisePropertyChanged("kk_iskontosu_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mf_iskontosu_tutar
        {
            get
            {
                return this.mf_iskontosu_tutarField;
            }
            set
            {
                this.mf_iskontosu_tutarField = value;
                RaisePropertyChanged("mf_iskontosu_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal aidiet_iskonto_tutar
        {
            get
            {
                return this.aidiet_iskonto_tutarField;
            }
            set
            {
                this.aidiet_iskonto_tutarField = value;
                RaisePropertyChanged("aidiet_iskonto_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ticari_iskonto_tutar
        {
            get
            {
                return this.ticari_iskonto_tutarField;
            }
            set
            {
                this.ticari_iskonto_tutarField = value;
                RaisePropertyChanged("ticari_iskonto_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_iskonto_tutar
        {
            get
            {
                return this.ozel_iskonto_tutarField;
            }
            set
            {
                this.ozel_iskonto_tutarField = value;
                RaisePropertyChanged("ozel_iskonto_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontosu_tutar
        {
            get
            {
                return this.kampanya_iskontosu_tutarField;
            }
            set
            {
                this.kampanya_iskontosu_tutarField = value;
                RaisePropertyChanged("kampanya_iskontosu_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_iskonto_tutar
        {
            get
            {
                return this.toplam_iskonto_tutarField;
            }
            set
            {
                this.toplam_iskonto_tutarField = value;
                RaisePropertyChanged("toplam_iskonto_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_iskonto_oran
        {
            get
            {
                return this.toplam_iskonto_oranField;
            }
            set
            {
                this.toplam_iskonto_oranField = value;
                RaisePropertyChanged("toplam_iskonto_oran");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyati
        {
            get
            {
                return this.depocu_fiyatiField;
            }
            set
            {
                this.depocu_fiyatiField = value;
                RaisePropertyChanged("depocu_fiyati");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_net_fiyat
        {
            get
            {
                return this.birim_net_fiyatField;
            }
            set
            {
                this.birim_net_fiyatField = value;
                RaisePropertyChanged("birim_net_fiyat");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_brut_fiyat
        {
            get
            {
                return this.birim_brut_fiyatField;
            }
            set
            {
                this.birim_brut_fiyatField = value;
                RaisePropertyChanged("birim_brut_fiyat");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_oran
        {
            get
            {
                return this.kdv_oranField;
            }
            set
            {
                this.kdv_oranField = value;
                RaisePropertyChanged("kdv_oran");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_tutar
        {
            get
            {
                return this.kdv_tutarField;
            }
            set
            {
                this.kdv_tutarField = value;
                RaisePropertyChanged("kdv_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi
        {
            get
            {
                return this.vade_tarihiField;
            }
            set
            {
                this.vade_tarihiField = value;
                RaisePropertyChanged("vade_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kki_farki_var
        {
            get
            {
                return this.kki_farki_varField;
            }
            set
            {
                this.kki_farki_varField = value;
                RaisePropertyChanged("kki_farki_var");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short fiyat_farki
        {
            get
            {
                return this.fiyat_farkiField;
            }
            set
            {
                this.fiyat_farkiField = value;
                RaisePropertyChanged("fiyat_farki");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short recete_durumu
        {
            get
            {
                return this.recete_durumuField;
            }
            set
            {
                this.recete_durumuField = value;
                RaisePropertyChanged("recete_durumu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short kki_farki
        {
            get
            {
                return this.kki_farkiField;
            }
            set
            {
                this.kki_farkiField = value;
                RaisePropertyChanged("kki_farki");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_efatura_kodu
        {
            get
            {
                return this.urun_efatura_koduField;
            }
            set
            {
                this.urun_efatura_koduField = value;
                RaisePropertyChanged("urun_efatura_kodu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fatura_genel_iskonto_tutar_payi
        {
            get
            {
                return this.fatura_genel_iskonto_tutar_payiField;
            }
            set
            {
                this.fatura_genel_iskonto_tutar_payiField = value;
                RaisePropertyChanged("fatura_genel_iskonto_tutar_payi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fatura_genel_iskonto_oran
        {
            get
            {
                return this.fatura_genel_iskonto_oranField;
            }
            set
            {
                this.fatura_genel_iskonto_oranField = value;
                RaisePropertyChanged("fatura_genel_iskonto_oran");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontosu
        {
            get
            {
                return this.satir_iskontosuField;
            }
            set
            {
                this.satir_iskontosuField = value;
                RaisePropertyChanged("satir_iskontosu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_tutari
        {
            get
            {
                return this.satir_tutariField;
            }
            set
            {
                this.satir_tutariField = value;
                RaisePropertyChanged("satir_tutari");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string fatura_tarih = "fatura_tarih";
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
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_view_alis_ozet : DataBaseTypes
    {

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

        private string urun_adiField;

        private string urun_barkodField;

        private int firma_idField;

        private string recete_tipiField;

        private int urun_grupField;

        private System.DateTime vade_tarihiField;

        private int depo_idField;

        private decimal imalatci_fiyatField;

        private int ilac_tipiField;

        private decimal karliliga_tabi_birim_maliyetField;

        private decimal donemsel_birim_maliyetField;

        private int islem_tipiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fatura_tarih
        {
            get
            {
                return this.fatura_tarihField;
            }
            set
            {
                this.fatura_tarihField = value;
                RaisePropertyChanged("fatura_tarih");
            }
        }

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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string depoadi
        {
            get
            {
                return this.depoadiField;
            }
            set
            {
                this.depoadiField = value;
                RaisePropertyChanged("depoadi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no
        {
            get
            {
                return this.fatura_noField;
            }
            set
            {
                this.fatura_noField = value;
                RaisePropertyChanged("fatura_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mal_adet
        {
            get
            {
                return this.mal_adetField;
            }
            set
            {
                this.mal_adetField = value;
                RaisePropertyChanged("mal_adet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mal_fazlasi_adet
        {
            get
            {
                return this.mal_fazlasi_adetField;
            }
            set
            {
                this.mal_fazlasi_adetField = value;
                RaisePropertyChanged("mal_fazlasi_adet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_depocu
        {
            get
            {
                return this.toplam_depocuField;
            }
            set
            {
                this.toplam_depocuField = value;
                RaisePropertyChanged("toplam_depocu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu_tutar
        {
            get
            {
                return this.kk_iskontosu_tutarField;
            }
            set
            {
                this.kk_iskontosu_tutarField = value;
                RaisePropertyChanged("kk_iskontosu_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_tutar
        {
            get
            {
                return this.kdv_tutarField;
            }
            set
            {
                this.kdv_tutarField = value;
                RaisePropertyChanged("kdv_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal aidiet_iskonto_tutar
        {
            get
            {
                return this.aidiet_iskonto_tutarField;
            }
            set
            {
                this.aidiet_iskonto_tutarField = value;
                RaisePropertyChanged("aidiet_iskonto_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ticari_iskonto_tutar
        {
            get
            {
                return this.ticari_iskonto_tutarField;
            }
            set
            {
                this.ticari_iskonto_tutarField = value;
                RaisePropertyChanged("ticari_iskonto_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_iskonto_tutar
        {
            get
            {
                return this.ozel_iskonto_tutarField;
            }
            set
            {
                this.ozel_iskonto_tutarField = value;
                RaisePropertyChanged("ozel_iskonto_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontosu_tutar
        {
            get
            {
                return this.kampanya_iskontosu_tutarField;
            }
            set
            {
                this.kampanya_iskontosu_tutarField = value;
                RaisePropertyChanged("kampanya_iskontosu_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_iskonto_tutar
        {
            get
            {
                return this.toplam_iskonto_tutarField;
            }
            set
            {
                this.toplam_iskonto_tutarField = value;
                RaisePropertyChanged("toplam_iskonto_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net_tutar
        {
            get
            {
                return this.toplam_net_tutarField;
            }
            set
            {
                this.toplam_net_tutarField = value;
                RaisePropertyChanged("toplam_net_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_tutari
        {
            get
            {
                return this.satir_tutariField;
            }
            set
            {
                this.satir_tutariField = value;
                RaisePropertyChanged("satir_tutari");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kki_farki_var
        {
            get
            {
                return this.kki_farki_varField;
            }
            set
            {
                this.kki_farki_varField = value;
                RaisePropertyChanged("kki_farki_var");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short fiyat_farki
        {
            get
            {
                return this.fiyat_farkiField;
            }
            set
            {
                this.fiyat_farkiField = value;
                RaisePropertyChanged("fiyat_farki");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu_orani
        {
            get
            {
                return this.kk_iskontosu_oraniField;
            }
            set
            {
                this.kk_iskontosu_oraniField = value;
                RaisePropertyChanged("kk_iskontosu_orani");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyati
        {
            get
            {
                return this.depocu_fiyatiField;
            }
            set
            {
                this.depocu_fiyatiField = value;
                RaisePropertyChanged("depocu_fiyati");
            }
        }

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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_grup
        {
            get
            {
                return this.urun_grupField;
            }
            set
            {
                this.urun_grupField = value;
                RaisePropertyChanged("urun_grup");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi
        {
            get
            {
                return this.vade_tarihiField;
            }
            set
            {
                this.vade_tarihiField = value;
                RaisePropertyChanged("vade_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int depo_id
        {
            get
            {
                return this.depo_idField;
            }
            set
            {
                this.depo_idField = value;
                RaisePropertyChanged("depo_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal imalatci_fiyat
        {
            get
            {
                return this.imalatci_fiyatField;
            }
            set
            {
                this.imalatci_fiyatField = value;
                RaisePropertyChanged("imalatci_fiyat");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi
        {
            get
            {
                return this.islem_tipiField;
            }
            set
            {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }

        public class ColumnNames
        {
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
            public const string urun_adi = "urun_adi";
            public const string urun_barkod = "urun_barkod";
            public const string firma_id = "firma_id";
            public const string recete_tipi = "recete_tipi";
            public const string urun_grup = "urun_grup";
            public const string vade_tarihi = "vade_tarihi";
            public const string depo_id = "depo_id";
            public const string imalatci_fiyat = "imalatci_fiyat";
            public const string ilac_tipi = "ilac_tipi";
            public const string karliliga_tabi_birim_maliyet = "karliliga_tabi_birim_maliyet";
            public const string donemsel_birim_maliyet = "donemsel_birim_maliyet";
            public const string islem_tipi = "islem_tipi";
        }
    }
}
