#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_satis_recete_silinenler : DataBaseTypes {
        private int idField;
        
        private int fatura_idField;
        
        private int hasta_idField;
        
        private int kurum_idField;

        private int hastane_idField;
        
        private int doktor_idField;

        private System.DateTime ilac_alim_tarihiField;

        private System.DateTime recete_tarihiField;

        private System.DateTime islem_tarihiField;
        
        private string protokol_noField;
        
        private string erecete_noField;
        
        private int recete_alt_turuField;
        
        private decimal muayene_ucretField;
        
        private decimal hasta_katilim_payiField;
        
        private string provizyon_tipiField;
        
        private string doktor_diploma_tescil_noField;
        
        private string doktor_tipiField;
        
        private string doktor_diploma_noField;
        
        private string hasta_ad_soyadField;
        
        private string recete_turuField;
        
        private bool raporluField;
        
        private bool majistralField;
        
        private string islem_noField;
        
        private string renkli_recete_seri_noField;
        
        private decimal rec_kat_payi_eldenField;
        
        private decimal rec_kat_payi_maastanField;
        
        private decimal mua_kat_payi_eldenField;
        
        private decimal mua_kat_payi_maastanField;
        
        private decimal ecz_indirim_tutariField;
        
        private decimal il_katki_payiField;
        
        private decimal fiyat_farkiField;
        
        private decimal kdv8Field;
        
        private decimal toplam_tutarField;
        
        private decimal kdv18Field;
        
        private decimal odenecek_tutarField;
        
        private decimal hasta_toplam_tutarField;
        
        private int hasta_turuField;
        
        private int kapsam_tipField;
        
        private int kurum_indirim_idField;
        
        private bool ilac_katilim_payi_eldenField;
        
        private string medula_fatura_tipiField;

        private System.DateTime faturalandirilma_tarihiField;
        
        private bool faturalandirilmisField;
        
        private string dokum_noField;
        
        private string kurum_fatura_noField;
        
        private bool fiyat_farki_kuruma_yansitField;
        
        private bool manuel_receteField;
        
        private int kurum_fatura_idField;
        
        private int recete_defter_numarasiField;
        
        private bool kontrol_edildiField;
        
        private bool sonlandirilmisField;
        
        private bool toplu_aktarimField;
        
        private bool cezaevi_receteField;
        
        private bool uyari_kontrolField;
        
        private bool evnoro_raporulu_receteField;
        
        private int sonlandirilma_durumField;
        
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
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                this.RaisePropertyChanged("hasta_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_id {
            get {
                return this.kurum_idField;
            }
            set {
                this.kurum_idField = value;
                this.RaisePropertyChanged("kurum_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hastane_id {
            get {
                return this.hastane_idField;
            }
            set {
                this.hastane_idField = value;
                this.RaisePropertyChanged("hastane_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doktor_id {
            get {
                return this.doktor_idField;
            }
            set {
                this.doktor_idField = value;
                this.RaisePropertyChanged("doktor_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_alim_tarihi {
            get {
                return this.ilac_alim_tarihiField;
            }
            set {
                this.ilac_alim_tarihiField = value;
                this.RaisePropertyChanged("ilac_alim_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarihi {
            get {
                return this.recete_tarihiField;
            }
            set {
                this.recete_tarihiField = value;
                this.RaisePropertyChanged("recete_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime islem_tarihi {
            get {
                return this.islem_tarihiField;
            }
            set {
                this.islem_tarihiField = value;
                this.RaisePropertyChanged("islem_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string protokol_no {
            get {
                return this.protokol_noField;
            }
            set {
                this.protokol_noField = value;
                this.RaisePropertyChanged("protokol_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erecete_no {
            get {
                return this.erecete_noField;
            }
            set {
                this.erecete_noField = value;
                this.RaisePropertyChanged("erecete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int recete_alt_turu {
            get {
                return this.recete_alt_turuField;
            }
            set {
                this.recete_alt_turuField = value;
                this.RaisePropertyChanged("recete_alt_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal muayene_ucret {
            get {
                return this.muayene_ucretField;
            }
            set {
                this.muayene_ucretField = value;
                this.RaisePropertyChanged("muayene_ucret");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_katilim_payi {
            get {
                return this.hasta_katilim_payiField;
            }
            set {
                this.hasta_katilim_payiField = value;
                this.RaisePropertyChanged("hasta_katilim_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string provizyon_tipi {
            get {
                return this.provizyon_tipiField;
            }
            set {
                this.provizyon_tipiField = value;
                this.RaisePropertyChanged("provizyon_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_diploma_tescil_no {
            get {
                return this.doktor_diploma_tescil_noField;
            }
            set {
                this.doktor_diploma_tescil_noField = value;
                this.RaisePropertyChanged("doktor_diploma_tescil_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_tipi {
            get {
                return this.doktor_tipiField;
            }
            set {
                this.doktor_tipiField = value;
                this.RaisePropertyChanged("doktor_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_diploma_no {
            get {
                return this.doktor_diploma_noField;
            }
            set {
                this.doktor_diploma_noField = value;
                this.RaisePropertyChanged("doktor_diploma_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_ad_soyad {
            get {
                return this.hasta_ad_soyadField;
            }
            set {
                this.hasta_ad_soyadField = value;
                this.RaisePropertyChanged("hasta_ad_soyad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu {
            get {
                return this.recete_turuField;
            }
            set {
                this.recete_turuField = value;
                this.RaisePropertyChanged("recete_turu");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool majistral {
            get {
                return this.majistralField;
            }
            set {
                this.majistralField = value;
                this.RaisePropertyChanged("majistral");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no {
            get {
                return this.islem_noField;
            }
            set {
                this.islem_noField = value;
                this.RaisePropertyChanged("islem_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string renkli_recete_seri_no {
            get {
                return this.renkli_recete_seri_noField;
            }
            set {
                this.renkli_recete_seri_noField = value;
                this.RaisePropertyChanged("renkli_recete_seri_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rec_kat_payi_elden {
            get {
                return this.rec_kat_payi_eldenField;
            }
            set {
                this.rec_kat_payi_eldenField = value;
                this.RaisePropertyChanged("rec_kat_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rec_kat_payi_maastan {
            get {
                return this.rec_kat_payi_maastanField;
            }
            set {
                this.rec_kat_payi_maastanField = value;
                this.RaisePropertyChanged("rec_kat_payi_maastan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mua_kat_payi_elden {
            get {
                return this.mua_kat_payi_eldenField;
            }
            set {
                this.mua_kat_payi_eldenField = value;
                this.RaisePropertyChanged("mua_kat_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mua_kat_payi_maastan {
            get {
                return this.mua_kat_payi_maastanField;
            }
            set {
                this.mua_kat_payi_maastanField = value;
                this.RaisePropertyChanged("mua_kat_payi_maastan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ecz_indirim_tutari {
            get {
                return this.ecz_indirim_tutariField;
            }
            set {
                this.ecz_indirim_tutariField = value;
                this.RaisePropertyChanged("ecz_indirim_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal il_katki_payi {
            get {
                return this.il_katki_payiField;
            }
            set {
                this.il_katki_payiField = value;
                this.RaisePropertyChanged("il_katki_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fiyat_farki {
            get {
                return this.fiyat_farkiField;
            }
            set {
                this.fiyat_farkiField = value;
                this.RaisePropertyChanged("fiyat_farki");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv8 {
            get {
                return this.kdv8Field;
            }
            set {
                this.kdv8Field = value;
                this.RaisePropertyChanged("kdv8");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_tutar {
            get {
                return this.toplam_tutarField;
            }
            set {
                this.toplam_tutarField = value;
                this.RaisePropertyChanged("toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv18 {
            get {
                return this.kdv18Field;
            }
            set {
                this.kdv18Field = value;
                this.RaisePropertyChanged("kdv18");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal odenecek_tutar {
            get {
                return this.odenecek_tutarField;
            }
            set {
                this.odenecek_tutarField = value;
                this.RaisePropertyChanged("odenecek_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_toplam_tutar {
            get {
                return this.hasta_toplam_tutarField;
            }
            set {
                this.hasta_toplam_tutarField = value;
                this.RaisePropertyChanged("hasta_toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_turu {
            get {
                return this.hasta_turuField;
            }
            set {
                this.hasta_turuField = value;
                this.RaisePropertyChanged("hasta_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kapsam_tip {
            get {
                return this.kapsam_tipField;
            }
            set {
                this.kapsam_tipField = value;
                this.RaisePropertyChanged("kapsam_tip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_indirim_id {
            get {
                return this.kurum_indirim_idField;
            }
            set {
                this.kurum_indirim_idField = value;
                this.RaisePropertyChanged("kurum_indirim_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ilac_katilim_payi_elden {
            get {
                return this.ilac_katilim_payi_eldenField;
            }
            set {
                this.ilac_katilim_payi_eldenField = value;
                this.RaisePropertyChanged("ilac_katilim_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_fatura_tipi {
            get {
                return this.medula_fatura_tipiField;
            }
            set {
                this.medula_fatura_tipiField = value;
                this.RaisePropertyChanged("medula_fatura_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime faturalandirilma_tarihi {
            get {
                return this.faturalandirilma_tarihiField;
            }
            set {
                this.faturalandirilma_tarihiField = value;
                this.RaisePropertyChanged("faturalandirilma_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool faturalandirilmis {
            get {
                return this.faturalandirilmisField;
            }
            set {
                this.faturalandirilmisField = value;
                this.RaisePropertyChanged("faturalandirilmis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dokum_no {
            get {
                return this.dokum_noField;
            }
            set {
                this.dokum_noField = value;
                this.RaisePropertyChanged("dokum_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum_fatura_no {
            get {
                return this.kurum_fatura_noField;
            }
            set {
                this.kurum_fatura_noField = value;
                this.RaisePropertyChanged("kurum_fatura_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fiyat_farki_kuruma_yansit {
            get {
                return this.fiyat_farki_kuruma_yansitField;
            }
            set {
                this.fiyat_farki_kuruma_yansitField = value;
                this.RaisePropertyChanged("fiyat_farki_kuruma_yansit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool manuel_recete {
            get {
                return this.manuel_receteField;
            }
            set {
                this.manuel_receteField = value;
                this.RaisePropertyChanged("manuel_recete");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_fatura_id {
            get {
                return this.kurum_fatura_idField;
            }
            set {
                this.kurum_fatura_idField = value;
                this.RaisePropertyChanged("kurum_fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int recete_defter_numarasi {
            get {
                return this.recete_defter_numarasiField;
            }
            set {
                this.recete_defter_numarasiField = value;
                this.RaisePropertyChanged("recete_defter_numarasi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kontrol_edildi {
            get {
                return this.kontrol_edildiField;
            }
            set {
                this.kontrol_edildiField = value;
                this.RaisePropertyChanged("kontrol_edildi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool sonlandirilmis {
            get {
                return this.sonlandirilmisField;
            }
            set {
                this.sonlandirilmisField = value;
                this.RaisePropertyChanged("sonlandirilmis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool toplu_aktarim {
            get {
                return this.toplu_aktarimField;
            }
            set {
                this.toplu_aktarimField = value;
                this.RaisePropertyChanged("toplu_aktarim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool cezaevi_recete {
            get {
                return this.cezaevi_receteField;
            }
            set {
                this.cezaevi_receteField = value;
                this.RaisePropertyChanged("cezaevi_recete");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool uyari_kontrol {
            get {
                return this.uyari_kontrolField;
            }
            set {
                this.uyari_kontrolField = value;
                this.RaisePropertyChanged("uyari_kontrol");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool evnoro_raporulu_recete {
            get {
                return this.evnoro_raporulu_receteField;
            }
            set {
                this.evnoro_raporulu_receteField = value;
                this.RaisePropertyChanged("evnoro_raporulu_recete");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int sonlandirilma_durum {
            get {
                return this.sonlandirilma_durumField;
            }
            set {
                this.sonlandirilma_durumField = value;
                this.RaisePropertyChanged("sonlandirilma_durum");
            }
        }

        public class ColumnNames {
            public const string id = "id";
            public const string fatura_id = "fatura_id";
            public const string hasta_id = "hasta_id";
            public const string kurum_id = "kurum_id";
            public const string hastane_id = "hastane_id";
            public const string doktor_id = "doktor_id";
            public const string ilac_alim_tarihi = "ilac_alim_tarihi";
            public const string recete_tarihi = "recete_tarihi";
            public const string islem_tarihi = "islem_tarihi";
            public const string protokol_no = "protokol_no";
            public const string erecete_no = "erecete_no";
            public const string recete_alt_turu = "recete_alt_turu";
            public const string muayene_ucret = "muayene_ucret";
            public const string hasta_katilim_payi = "hasta_katilim_payi";
            public const string provizyon_tipi = "provizyon_tipi";
            public const string doktor_diploma_tescil_no = "doktor_diploma_tescil_no";
            public const string doktor_tipi = "doktor_tipi";
            public const string doktor_diploma_no = "doktor_diploma_no";
            public const string hasta_ad_soyad = "hasta_ad_soyad";
            public const string recete_turu = "recete_turu";
            public const string raporlu = "raporlu";
            public const string majistral = "majistral";
            public const string islem_no = "islem_no";
            public const string renkli_recete_seri_no = "renkli_recete_seri_no";
            public const string rec_kat_payi_elden = "rec_kat_payi_elden";
            public const string rec_kat_payi_maastan = "rec_kat_payi_maastan";
            public const string mua_kat_payi_elden = "mua_kat_payi_elden";
            public const string mua_kat_payi_maastan = "mua_kat_payi_maastan";
            public const string ecz_indirim_tutari = "ecz_indirim_tutari";
            public const string il_katki_payi = "il_katki_payi";
            public const string fiyat_farki = "fiyat_farki";
            public const string kdv8 = "kdv8";
            public const string toplam_tutar = "toplam_tutar";
            public const string kdv18 = "kdv18";
            public const string odenecek_tutar = "odenecek_tutar";
            public const string hasta_toplam_tutar = "hasta_toplam_tutar";
            public const string hasta_turu = "hasta_turu";
            public const string kapsam_tip = "kapsam_tip";
            public const string kurum_indirim_id = "kurum_indirim_id";
            public const string ilac_katilim_payi_elden = "ilac_katilim_payi_elden";
            public const string medula_fatura_tipi = "medula_fatura_tipi";
            public const string faturalandirilma_tarihi = "faturalandirilma_tarihi";
            public const string faturalandirilmis = "faturalandirilmis";
            public const string dokum_no = "dokum_no";
            public const string kurum_fatura_no = "kurum_fatura_no";
            public const string fiyat_farki_kuruma_yansit = "fiyat_farki_kuruma_yansit";
            public const string manuel_recete = "manuel_recete";
            public const string kurum_fatura_id = "kurum_fatura_id";
            public const string recete_defter_numarasi = "recete_defter_numarasi";
            public const string kontrol_edildi = "kontrol_edildi";
            public const string sonlandirilmis = "sonlandirilmis";
            public const string toplu_aktarim = "toplu_aktarim";
            public const string cezaevi_recete = "cezaevi_recete";
            public const string uyari_kontrol = "uyari_kontrol";
            public const string evnoro_raporulu_recete = "evnoro_raporulu_recete";
            public const string sonlandirilma_durum = "sonlandirilma_durum";
        }
    }
}
namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class l_ralsarel_tbl_fis_bastirilacak : DataBaseTypes {
        private long ekran_tipiField;
        
        private long fis_mesaj_tipiField;
        
        private string ekran_tipi_ismiField;
        
        private long etiket_mesaj_tipiField;
        
        private long checksumField;
        
        private string user_keyField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long ekran_tipi {
            get {
                return this.ekran_tipiField;
            }
            set {
                this.ekran_tipiField = value;
                this.RaisePropertyChanged("ekran_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long fis_mesaj_tipi {
            get {
                return this.fis_mesaj_tipiField;
            }
            set {
                this.fis_mesaj_tipiField = value;
                this.RaisePropertyChanged("fis_mesaj_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ekran_tipi_ismi {
            get {
                return this.ekran_tipi_ismiField;
            }
            set {
                this.ekran_tipi_ismiField = value;
                this.RaisePropertyChanged("ekran_tipi_ismi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long etiket_mesaj_tipi {
            get {
                return this.etiket_mesaj_tipiField;
            }
            set {
                this.etiket_mesaj_tipiField = value;
                this.RaisePropertyChanged("etiket_mesaj_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
                this.RaisePropertyChanged("checksum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string user_key {
            get {
                return this.user_keyField;
            }
            set {
                this.user_keyField = value;
                this.RaisePropertyChanged("user_key");
            }
        }

        public class ColumnNames {
            public const string ekran_tipi = "ekran_tipi";
            public const string fis_mesaj_tipi = "fis_mesaj_tipi";
            public const string ekran_tipi_ismi = "ekran_tipi_ismi";
            public const string etiket_mesaj_tipi = "etiket_mesaj_tipi";
            public const string checksum = "checksum";
            public const string user_key = "user_key";
        }
    }
}
namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_gln_info : DataBaseTypes {
        private long idField;
        
        private string paydas_isimField;
        
        private int paydas_tipField;
        
        private string paydas_sehirField;
        
        private string paydas_telField;
        
        private string paydas_adresField;
        
        private bool paydas_aktif_miField;
        
        private string paydas_glnField;
        
        private string paydas_emailField;
        
        private string paydas_yetkiliField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paydas_isim {
            get {
                return this.paydas_isimField;
            }
            set {
                this.paydas_isimField = value;
                this.RaisePropertyChanged("paydas_isim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int paydas_tip {
            get {
                return this.paydas_tipField;
            }
            set {
                this.paydas_tipField = value;
                this.RaisePropertyChanged("paydas_tip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paydas_sehir {
            get {
                return this.paydas_sehirField;
            }
            set {
                this.paydas_sehirField = value;
                this.RaisePropertyChanged("paydas_sehir");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paydas_tel {
            get {
                return this.paydas_telField;
            }
            set {
                this.paydas_telField = value;
                this.RaisePropertyChanged("paydas_tel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paydas_adres {
            get {
                return this.paydas_adresField;
            }
            set {
                this.paydas_adresField = value;
                this.RaisePropertyChanged("paydas_adres");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool paydas_aktif_mi {
            get {
                return this.paydas_aktif_miField;
            }
            set {
                this.paydas_aktif_miField = value;
                this.RaisePropertyChanged("paydas_aktif_mi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paydas_gln {
            get {
                return this.paydas_glnField;
            }
            set {
                this.paydas_glnField = value;
                this.RaisePropertyChanged("paydas_gln");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paydas_email {
            get {
                return this.paydas_emailField;
            }
            set {
                this.paydas_emailField = value;
                this.RaisePropertyChanged("paydas_email");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string paydas_yetkili {
            get {
                return this.paydas_yetkiliField;
            }
            set {
                this.paydas_yetkiliField = value;
                this.RaisePropertyChanged("paydas_yetkili");
            }
        }

        public class ColumnNames {
            public const string id = "id";
            public const string paydas_isim = "paydas_isim";
            public const string paydas_tip = "paydas_tip";
            public const string paydas_sehir = "paydas_sehir";
            public const string paydas_tel = "paydas_tel";
            public const string paydas_adres = "paydas_adres";
            public const string paydas_aktif_mi = "paydas_aktif_mi";
            public const string paydas_gln = "paydas_gln";
            public const string paydas_email = "paydas_email";
            public const string paydas_yetkili = "paydas_yetkili";
        }
    }
}

#pragma warning restore 1591
