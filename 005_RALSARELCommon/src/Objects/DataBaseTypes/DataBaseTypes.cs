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
    
}
