namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_satis_recete : DataBaseTypes {
        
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
        
        private string hasta_adi_soyadiField;
        
        private bool karekod_bilgiField;
        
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
        public int hasta_id {
            get {
                return this.hasta_idField;
            }
            set {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_id {
            get {
                return this.kurum_idField;
            }
            set {
                this.kurum_idField = value;
                RaisePropertyChanged("kurum_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hastane_id {
            get {
                return this.hastane_idField;
            }
            set {
                this.hastane_idField = value;
                RaisePropertyChanged("hastane_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doktor_id {
            get {
                return this.doktor_idField;
            }
            set {
                this.doktor_idField = value;
                RaisePropertyChanged("doktor_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime ilac_alim_tarihi {
            get {
                return this.ilac_alim_tarihiField;
            }
            set {
                this.ilac_alim_tarihiField = value;
                RaisePropertyChanged("ilac_alim_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarihi {
            get {
                return this.recete_tarihiField;
            }
            set {
                this.recete_tarihiField = value;
                RaisePropertyChanged("recete_tarihi");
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
        public string protokol_no {
            get {
                return this.protokol_noField;
            }
            set {
                this.protokol_noField = value;
                RaisePropertyChanged("protokol_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erecete_no {
            get {
                return this.erecete_noField;
            }
            set {
                this.erecete_noField = value;
                RaisePropertyChanged("erecete_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int recete_alt_turu {
            get {
                return this.recete_alt_turuField;
            }
            set {
                this.recete_alt_turuField = value;
                RaisePropertyChanged("recete_alt_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal muayene_ucret {
            get {
                return this.muayene_ucretField;
            }
            set {
                this.muayene_ucretField = value;
                RaisePropertyChanged("muayene_ucret");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_katilim_payi {
            get {
                return this.hasta_katilim_payiField;
            }
            set {
                this.hasta_katilim_payiField = value;
                RaisePropertyChanged("hasta_katilim_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string provizyon_tipi {
            get {
                return this.provizyon_tipiField;
            }
            set {
                this.provizyon_tipiField = value;
                RaisePropertyChanged("provizyon_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_diploma_tescil_no {
            get {
                return this.doktor_diploma_tescil_noField;
            }
            set {
                this.doktor_diploma_tescil_noField = value;
                RaisePropertyChanged("doktor_diploma_tescil_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_tipi {
            get {
                return this.doktor_tipiField;
            }
            set {
                this.doktor_tipiField = value;
                RaisePropertyChanged("doktor_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_diploma_no {
            get {
                return this.doktor_diploma_noField;
            }
            set {
                this.doktor_diploma_noField = value;
                RaisePropertyChanged("doktor_diploma_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_ad_soyad {
            get {
                return this.hasta_ad_soyadField;
            }
            set {
                this.hasta_ad_soyadField = value;
                RaisePropertyChanged("hasta_ad_soyad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu {
            get {
                return this.recete_turuField;
            }
            set {
                this.recete_turuField = value;
                RaisePropertyChanged("recete_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool raporlu {
            get {
                return this.raporluField;
            }
            set {
                this.raporluField = value;
                RaisePropertyChanged("raporlu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool majistral {
            get {
                return this.majistralField;
            }
            set {
                this.majistralField = value;
                RaisePropertyChanged("majistral");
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
        public string renkli_recete_seri_no {
            get {
                return this.renkli_recete_seri_noField;
            }
            set {
                this.renkli_recete_seri_noField = value;
                RaisePropertyChanged("renkli_recete_seri_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rec_kat_payi_elden {
            get {
                return this.rec_kat_payi_eldenField;
            }
            set {
                this.rec_kat_payi_eldenField = value;
                RaisePropertyChanged("rec_kat_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rec_kat_payi_maastan {
            get {
                return this.rec_kat_payi_maastanField;
            }
            set {
                this.rec_kat_payi_maastanField = value;
                RaisePropertyChanged("rec_kat_payi_maastan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mua_kat_payi_elden {
            get {
                return this.mua_kat_payi_eldenField;
            }
            set {
                this.mua_kat_payi_eldenField = value;
                RaisePropertyChanged("mua_kat_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mua_kat_payi_maastan {
            get {
                return this.mua_kat_payi_maastanField;
            }
            set {
                this.mua_kat_payi_maastanField = value;
                RaisePropertyChanged("mua_kat_payi_maastan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ecz_indirim_tutari {
            get {
                return this.ecz_indirim_tutariField;
            }
            set {
                this.ecz_indirim_tutariField = value;
                RaisePropertyChanged("ecz_indirim_tutari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal il_katki_payi {
            get {
                return this.il_katki_payiField;
            }
            set {
                this.il_katki_payiField = value;
                RaisePropertyChanged("il_katki_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fiyat_farki {
            get {
                return this.fiyat_farkiField;
            }
            set {
                this.fiyat_farkiField = value;
                RaisePropertyChanged("fiyat_farki");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv8 {
            get {
                return this.kdv8Field;
            }
            set {
                this.kdv8Field = value;
                RaisePropertyChanged("kdv8");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_tutar {
            get {
                return this.toplam_tutarField;
            }
            set {
                this.toplam_tutarField = value;
                RaisePropertyChanged("toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv18 {
            get {
                return this.kdv18Field;
            }
            set {
                this.kdv18Field = value;
                RaisePropertyChanged("kdv18");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal odenecek_tutar {
            get {
                return this.odenecek_tutarField;
            }
            set {
                this.odenecek_tutarField = value;
                RaisePropertyChanged("odenecek_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_toplam_tutar {
            get {
                return this.hasta_toplam_tutarField;
            }
            set {
                this.hasta_toplam_tutarField = value;
                RaisePropertyChanged("hasta_toplam_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_turu {
            get {
                return this.hasta_turuField;
            }
            set {
                this.hasta_turuField = value;
                RaisePropertyChanged("hasta_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kapsam_tip {
            get {
                return this.kapsam_tipField;
            }
            set {
                this.kapsam_tipField = value;
                RaisePropertyChanged("kapsam_tip");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_indirim_id {
            get {
                return this.kurum_indirim_idField;
            }
            set {
                this.kurum_indirim_idField = value;
                RaisePropertyChanged("kurum_indirim_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ilac_katilim_payi_elden {
            get {
                return this.ilac_katilim_payi_eldenField;
            }
            set {
                this.ilac_katilim_payi_eldenField = value;
                RaisePropertyChanged("ilac_katilim_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_fatura_tipi {
            get {
                return this.medula_fatura_tipiField;
            }
            set {
                this.medula_fatura_tipiField = value;
                RaisePropertyChanged("medula_fatura_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime faturalandirilma_tarihi {
            get {
                return this.faturalandirilma_tarihiField;
            }
            set {
                this.faturalandirilma_tarihiField = value;
                RaisePropertyChanged("faturalandirilma_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool faturalandirilmis {
            get {
                return this.faturalandirilmisField;
            }
            set {
                this.faturalandirilmisField = value;
                RaisePropertyChanged("faturalandirilmis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dokum_no {
            get {
                return this.dokum_noField;
            }
            set {
                this.dokum_noField = value;
                RaisePropertyChanged("dokum_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum_fatura_no {
            get {
                return this.kurum_fatura_noField;
            }
            set {
                this.kurum_fatura_noField = value;
                RaisePropertyChanged("kurum_fatura_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi_soyadi {
            get {
                return this.hasta_adi_soyadiField;
            }
            set {
                this.hasta_adi_soyadiField = value;
                RaisePropertyChanged("hasta_adi_soyadi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool karekod_bilgi {
            get {
                return this.karekod_bilgiField;
            }
            set {
                this.karekod_bilgiField = value;
                RaisePropertyChanged("karekod_bilgi");
            }
        }
        public partial class ColumnNames {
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
            public const string hasta_adi_soyadi = "hasta_adi_soyadi";
            public const string karekod_bilgi = "karekod_bilgi";
        }
    }
}
