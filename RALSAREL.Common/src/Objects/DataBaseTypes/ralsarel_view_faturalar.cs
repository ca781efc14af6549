#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_faturalar : DataBaseTypes
    {
        private int fatura_idField;
        
        private short islem_tipiField;
        
        private short fatura_tipiField;
        
        private System.DateTime irsaliye_tarihField;
        
        private System.DateTime fatura_tarihField;
        
        private short cari_tipiField;
        
        private int cari_idField;
        
        private string irsaliye_noField;
        
        private string fatura_noField;
        
        private string aciklamaField;
        
        private decimal toplam_net_fiyatField;
        
        private decimal toplam_brut_fiyatField;
        
        private decimal depocu_fiyatiField;
        
        private decimal toplam_kdv_tutariField;
        
        private decimal toplam_iskonto_tutariField;
        
        private decimal kk_iskonto_toplam_tutarField;
        
        private decimal mf_iskonto_toplam_tutarField;
        
        private decimal aidiet_iskonto_toplam_tutarField;
        
        private decimal ticari_iskonto_toplam_tutarField;
        
        private decimal ozel_iskonto_toplam_tutarField;
        
        private decimal kampanya_iskonto_toplam_tutarField;
        
        private string cari_adiField;
        
        private int kki_farkiField;
        
        private int fiyat_farkiField;
        
        private int recete_durumuField;
        
        private bool kki_artisField;
        
        private bool kki_dususField;
        
        private bool fiyat_artisField;
        
        private bool fiyat_dususField;
        
        private bool kirmizi_receteField;
        
        private bool yesil_receteField;
        
        private decimal iskonto_oncesi_tutarField;
        
        private decimal toplam_fiyata_iskonto_oranField;
        
        private decimal toplam_fiyata_iskonto_tutarField;
        
        private string satici_glnField;
        
        private decimal psf_toplamField;
        
        private int urun_tipiField;
        
        private string adet_bilgiField;
        
        private decimal kk_harici_iskontoField;
        
        private decimal kk_mf_harici_iskontoField;
        
        private string islem_tipi_textField;
        
        private string urun_tipi_textField;
        
        private bool efatura_aktarimField;
        
        private long adetField;
        
        private long mf_adetField;
        
        private int e_donusum_idField;
        
        private string efatura_noField;
        
        private string efatura_durumField;
        
        private int uts_bilgiField;
        
        private System.DateTime vade_tarihiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fatura_id {
            get {
                return this.fatura_idField;
            }
            set {
                this.fatura_idField = value;
                this.RaisePropertyChanged("fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                this.RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short fatura_tipi {
            get {
                return this.fatura_tipiField;
            }
            set {
                this.fatura_tipiField = value;
                this.RaisePropertyChanged("fatura_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime irsaliye_tarih {
            get {
                return this.irsaliye_tarihField;
            }
            set {
                this.irsaliye_tarihField = value;
                this.RaisePropertyChanged("irsaliye_tarih");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short cari_tipi {
            get {
                return this.cari_tipiField;
            }
            set {
                this.cari_tipiField = value;
                this.RaisePropertyChanged("cari_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id {
            get {
                return this.cari_idField;
            }
            set {
                this.cari_idField = value;
                this.RaisePropertyChanged("cari_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string irsaliye_no {
            get {
                return this.irsaliye_noField;
            }
            set {
                this.irsaliye_noField = value;
                this.RaisePropertyChanged("irsaliye_no");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                this.RaisePropertyChanged("aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net_fiyat {
            get {
                return this.toplam_net_fiyatField;
            }
            set {
                this.toplam_net_fiyatField = value;
                this.RaisePropertyChanged("toplam_net_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_fiyat {
            get {
                return this.toplam_brut_fiyatField;
            }
            set {
                this.toplam_brut_fiyatField = value;
                this.RaisePropertyChanged("toplam_brut_fiyat");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_kdv_tutari {
            get {
                return this.toplam_kdv_tutariField;
            }
            set {
                this.toplam_kdv_tutariField = value;
                this.RaisePropertyChanged("toplam_kdv_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_iskonto_tutari {
            get {
                return this.toplam_iskonto_tutariField;
            }
            set {
                this.toplam_iskonto_tutariField = value;
                this.RaisePropertyChanged("toplam_iskonto_tutari");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskonto_toplam_tutar
        {

            get
            {
                return this.kk_iskonto_toplam_tutarField;
            }
            set
            {
                this.kk_iskonto_toplam_tutarField = value;
                this.RaisePropertyChanged("kk_iskonto_toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mf_iskonto_toplam_tutar {
            get {
                return this.mf_iskonto_toplam_tutarField;
            }
            set {
                this.mf_iskonto_toplam_tutarField = value;
                this.RaisePropertyChanged("mf_iskonto_toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal aidiet_iskonto_toplam_tutar {
            get {
                return this.aidiet_iskonto_toplam_tutarField;
            }
            set {
                this.aidiet_iskonto_toplam_tutarField = value;
                this.RaisePropertyChanged("aidiet_iskonto_toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ticari_iskonto_toplam_tutar {
            get {
                return this.ticari_iskonto_toplam_tutarField;
            }
            set {
                this.ticari_iskonto_toplam_tutarField = value;
                this.RaisePropertyChanged("ticari_iskonto_toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_iskonto_toplam_tutar {
            get {
                return this.ozel_iskonto_toplam_tutarField;
            }
            set {
                this.ozel_iskonto_toplam_tutarField = value;
                this.RaisePropertyChanged("ozel_iskonto_toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kampanya_iskonto_toplam_tutar {
            get {
                return this.kampanya_iskonto_toplam_tutarField;
            }
            set {
                this.kampanya_iskonto_toplam_tutarField = value;
                this.RaisePropertyChanged("kampanya_iskonto_toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari_adi {
            get {
                return this.cari_adiField;
            }
            set {
                this.cari_adiField = value;
                this.RaisePropertyChanged("cari_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kki_farki {
            get {
                return this.kki_farkiField;
            }
            set {
                this.kki_farkiField = value;
                this.RaisePropertyChanged("kki_farki");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fiyat_farki {
            get {
                return this.fiyat_farkiField;
            }
            set {
                this.fiyat_farkiField = value;
                this.RaisePropertyChanged("fiyat_farki");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int recete_durumu {
            get {
                return this.recete_durumuField;
            }
            set {
                this.recete_durumuField = value;
                this.RaisePropertyChanged("recete_durumu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kki_artis {
            get {
                return this.kki_artisField;
            }
            set {
                this.kki_artisField = value;
                this.RaisePropertyChanged("kki_artis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kki_dusus {
            get {
                return this.kki_dususField;
            }
            set {
                this.kki_dususField = value;
                this.RaisePropertyChanged("kki_dusus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fiyat_artis {
            get {
                return this.fiyat_artisField;
            }
            set {
                this.fiyat_artisField = value;
                this.RaisePropertyChanged("fiyat_artis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fiyat_dusus {
            get {
                return this.fiyat_dususField;
            }
            set {
                this.fiyat_dususField = value;
                this.RaisePropertyChanged("fiyat_dusus");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kirmizi_recete {
            get {
                return this.kirmizi_receteField;
            }
            set {
                this.kirmizi_receteField = value;
                this.RaisePropertyChanged("kirmizi_recete");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool yesil_recete {
            get {
                return this.yesil_receteField;
            }
            set {
                this.yesil_receteField = value;
                this.RaisePropertyChanged("yesil_recete");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal iskonto_oncesi_tutar {
            get {
                return this.iskonto_oncesi_tutarField;
            }
            set {
                this.iskonto_oncesi_tutarField = value;
                this.RaisePropertyChanged("iskonto_oncesi_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_fiyata_iskonto_oran {
            get {
                return this.toplam_fiyata_iskonto_oranField;
            }
            set {
                this.toplam_fiyata_iskonto_oranField = value;
                this.RaisePropertyChanged("toplam_fiyata_iskonto_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_fiyata_iskonto_tutar {
            get {
                return this.toplam_fiyata_iskonto_tutarField;
            }
            set {
                this.toplam_fiyata_iskonto_tutarField = value;
                this.RaisePropertyChanged("toplam_fiyata_iskonto_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satici_gln {
            get {
                return this.satici_glnField;
            }
            set {
                this.satici_glnField = value;
                this.RaisePropertyChanged("satici_gln");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_toplam {
            get {
                return this.psf_toplamField;
            }
            set {
                this.psf_toplamField = value;
                this.RaisePropertyChanged("psf_toplam");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_tipi {
            get {
                return this.urun_tipiField;
            }
            set {
                this.urun_tipiField = value;
                this.RaisePropertyChanged("urun_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adet_bilgi {
            get {
                return this.adet_bilgiField;
            }
            set {
                this.adet_bilgiField = value;
                this.RaisePropertyChanged("adet_bilgi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_harici_iskonto {
            get {
                return this.kk_harici_iskontoField;
            }
            set {
                this.kk_harici_iskontoField = value;
                this.RaisePropertyChanged("kk_harici_iskonto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_mf_harici_iskonto {
            get {
                return this.kk_mf_harici_iskontoField;
            }
            set {
                this.kk_mf_harici_iskontoField = value;
                this.RaisePropertyChanged("kk_mf_harici_iskonto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_tipi_text {
            get {
                return this.islem_tipi_textField;
            }
            set {
                this.islem_tipi_textField = value;
                this.RaisePropertyChanged("islem_tipi_text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_tipi_text {
            get {
                return this.urun_tipi_textField;
            }
            set {
                this.urun_tipi_textField = value;
                this.RaisePropertyChanged("urun_tipi_text");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool efatura_aktarim {
            get {
                return this.efatura_aktarimField;
            }
            set {
                this.efatura_aktarimField = value;
                this.RaisePropertyChanged("efatura_aktarim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long adet {
            get {
                return this.adetField;
            }
            set {
                this.adetField = value;
                this.RaisePropertyChanged("adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long mf_adet {
            get {
                return this.mf_adetField;
            }
            set {
                this.mf_adetField = value;
                this.RaisePropertyChanged("mf_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int e_donusum_id {
            get {
                return this.e_donusum_idField;
            }
            set {
                this.e_donusum_idField = value;
                this.RaisePropertyChanged("e_donusum_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string efatura_no {
            get {
                return this.efatura_noField;
            }
            set {
                this.efatura_noField = value;
                this.RaisePropertyChanged("efatura_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string efatura_durum {
            get {
                return this.efatura_durumField;
            }
            set {
                this.efatura_durumField = value;
                this.RaisePropertyChanged("efatura_durum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int uts_bilgi {
            get {
                return this.uts_bilgiField;
            }
            set {
                this.uts_bilgiField = value;
                this.RaisePropertyChanged("uts_bilgi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi {
            get {
                return this.vade_tarihiField;
            }
            set {
                this.vade_tarihiField = value;
                this.RaisePropertyChanged("vade_tarihi");
            }
        }

        public class ColumnNames {
            public const string fatura_id = "fatura_id";
            public const string islem_tipi = "islem_tipi";
            public const string fatura_tipi = "fatura_tipi";
            public const string irsaliye_tarih = "irsaliye_tarih";
            public const string fatura_tarih = "fatura_tarih";
            public const string cari_tipi = "cari_tipi";
            public const string cari_id = "cari_id";
            public const string irsaliye_no = "irsaliye_no";
            public const string fatura_no = "fatura_no";
            public const string aciklama = "aciklama";
            public const string toplam_net_fiyat = "toplam_net_fiyat";
            public const string toplam_brut_fiyat = "toplam_brut_fiyat";
            public const string depocu_fiyati = "depocu_fiyati";
            public const string toplam_kdv_tutari = "toplam_kdv_tutari";
            public const string toplam_iskonto_tutari = "toplam_iskonto_tutari";
            public const string kk_iskonto_toplam_tutar = "kk_iskonto_toplam_tutar";
            public const string mf_iskonto_toplam_tutar = "mf_iskonto_toplam_tutar";
            public const string aidiet_iskonto_toplam_tutar = "aidiet_iskonto_toplam_tutar";
            public const string ticari_iskonto_toplam_tutar = "ticari_iskonto_toplam_tutar";
            public const string ozel_iskonto_toplam_tutar = "ozel_iskonto_toplam_tutar";
            public const string kampanya_iskonto_toplam_tutar = "kampanya_iskonto_toplam_tutar";
            public const string cari_adi = "cari_adi";
            public const string kki_farki = "kki_farki";
            public const string fiyat_farki = "fiyat_farki";
            public const string recete_durumu = "recete_durumu";
            public const string kki_artis = "kki_artis";
            public const string kki_dusus = "kki_dusus";
            public const string fiyat_artis = "fiyat_artis";
            public const string fiyat_dusus = "fiyat_dusus";
            public const string kirmizi_recete = "kirmizi_recete";
            public const string yesil_recete = "yesil_recete";
            public const string iskonto_oncesi_tutar = "iskonto_oncesi_tutar";
            public const string toplam_fiyata_iskonto_oran = "toplam_fiyata_iskonto_oran";
            public const string toplam_fiyata_iskonto_tutar = "toplam_fiyata_iskonto_tutar";
            public const string satici_gln = "satici_gln";
            public const string psf_toplam = "psf_toplam";
            public const string urun_tipi = "urun_tipi";
            public const string adet_bilgi = "adet_bilgi";
            public const string kk_harici_iskonto = "kk_harici_iskonto";
            public const string kk_mf_harici_iskonto = "kk_mf_harici_iskonto";
            public const string islem_tipi_text = "islem_tipi_text";
            public const string urun_tipi_text = "urun_tipi_text";
            public const string efatura_aktarim = "efatura_aktarim";
            public const string adet = "adet";
            public const string mf_adet = "mf_adet";
            public const string e_donusum_id = "e_donusum_id";
            public const string efatura_no = "efatura_no";
            public const string efatura_durum = "efatura_durum";
            public const string uts_bilgi = "uts_bilgi";
            public const string vade_tarihi = "vade_tarihi";
        }
    }
}
