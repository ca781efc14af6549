namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_fatura_kalem_silinenler : DataBaseTypes {
        
        private int fatura_kalem_idField;
        
        private int fatura_idField;
        
        private int urun_idField;
        
        private short mal_adetField;
        
        private short mal_fazlasi_adetField;
        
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

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_kalem_id
        {
            get
            {
                return this.fatura_kalem_idField;
            }
            set
            {
                this.fatura_kalem_idField = value;
                this.RaisePropertyChanged("fatura_kalem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_id
        {
            get
            {
                return this.fatura_idField;
            }
            set
            {
                this.fatura_idField = value;
                this.RaisePropertyChanged("fatura_id");
            }
        }
        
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
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short mal_adet
        {
            get
            {
                return this.mal_adetField;
            }
            set
            {
                this.mal_adetField = value;
                this.RaisePropertyChanged("mal_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short mal_fazlasi_adet
        {
            get
            {
                return this.mal_fazlasi_adetField;
            }
            set
            {
                this.mal_fazlasi_adetField = value;
                this.RaisePropertyChanged("mal_fazlasi_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fiyat_tarihi
        {
            get
            {
                return this.fiyat_tarihiField;
            }
            set
            {
                this.fiyat_tarihiField = value;
                this.RaisePropertyChanged("fiyat_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu_orani
        {
            get
            {
                return this.kk_iskontosu_oraniField;
            }
            set
            {
                this.kk_iskontosu_oraniField = value;
                this.RaisePropertyChanged("kk_iskontosu_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mf_iskontosu_orani
        {
            get
            {
                return this.mf_iskontosu_oraniField;
            }
            set
            {
                this.mf_iskontosu_oraniField = value;
                this.RaisePropertyChanged("mf_iskontosu_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal aidiet_iskontosu_orani
        {
            get
            {
                return this.aidiet_iskontosu_oraniField;
            }
            set
            {
                this.aidiet_iskontosu_oraniField = value;
                this.RaisePropertyChanged("aidiet_iskontosu_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ticari_iskonto_orani
        {
            get
            {
                return this.ticari_iskonto_oraniField;
            }
            set
            {
                this.ticari_iskonto_oraniField = value;
                this.RaisePropertyChanged("ticari_iskonto_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_iskonto_orani
        {
            get
            {
                return this.ozel_iskonto_oraniField;
            }
            set
            {
                this.ozel_iskonto_oraniField = value;
                this.RaisePropertyChanged("ozel_iskonto_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontosu_orani
        {
            get
            {
                return this.kampanya_iskontosu_oraniField;
            }
            set
            {
                this.kampanya_iskontosu_oraniField = value;
                this.RaisePropertyChanged("kampanya_iskontosu_orani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu_tutar
        {
            get
            {
                return this.kk_iskontosu_tutarField;
            }
            set
            {
                this.kk_iskontosu_tutarField = value;
                this.RaisePropertyChanged("kk_iskontosu_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mf_iskontosu_tutar
        {
            get
            {
                return this.mf_iskontosu_tutarField;
            }
            set
            {
                this.mf_iskontosu_tutarField = value;
                this.RaisePropertyChanged("mf_iskontosu_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal aidiet_iskonto_tutar
        {
            get
            {
                return this.aidiet_iskonto_tutarField;
            }
            set
            {
                this.aidiet_iskonto_tutarField = value;
                this.RaisePropertyChanged("aidiet_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ticari_iskonto_tutar
        {
            get
            {
                return this.ticari_iskonto_tutarField;
            }
            set
            {
                this.ticari_iskonto_tutarField = value;
                this.RaisePropertyChanged("ticari_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_iskonto_tutar
        {
            get
            {
                return this.ozel_iskonto_tutarField;
            }
            set
            {
                this.ozel_iskonto_tutarField = value;
                this.RaisePropertyChanged("ozel_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskontosu_tutar
        {
            get
            {
                return this.kampanya_iskontosu_tutarField;
            }
            set
            {
                this.kampanya_iskontosu_tutarField = value;
                this.RaisePropertyChanged("kampanya_iskontosu_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_iskonto_tutar
        {
            get
            {
                return this.toplam_iskonto_tutarField;
            }
            set
            {
                this.toplam_iskonto_tutarField = value;
                this.RaisePropertyChanged("toplam_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_iskonto_oran
        {
            get
            {
                return this.toplam_iskonto_oranField;
            }
            set
            {
                this.toplam_iskonto_oranField = value;
                this.RaisePropertyChanged("toplam_iskonto_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyati
        {
            get
            {
                return this.depocu_fiyatiField;
            }
            set
            {
                this.depocu_fiyatiField = value;
                this.RaisePropertyChanged("depocu_fiyati");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_net_fiyat
        {
            get
            {
                return this.birim_net_fiyatField;
            }
            set
            {
                this.birim_net_fiyatField = value;
                this.RaisePropertyChanged("birim_net_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_brut_fiyat
        {
            get
            {
                return this.birim_brut_fiyatField;
            }
            set
            {
                this.birim_brut_fiyatField = value;
                this.RaisePropertyChanged("birim_brut_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_oran
        {
            get
            {
                return this.kdv_oranField;
            }
            set
            {
                this.kdv_oranField = value;
                this.RaisePropertyChanged("kdv_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_tutar
        {
            get
            {
                return this.kdv_tutarField;
            }
            set
            {
                this.kdv_tutarField = value;
                this.RaisePropertyChanged("kdv_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi
        {
            get
            {
                return this.vade_tarihiField;
            }
            set
            {
                this.vade_tarihiField = value;
                this.RaisePropertyChanged("vade_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kki_farki_var
        {
            get
            {
                return this.kki_farki_varField;
            }
            set
            {
                this.kki_farki_varField = value;
                this.RaisePropertyChanged("kki_farki_var");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short fiyat_farki
        {
            get
            {
                return this.fiyat_farkiField;
            }
            set
            {
                this.fiyat_farkiField = value;
                this.RaisePropertyChanged("fiyat_farki");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short recete_durumu
        {
            get
            {
                return this.recete_durumuField;
            }
            set
            {
                this.recete_durumuField = value;
                this.RaisePropertyChanged("recete_durumu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short kki_farki
        {
            get
            {
                return this.kki_farkiField;
            }
            set
            {
                this.kki_farkiField = value;
                this.RaisePropertyChanged("kki_farki");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_efatura_kodu
        {
            get
            {
                return this.urun_efatura_koduField;
            }
            set
            {
                this.urun_efatura_koduField = value;
                this.RaisePropertyChanged("urun_efatura_kodu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fatura_genel_iskonto_tutar_payi
        {
            get
            {
                return this.fatura_genel_iskonto_tutar_payiField;
            }
            set
            {
                this.fatura_genel_iskonto_tutar_payiField = value;
                this.RaisePropertyChanged("fatura_genel_iskonto_tutar_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fatura_genel_iskonto_oran
        {
            get
            {
                return this.fatura_genel_iskonto_oranField;
            }
            set
            {
                this.fatura_genel_iskonto_oranField = value;
                this.RaisePropertyChanged("fatura_genel_iskonto_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_iskontosu
        {
            get
            {
                return this.satir_iskontosuField;
            }
            set
            {
                this.satir_iskontosuField = value;
                this.RaisePropertyChanged("satir_iskontosu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satir_tutari
        {
            get
            {
                return this.satir_tutariField;
            }
            set
            {
                this.satir_tutariField = value;
                this.RaisePropertyChanged("satir_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_psf_tutar
        {
            get
            {
                return this.toplam_psf_tutarField;
            }
            set
            {
                this.toplam_psf_tutarField = value;
                this.RaisePropertyChanged("toplam_psf_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net_tutar
        {
            get
            {
                return this.toplam_net_tutarField;
            }
            set
            {
                this.toplam_net_tutarField = value;
                this.RaisePropertyChanged("toplam_net_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool iade_kalem
        {
            get
            {
                return this.iade_kalemField;
            }
            set
            {
                this.iade_kalemField = value;
                this.RaisePropertyChanged("iade_kalem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool edak_bildirim_durumu
        {
            get
            {
                return this.edak_bildirim_durumuField;
            }
            set
            {
                this.edak_bildirim_durumuField = value;
                this.RaisePropertyChanged("edak_bildirim_durumu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string edak_hata_durumu
        {
            get
            {
                return this.edak_hata_durumuField;
            }
            set
            {
                this.edak_hata_durumuField = value;
                this.RaisePropertyChanged("edak_hata_durumu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int siparis_id
        {
            get
            {
                return this.siparis_idField;
            }
            set
            {
                this.siparis_idField = value;
                this.RaisePropertyChanged("siparis_id");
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
        }
    }
}
