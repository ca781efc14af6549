namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_cari_hareket_tmp : DataBaseTypes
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

        private System.DateTime op_dateField;

        /// <remarks/>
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
                RaisePropertyChanged("id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id
        {
            get
            {
                return this.cari_idField;
            }
            set
            {
                this.cari_idField = value;
                RaisePropertyChanged("cari_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih
        {
            get
            {
                return this.tarihField;
            }
            set
            {
                this.tarihField = value;
                RaisePropertyChanged("tarih");
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_id
        {
            get
            {
                return this.islem_idField;
            }
            set
            {
                this.islem_idField = value;
                RaisePropertyChanged("islem_id");
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc
        {
            get
            {
                return this.borcField;
            }
            set
            {
                this.borcField = value;
                RaisePropertyChanged("borc");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alacak
        {
            get
            {
                return this.alacakField;
            }
            set
            {
                this.alacakField = value;
                RaisePropertyChanged("alacak");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama
        {
            get
            {
                return this.aciklamaField;
            }
            set
            {
                this.aciklamaField = value;
                RaisePropertyChanged("aciklama");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int odeme_tipi
        {
            get
            {
                return this.odeme_tipiField;
            }
            set
            {
                this.odeme_tipiField = value;
                RaisePropertyChanged("odeme_tipi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal nakit_alinan
        {
            get
            {
                return this.nakit_alinanField;
            }
            set
            {
                this.nakit_alinanField = value;
                RaisePropertyChanged("nakit_alinan");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kredi_karti_alinan
        {
            get
            {
                return this.kredi_karti_alinanField;
            }
            set
            {
                this.kredi_karti_alinanField = value;
                RaisePropertyChanged("kredi_karti_alinan");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_durum
        {
            get
            {
                return this.takas_durumField;
            }
            set
            {
                this.takas_durumField = value;
                RaisePropertyChanged("takas_durum");
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergi_dairesi
        {
            get
            {
                return this.vergi_dairesiField;
            }
            set
            {
                this.vergi_dairesiField = value;
                RaisePropertyChanged("vergi_dairesi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergi_no
        {
            get
            {
                return this.vergi_noField;
            }
            set
            {
                this.vergi_noField = value;
                RaisePropertyChanged("vergi_no");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres
        {
            get
            {
                return this.adresField;
            }
            set
            {
                this.adresField = value;
                RaisePropertyChanged("adres");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool faturali_satis
        {
            get
            {
                return this.faturali_satisField;
            }
            set
            {
                this.faturali_satisField = value;
                RaisePropertyChanged("faturali_satis");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_baslik
        {
            get
            {
                return this.fatura_baslikField;
            }
            set
            {
                this.fatura_baslikField = value;
                RaisePropertyChanged("fatura_baslik");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int alis_fatura_id
        {
            get
            {
                return this.alis_fatura_idField;
            }
            set
            {
                this.alis_fatura_idField = value;
                RaisePropertyChanged("alis_fatura_id");
            }
        }

        /// <remarks/>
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
                RaisePropertyChanged("satis_fatura_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string doviz_kuru
        {
            get
            {
                return this.doviz_kuruField;
            }
            set
            {
                this.doviz_kuruField = value;
                RaisePropertyChanged("doviz_kuru");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal doviz_miktari
        {
            get
            {
                return this.doviz_miktariField;
            }
            set
            {
                this.doviz_miktariField = value;
                RaisePropertyChanged("doviz_miktari");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime cek_vade
        {
            get
            {
                return this.cek_vadeField;
            }
            set
            {
                this.cek_vadeField = value;
                RaisePropertyChanged("cek_vade");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal cek_tutar
        {
            get
            {
                return this.cek_tutarField;
            }
            set
            {
                this.cek_tutarField = value;
                RaisePropertyChanged("cek_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cek_banka_id
        {
            get
            {
                return this.cek_banka_idField;
            }
            set
            {
                this.cek_banka_idField = value;
                RaisePropertyChanged("cek_banka_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int senet_cari_id
        {
            get
            {
                return this.senet_cari_idField;
            }
            set
            {
                this.senet_cari_idField = value;
                RaisePropertyChanged("senet_cari_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime senet_vade_tarihi
        {
            get
            {
                return this.senet_vade_tarihiField;
            }
            set
            {
                this.senet_vade_tarihiField = value;
                RaisePropertyChanged("senet_vade_tarihi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal senet_tutar
        {
            get
            {
                return this.senet_tutarField;
            }
            set
            {
                this.senet_tutarField = value;
                RaisePropertyChanged("senet_tutar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal vadeli_tutar
        {
            get
            {
                return this.vadeli_tutarField;
            }
            set
            {
                this.vadeli_tutarField = value;
                RaisePropertyChanged("vadeli_tutar");
            }
        }

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kredi_karti_banka_id
        {
            get
            {
                return this.kredi_karti_banka_idField;
            }
            set
            {
                this.kredi_karti_banka_idField = value;
                RaisePropertyChanged("kredi_karti_banka_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal guncel_kur
        {
            get
            {
                return this.guncel_kurField;
            }
            set
            {
                this.guncel_kurField = value;
                RaisePropertyChanged("guncel_kur");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal indirim_miktar
        {
            get
            {
                return this.indirim_miktarField;
            }
            set
            {
                this.indirim_miktarField = value;
                RaisePropertyChanged("indirim_miktar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int banka_pos_id
        {
            get
            {
                return this.banka_pos_idField;
            }
            set
            {
                this.banka_pos_idField = value;
                RaisePropertyChanged("banka_pos_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kredi_karti_id
        {
            get
            {
                return this.kredi_karti_idField;
            }
            set
            {
                this.kredi_karti_idField = value;
                RaisePropertyChanged("kredi_karti_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kasaya_dahil
        {
            get
            {
                return this.kasaya_dahilField;
            }
            set
            {
                this.kasaya_dahilField = value;
                RaisePropertyChanged("kasaya_dahil");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool kapatildi
        {
            get
            {
                return this.kapatildiField;
            }
            set
            {
                this.kapatildiField = value;
                RaisePropertyChanged("kapatildi");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int user_id
        {
            get
            {
                return this.user_idField;
            }
            set
            {
                this.user_idField = value;
                RaisePropertyChanged("user_id");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime op_date
        {
            get
            {
                return this.op_dateField;
            }
            set
            {
                this.op_dateField = value;
                RaisePropertyChanged("op_date");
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
            public const string op_date = "op_date";
        }
    }
}
