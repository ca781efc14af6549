namespace RALSAREL.Common.Objects.DataBaseTypes
{

    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute("ralsarel_view_recete_rapor", Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_view_recete_rapor : DataBaseTypes
    {

        private System.DateTime kayit_tarihiField;

        private System.DateTime recete_tarihiField;

        private string islem_noField;

        private int hasta_idField;

        private string hasta_adiField;

        private int doktor_idField;

        private string doktor_adiField;

        private int kurum_idField;

        private string kurum_adiField;

        private int kurum_turuField;

        private string tcknField;

        private string protokol_noField;

        private System.DateTime dogum_tarihiField;

        private string gsm1Field;

        private string tel1Field;

        private string teslim_alan_adiField;

        private string teslim_alan_tcknField;

        private string erecete_noField;

        private string sicil_noField;

        private string fatura_noField;

        private System.DateTime fatura_tarihiField;

        private string recete_grupField;

        private int hasta_turuField;

        private bool is_faturaliField;

        private int recete_alt_turuField;

        private string medula_recete_turuField;

        private int hasta_cari_grup_idField;

        private int hastane_idField;

        private decimal psf_toplamField;

        private decimal kamu_indirimiField;

        private decimal kamu_toplamField;

        private decimal ecz_iskField;

        private decimal ilac_tutarField;

        private decimal hkpField;

        private decimal kkpField;

        private decimal ilac_farkiField;

        private decimal ilac_katki_payiField;

        private decimal muayene_kat_pay_eldenField;

        private decimal recete_kat_pay_eldenField;

        private decimal muayene_kat_payField;

        private decimal recete_kat_payField;

        private decimal hasta_borcField;

        private decimal kurum_borcField;

        private int adetField;

        private string hasta_turu_adiField;

        private string hastane_adiField;

        private int satis_noField;

        private bool raporluField;

        private string seri_noField;

        private string medula_fatura_tipiField;

        private bool faturalandirilmisField;

        private System.DateTime faturalandirilma_tarihiField;

        private decimal kdv8Field;

        private decimal kdv18Field;

        private bool eczanebedeliuygulaField;

        private bool ilac_katilim_payi_eldenField;

        private string sira_noField;

        private decimal odenecek_tutarField;

        private System.DateTime satis_tarihField;

        private int kurum_fatura_idField;

        private decimal eczane_farkiField;

        private decimal toplam_fiyat_farkiField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kayit_tarihi
        {
            get
            {
                return this.kayit_tarihiField;
            }
            set
            {
                this.kayit_tarihiField = value;
                RaisePropertyChanged("kayit_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime recete_tarihi
        {
            get
            {
                return this.recete_tarihiField;
            }
            set
            {
                this.recete_tarihiField = value;
                RaisePropertyChanged("recete_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_no
        {
            get
            {
                return this.islem_noField;
            }
            set
            {
                this.islem_noField = value;
                RaisePropertyChanged("islem_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id
        {
            get
            {
                return this.hasta_idField;
            }
            set
            {
                this.hasta_idField = value;
                RaisePropertyChanged("hasta_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get
            {
                return this.hasta_adiField;
            }
            set
            {
                this.hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int doktor_id
        {
            get
            {
                return this.doktor_idField;
            }
            set
            {
                this.doktor_idField = value;
                RaisePropertyChanged("doktor_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doktor_adi
        {
            get
            {
                return this.doktor_adiField;
            }
            set
            {
                this.doktor_adiField = value;
                RaisePropertyChanged("doktor_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_id
        {
            get
            {
                return this.kurum_idField;
            }
            set
            {
                this.kurum_idField = value;
                RaisePropertyChanged("kurum_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum_adi
        {
            get
            {
                return this.kurum_adiField;
            }
            set
            {
                this.kurum_adiField = value;
                RaisePropertyChanged("kurum_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_turu
        {
            get
            {
                return this.kurum_turuField;
            }
            set
            {
                this.kurum_turuField = value;
                RaisePropertyChanged("kurum_turu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn
        {
            get
            {
                return this.tcknField;
            }
            set
            {
                this.tcknField = value;
                RaisePropertyChanged("tckn");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string protokol_no
        {
            get
            {
                return this.protokol_noField;
            }
            set
            {
                this.protokol_noField = value;
                RaisePropertyChanged("protokol_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dogum_tarihi
        {
            get
            {
                return this.dogum_tarihiField;
            }
            set
            {
                this.dogum_tarihiField = value;
                RaisePropertyChanged("dogum_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm1
        {
            get
            {
                return this.gsm1Field;
            }
            set
            {
                this.gsm1Field = value;
                RaisePropertyChanged("gsm1");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel1
        {
            get
            {
                return this.tel1Field;
            }
            set
            {
                this.tel1Field = value;
                RaisePropertyChanged("tel1");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string teslim_alan_adi
        {
            get
            {
                return this.teslim_alan_adiField;
            }
            set
            {
                this.teslim_alan_adiField = value;
                RaisePropertyChanged("teslim_alan_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string teslim_alan_tckn
        {
            get
            {
                return this.teslim_alan_tcknField;
            }
            set
            {
                this.teslim_alan_tcknField = value;
                RaisePropertyChanged("teslim_alan_tckn");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string erecete_no
        {
            get
            {
                return this.erecete_noField;
            }
            set
            {
                this.erecete_noField = value;
                RaisePropertyChanged("erecete_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sicil_no
        {
            get
            {
                return this.sicil_noField;
            }
            set
            {
                this.sicil_noField = value;
                RaisePropertyChanged("sicil_no");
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
        public System.DateTime fatura_tarihi
        {
            get
            {
                return this.fatura_tarihiField;
            }
            set
            {
                this.fatura_tarihiField = value;
                RaisePropertyChanged("fatura_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_grup
        {
            get
            {
                return this.recete_grupField;
            }
            set
            {
                this.recete_grupField = value;
                RaisePropertyChanged("recete_grup");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_turu
        {
            get
            {
                return this.hasta_turuField;
            }
            set
            {
                this.hasta_turuField = value;
                RaisePropertyChanged("hasta_turu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_faturali
        {
            get
            {
                return this.is_faturaliField;
            }
            set
            {
                this.is_faturaliField = value;
                RaisePropertyChanged("is_faturali");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int recete_alt_turu
        {
            get
            {
                return this.recete_alt_turuField;
            }
            set
            {
                this.recete_alt_turuField = value;
                RaisePropertyChanged("recete_alt_turu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_recete_turu
        {
            get
            {
                return this.medula_recete_turuField;
            }
            set
            {
                this.medula_recete_turuField = value;
                RaisePropertyChanged("medula_recete_turu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_cari_grup_id
        {
            get
            {
                return this.hasta_cari_grup_idField;
            }
            set
            {
                this.hasta_cari_grup_idField = value;
                RaisePropertyChanged("hasta_cari_grup_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hastane_id
        {
            get
            {
                return this.hastane_idField;
            }
            set
            {
                this.hastane_idField = value;
                RaisePropertyChanged("hastane_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_toplam
        {
            get
            {
                return this.psf_toplamField;
            }
            set
            {
                this.psf_toplamField = value;
                RaisePropertyChanged("psf_toplam");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_indirimi
        {
            get
            {
                return this.kamu_indirimiField;
            }
            set
            {
                this.kamu_indirimiField = value;
                RaisePropertyChanged("kamu_indirimi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_toplam
        {
            get
            {
                return this.kamu_toplamField;
            }
            set
            {
                this.kamu_toplamField = value;
                RaisePropertyChanged("kamu_toplam");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ecz_isk
        {
            get
            {
                return this.ecz_iskField;
            }
            set
            {
                this.ecz_iskField = value;
                RaisePropertyChanged("ecz_isk");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ilac_tutar
        {
            get
            {
                return this.ilac_tutarField;
            }
            set
            {
                this.ilac_tutarField = value;
                RaisePropertyChanged("ilac_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hkp
        {
            get
            {
                return this.hkpField;
            }
            set
            {
                this.hkpField = value;
                RaisePropertyChanged("hkp");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kkp
        {
            get
            {
                return this.kkpField;
            }
            set
            {
                this.kkpField = value;
                RaisePropertyChanged("kkp");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ilac_farki
        {
            get
            {
                return this.ilac_farkiField;
            }
            set
            {
                this.ilac_farkiField = value;
                RaisePropertyChanged("ilac_farki");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ilac_katki_payi
        {
            get
            {
                return this.ilac_katki_payiField;
            }
            set
            {
                this.ilac_katki_payiField = value;
                RaisePropertyChanged("ilac_katki_payi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal muayene_kat_pay_elden
        {
            get
            {
                return this.muayene_kat_pay_eldenField;
            }
            set
            {
                this.muayene_kat_pay_eldenField = value;
                RaisePropertyChanged("muayene_kat_pay_elden");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal recete_kat_pay_elden
        {
            get
            {
                return this.recete_kat_pay_eldenField;
            }
            set
            {
                this.recete_kat_pay_eldenField = value;
                RaisePropertyChanged("recete_kat_pay_elden");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal muayene_kat_pay
        {
            get
            {
                return this.muayene_kat_payField;
            }
            set
            {
                this.muayene_kat_payField = value;
                RaisePropertyChanged("muayene_kat_pay");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal recete_kat_pay
        {
            get
            {
                return this.recete_kat_payField;
            }
            set
            {
                this.recete_kat_payField = value;
                RaisePropertyChanged("recete_kat_pay");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_borc
        {
            get
            {
                return this.hasta_borcField;
            }
            set
            {
                this.hasta_borcField = value;
                RaisePropertyChanged("hasta_borc");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kurum_borc
        {
            get
            {
                return this.kurum_borcField;
            }
            set
            {
                this.kurum_borcField = value;
                RaisePropertyChanged("kurum_borc");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int adet
        {
            get
            {
                return this.adetField;
            }
            set
            {
                this.adetField = value;
                RaisePropertyChanged("adet");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_turu_adi
        {
            get
            {
                return this.hasta_turu_adiField;
            }
            set
            {
                this.hasta_turu_adiField = value;
                RaisePropertyChanged("hasta_turu_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hastane_adi
        {
            get
            {
                return this.hastane_adiField;
            }
            set
            {
                this.hastane_adiField = value;
                RaisePropertyChanged("hastane_adi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_no
        {
            get
            {
                return this.satis_noField;
            }
            set
            {
                this.satis_noField = value;
                RaisePropertyChanged("satis_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool raporlu
        {
            get
            {
                return this.raporluField;
            }
            set
            {
                this.raporluField = value;
                RaisePropertyChanged("raporlu");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string seri_no
        {
            get
            {
                return this.seri_noField;
            }
            set
            {
                this.seri_noField = value;
                RaisePropertyChanged("seri_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_fatura_tipi
        {
            get
            {
                return this.medula_fatura_tipiField;
            }
            set
            {
                this.medula_fatura_tipiField = value;
                RaisePropertyChanged("medula_fatura_tipi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool faturalandirilmis
        {
            get
            {
                return this.faturalandirilmisField;
            }
            set
            {
                this.faturalandirilmisField = value;
                RaisePropertyChanged("faturalandirilmis");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime faturalandirilma_tarihi
        {
            get
            {
                return this.faturalandirilma_tarihiField;
            }
            set
            {
                this.faturalandirilma_tarihiField = value;
                RaisePropertyChanged("faturalandirilma_tarihi");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv8
        {
            get
            {
                return this.kdv8Field;
            }
            set
            {
                this.kdv8Field = value;
                RaisePropertyChanged("kdv8");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv18
        {
            get
            {
                return this.kdv18Field;
            }
            set
            {
                this.kdv18Field = value;
                RaisePropertyChanged("kdv18");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool eczanebedeliuygula
        {
            get
            {
                return this.eczanebedeliuygulaField;
            }
            set
            {
                this.eczanebedeliuygulaField = value;
                RaisePropertyChanged("eczanebedeliuygula");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ilac_katilim_payi_elden
        {
            get
            {
                return this.ilac_katilim_payi_eldenField;
            }
            set
            {
                this.ilac_katilim_payi_eldenField = value;
                RaisePropertyChanged("ilac_katilim_payi_elden");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sira_no
        {
            get
            {
                return this.sira_noField;
            }
            set
            {
                this.sira_noField = value;
                RaisePropertyChanged("sira_no");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal odenecek_tutar
        {
            get
            {
                return this.odenecek_tutarField;
            }
            set
            {
                this.odenecek_tutarField = value;
                RaisePropertyChanged("odenecek_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime satis_tarih
        {
            get
            {
                return this.satis_tarihField;
            }
            set
            {
                this.satis_tarihField = value;
                RaisePropertyChanged("satis_tarih");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum_fatura_id
        {
            get
            {
                return this.kurum_fatura_idField;
            }
            set
            {
                this.kurum_fatura_idField = value;
                RaisePropertyChanged("kurum_fatura_id");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_farki
        {
            get
            {
                return this.eczane_farkiField;
            }
            set
            {
                this.eczane_farkiField = value;
                RaisePropertyChanged("eczane_farki");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_fiyat_farki
        {
            get
            {
                return this.toplam_fiyat_farkiField;
            }
            set
            {
                this.toplam_fiyat_farkiField = value;
                RaisePropertyChanged("toplam_fiyat_farki");
            }
        }


        public class ColumnNames
        {
            public const string kayit_tarihi = "kayit_tarihi";
            public const string recete_tarihi = "recete_tarihi";
            public const string islem_no = "islem_no";
            public const string hasta_id = "hasta_id";
            public const string hasta_adi = "hasta_adi";
            public const string doktor_id = "doktor_id";
            public const string doktor_adi = "doktor_adi";
            public const string kurum_id = "kurum_id";
            public const string kurum_adi = "kurum_adi";
            public const string kurum_turu = "kurum_turu";
            public const string tckn = "tckn";
            public const string protokol_no = "protokol_no";
            public const string dogum_tarihi = "dogum_tarihi";
            public const string gsm1 = "gsm1";
            public const string tel1 = "tel1";
            public const string teslim_alan_adi = "teslim_alan_adi";
            public const string teslim_alan_tckn = "teslim_alan_tckn";
            public const string erecete_no = "erecete_no";
            public const string sicil_no = "sicil_no";
            public const string fatura_no = "fatura_no";
            public const string fatura_tarihi = "fatura_tarihi";
            public const string recete_grup = "recete_grup";
            public const string hasta_turu = "hasta_turu";
            public const string is_faturali = "is_faturali";
            public const string recete_alt_turu = "recete_alt_turu";
            public const string medula_recete_turu = "medula_recete_turu";
            public const string hasta_cari_grup_id = "hasta_cari_grup_id";
            public const string hastane_id = "hastane_id";
            public const string psf_toplam = "psf_toplam";
            public const string kamu_indirimi = "kamu_indirimi";
            public const string kamu_toplam = "kamu_toplam";
            public const string ecz_isk = "ecz_isk";
            public const string ilac_tutar = "ilac_tutar";
            public const string hkp = "hkp";
            public const string kkp = "kkp";
            public const string ilac_farki = "ilac_farki";
            public const string ilac_katki_payi = "ilac_katki_payi";
            public const string muayene_kat_pay_elden = "muayene_kat_pay_elden";
            public const string recete_kat_pay_elden = "recete_kat_pay_elden";
            public const string muayene_kat_pay = "muayene_kat_pay";
            public const string recete_kat_pay = "recete_kat_pay";
            public const string hasta_borc = "hasta_borc";
            public const string kurum_borc = "kurum_borc";
            public const string adet = "adet";
            public const string hasta_turu_adi = "hasta_turu_adi";
            public const string hastane_adi = "hastane_adi";
            public const string satis_no = "satis_no";
            public const string raporlu = "raporlu";
            public const string seri_no = "seri_no";
            public const string medula_fatura_tipi = "medula_fatura_tipi";
            public const string faturalandirilmis = "faturalandirilmis";
            public const string faturalandirilma_tarihi = "faturalandirilma_tarihi";
            public const string kdv8 = "kdv8";
            public const string kdv18 = "kdv18";
            public const string eczanebedeliuygula = "eczanebedeliuygula";
            public const string ilac_katilim_payi_elden = "ilac_katilim_payi_elden";
            public const string sira_no = "sira_no";
            public const string odenecek_tutar = "odenecek_tutar";
            public const string satis_tarih = "satis_tarih";
            public const string kurum_fatura_id = "kurum_fatura_id";
        }
    }
}
