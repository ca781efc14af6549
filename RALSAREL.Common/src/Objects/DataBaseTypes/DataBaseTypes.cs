using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;


namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class l_ralsarel_tbl_yazarkasa_fis_bastirilacak : DataBaseTypes
    {
        private long ekran_tipiField;
        private long fis_mesaj_tipiField;
        private string ekran_tipi_ismiField;
        private long etiket_mesaj_tipiField;
        private long checksumField;
        private string user_keyField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long ekran_tipi
        {
            get
            {
                return this.ekran_tipiField;
            }
            set
            {
                this.ekran_tipiField = value;
                this.RaisePropertyChanged("ekran_tipi");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long fis_mesaj_tipi
        {
            get
            {
                return this.fis_mesaj_tipiField;
            }
            set
            {
                this.fis_mesaj_tipiField = value;
                this.RaisePropertyChanged("fis_mesaj_tipi");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ekran_tipi_ismi
        {
            get
            {
                return this.ekran_tipi_ismiField;
            }
            set
            {
                this.ekran_tipi_ismiField = value;
                this.RaisePropertyChanged("ekran_tipi_ismi");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long etiket_mesaj_tipi
        {
            get
            {
                return this.etiket_mesaj_tipiField;
            }
            set
            {
                this.etiket_mesaj_tipiField = value;
                this.RaisePropertyChanged("etiket_mesaj_tipi");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long checksum
        {
            get
            {
                return this.checksumField;
            }
            set
            {
                this.checksumField = value;
                this.RaisePropertyChanged("checksum");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string user_key
        {
            get
            {
                return this.user_keyField;
            }
            set
            {
                this.user_keyField = value;
                this.RaisePropertyChanged("user_key");
            }
        }

        public class ColumnNames
        {
            public const string ekran_tipi = "ekran_tipi";
            public const string fis_mesaj_tipi = "fis_mesaj_tipi";
            public const string ekran_tipi_ismi = "ekran_tipi_ismi";
            public const string etiket_mesaj_tipi = "etiket_mesaj_tipi";
            public const string checksum = "checksum";
            public const string user_key = "user_key";
        }
    }

    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_cari_hareket : DataBaseTypes
    {
        private int idField;
        private int cari_idField;
        private System.DateTime tarihField;
        private int islem_tipiField;
        private int islem_idField;
        private System.DateTime vade_tarihiField;
        private decimal borcField;
        private decimal alacakField;
        private string aciklamaField;
        private int odeme_tipiField;
        private decimal nakit_alinanField;
        private decimal kredi_karti_alinanField;
        private int takas_durumField;
        private System.DateTime fatura_tarihiField;
        private string vergi_dairesiField;
        private string vergi_noField;
        private string adresField;
        private bool faturali_satisField;
        private string fatura_baslikField;
        private int alis_fatura_idField;
        private int satis_fatura_idField;
        private string doviz_kuruField;
        private decimal doviz_miktariField;
        private System.DateTime cek_vadeField;
        private decimal cek_tutarField;
        private int cek_banka_idField;
        private int senet_cari_idField;
        private System.DateTime senet_vade_tarihiField;
        private decimal senet_tutarField;
        private decimal vadeli_tutarField;
        private string fatura_noField;
        private int kredi_karti_banka_idField;
        private decimal guncel_kurField;
        private decimal indirim_miktarField;
        private int banka_pos_idField;
        private int kredi_karti_idField;
        private int kasaya_dahilField;
        private bool kapatildiField;
        private int user_idField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id
        {
            get
            {
                return this.cari_idField;
            }
            set
            {
                this.cari_idField = value;
                this.RaisePropertyChanged("cari_id");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih
        {
            get
            {
                return this.tarihField;
            }
            set
            {
                this.tarihField = value;
                this.RaisePropertyChanged("tarih");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi
        {
            get
            {
                return this.islem_tipiField;
            }
            set
            {
                this.islem_tipiField = value;
                this.RaisePropertyChanged("islem_tipi");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_id
        {
            get
            {
                return this.islem_idField;
            }
            set
            {
                this.islem_idField = value;
                this.RaisePropertyChanged("islem_id");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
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

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc
        {
            get
            {
                return this.borcField;
            }
            set
            {
                this.borcField = value;
                this.RaisePropertyChanged("borc");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alacak
        {
            get
            {
                return this.alacakField;
            }
            set
            {
                this.alacakField = value;
                this.RaisePropertyChanged("alacak");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama
        {
            get
            {
                return this.aciklamaField;
            }
            set
            {
                this.aciklamaField = value;
                this.RaisePropertyChanged("aciklama");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int odeme_tipi
        {
            get
            {
                return this.odeme_tipiField;
            }
            set
            {
                this.odeme_tipiField = value;
                this.RaisePropertyChanged("odeme_tipi");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal nakit_alinan
        {
            get
            {
                return this.nakit_alinanField;
            }
            set
            {
                this.nakit_alinanField = value;
                this.RaisePropertyChanged("nakit_alinan");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kredi_karti_alinan
        {
            get
            {
                return this.kredi_karti_alinanField;
            }
            set
            {
                this.kredi_karti_alinanField = value;
                this.RaisePropertyChanged("kredi_karti_alinan");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_durum
        {
            get
            {
                return this.takas_durumField;
            }
            set
            {
                this.takas_durumField = value;
                this.RaisePropertyChanged("takas_durum");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fatura_tarihi
        {
            get
            {
                return this.fatura_tarihiField;
            }
            set
            {
                this.fatura_tarihiField = value;
                this.RaisePropertyChanged("fatura_tarihi");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergi_dairesi
        {
            get
            {
                return this.vergi_dairesiField;
            }
            set
            {
                this.vergi_dairesiField = value;
                this.RaisePropertyChanged("vergi_dairesi");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergi_no
        {
            get
            {
                return this.vergi_noField;
            }
            set
            {
                this.vergi_noField = value;
                this.RaisePropertyChanged("vergi_no");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres
        {
            get
            {
                return this.adresField;
            }
            set
            {
                this.adresField = value;
                this.RaisePropertyChanged("adres");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool faturali_satis
        {
            get
            {
                return this.faturali_satisField;
            }
            set
            {
                this.faturali_satisField = value;
                this.RaisePropertyChanged("faturali_satis");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_baslik
        {
            get
            {
                return this.fatura_baslikField;
            }
            set
            {
                this.fatura_baslikField = value;
                this.RaisePropertyChanged("fatura_baslik");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alis_fatura_id
        {
            get
            {
                return this.alis_fatura_idField;
            }
            set
            {
                this.alis_fatura_idField = value;
                this.RaisePropertyChanged("alis_fatura_id");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id
        {
            get
            {
                return this.satis_fatura_idField;
            }
            set
            {
                this.satis_fatura_idField = value;
                this.RaisePropertyChanged("satis_fatura_id");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doviz_kuru
        {
            get
            {
                return this.doviz_kuruField;
            }
            set
            {
                this.doviz_kuruField = value;
                this.RaisePropertyChanged("doviz_kuru");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal doviz_miktari
        {
            get
            {
                return this.doviz_miktariField;
            }
            set
            {
                this.doviz_miktariField = value;
                this.RaisePropertyChanged("doviz_miktari");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime cek_vade
        {
            get
            {
                return this.cek_vadeField;
            }
            set
            {
                this.cek_vadeField = value;
                this.RaisePropertyChanged("cek_vade");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal cek_tutar
        {
            get
            {
                return this.cek_tutarField;
            }
            set
            {
                this.cek_tutarField = value;
                this.RaisePropertyChanged("cek_tutar");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cek_banka_id
        {
            get
            {
                return this.cek_banka_idField;
            }
            set
            {
                this.cek_banka_idField = value;
                this.RaisePropertyChanged("cek_banka_id");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int senet_cari_id
        {
            get
            {
                return this.senet_cari_idField;
            }
            set
            {
                this.senet_cari_idField = value;
                this.RaisePropertyChanged("senet_cari_id");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime senet_vade_tarihi
        {
            get
            {
                return this.senet_vade_tarihiField;
            }
            set
            {
                this.senet_vade_tarihiField = value;
                this.RaisePropertyChanged("senet_vade_tarihi");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal senet_tutar
        {
            get
            {
                return this.senet_tutarField;
            }
            set
            {
                this.senet_tutarField = value;
                this.RaisePropertyChanged("senet_tutar");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal vadeli_tutar
        {
            get
            {
                return this.vadeli_tutarField;
            }
            set
            {
                this.vadeli_tutarField = value;
                this.RaisePropertyChanged("vadeli_tutar");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no
        {
            get
            {
                return this.fatura_noField;
            }
            set
            {
                this.fatura_noField = value;
                this.RaisePropertyChanged("fatura_no");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kredi_karti_banka_id
        {
            get
            {
                return this.kredi_karti_banka_idField;
            }
            set
            {
                this.kredi_karti_banka_idField = value;
                this.RaisePropertyChanged("kredi_karti_banka_id");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal guncel_kur
        {
            get
            {
                return this.guncel_kurField;
            }
            set
            {
                this.guncel_kurField = value;
                this.RaisePropertyChanged("guncel_kur");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal indirim_miktar
        {
            get
            {
                return this.indirim_miktarField;
            }
            set
            {
                this.indirim_miktarField = value;
                this.RaisePropertyChanged("indirim_miktar");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int banka_pos_id
        {
            get
            {
                return this.banka_pos_idField;
            }
            set
            {
                this.banka_pos_idField = value;
                this.RaisePropertyChanged("banka_pos_id");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kredi_karti_id
        {
            get
            {
                return this.kredi_karti_idField;
            }
            set
            {
                this.kredi_karti_idField = value;
                this.RaisePropertyChanged("kredi_karti_id");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kasaya_dahil
        {
            get
            {
                return this.kasaya_dahilField;
            }
            set
            {
                this.kasaya_dahilField = value;
                this.RaisePropertyChanged("kasaya_dahil");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kapatildi
        {
            get
            {
                return this.kapatildiField;
            }
            set
            {
                this.kapatildiField = value;
                this.RaisePropertyChanged("kapatildi");
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id
        {
            get
            {
                return this.user_idField;
            }
            set
            {
                this.user_idField = value;
                this.RaisePropertyChanged("user_id");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string cari_id = "cari_id";
            public const string tarih = "tarih";
            public const string islem_tipi = "islem_tipi";
            public const string islem_id = "islem_id";
            public const string vade_tarihi = "vade_tarihi";
            public const string borc = "borc";
            public const string alacak = "alacak";
            public const string aciklama = "aciklama";
            public const string odeme_tipi = "odeme_tipi";
            public const string nakit_alinan = "nakit_alinan";
            public const string kredi_karti_alinan = "kredi_karti_alinan";
            public const string takas_durum = "takas_durum";
            public const string fatura_tarihi = "fatura_tarihi";
            public const string vergi_dairesi = "vergi_dairesi";
            public const string vergi_no = "vergi_no";
            public const string adres = "adres";
            public const string faturali_satis = "faturali_satis";
            public const string fatura_baslik = "fatura_baslik";
            public const string alis_fatura_id = "alis_fatura_id";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string doviz_kuru = "doviz_kuru";
            public const string doviz_miktari = "doviz_miktari";
            public const string cek_vade = "cek_vade";
            public const string cek_tutar = "cek_tutar";
            public const string cek_banka_id = "cek_banka_id";
            public const string senet_cari_id = "senet_cari_id";
            public const string senet_vade_tarihi = "senet_vade_tarihi";
            public const string senet_tutar = "senet_tutar";
            public const string vadeli_tutar = "vadeli_tutar";
            public const string fatura_no = "fatura_no";
            public const string kredi_karti_banka_id = "kredi_karti_banka_id";
            public const string guncel_kur = "guncel_kur";
            public const string indirim_miktar = "indirim_miktar";
            public const string banka_pos_id = "banka_pos_id";
            public const string kredi_karti_id = "kredi_karti_id";
            public const string kasaya_dahil = "kasaya_dahil";
            public const string kapatildi = "kapatildi";
            public const string user_id = "user_id";
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class uruns_id : DataBaseTypes
    {

        private string arrayField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string array
        {
            get
            {
                return this.arrayField;
            }
            set
            {
                this.arrayField = value;
                this.RaisePropertyChanged("array");
            }
        }

        public class ColumnNames
        {
            public const string array = "array";
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_satis_kullanici_bilgi : DataBaseTypes
    {

        private int idField;

        private int satis_fatura_idField;

        private int satis_fatura_kalem_idField;

        private int urun_idField;

        private int urun_adetField;

        private int kullanici_idField;

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_id
        {
            get
            {
                return this.satis_fatura_idField;
            }
            set
            {
                this.satis_fatura_idField = value;
                this.RaisePropertyChanged("satis_fatura_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fatura_kalem_id
        {
            get
            {
                return this.satis_fatura_kalem_idField;
            }
            set
            {
                this.satis_fatura_kalem_idField = value;
                this.RaisePropertyChanged("satis_fatura_kalem_id");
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
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_adet
        {
            get
            {
                return this.urun_adetField;
            }
            set
            {
                this.urun_adetField = value;
                this.RaisePropertyChanged("urun_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanici_id
        {
            get
            {
                return this.kullanici_idField;
            }
            set
            {
                this.kullanici_idField = value;
                this.RaisePropertyChanged("kullanici_id");
            }
        }

        public class ColumnNames
        {
            public const string id = "id";
            public const string satis_fatura_id = "satis_fatura_id";
            public const string satis_fatura_kalem_id = "satis_fatura_kalem_id";
            public const string urun_id = "urun_id";
            public const string urun_adet = "urun_adet";
            public const string kullanici_id = "kullanici_id";
        }
    }

    /// <summary>
    /// XmlSerializer needs each derived record listed here to serialize it through the base type.
    /// </summary>
    [XmlInclude(typeof(ralsarel_view_satis_liste_silinenler))]
    [XmlInclude(typeof(ralsarel_view_doktor_satis_liste))]
    [XmlInclude(typeof(ralsarel_view_ek_barkod_karsilastir))]
    [XmlInclude(typeof(ralsarel_view_emanet_detayli_dokum))]
    public class DataBaseTypes : ObjectBase
    {
    }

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
