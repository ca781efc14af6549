namespace RALSAREL.Common.Objects.DataBaseTypes

{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public partial class ralsarel_view_kasa_tahsilat_ekran : DataBaseTypes
    {
        
        private int idField;
        
        private int islem_tipiField;
        
        private System.DateTime satis_tarihField;
        
        private int cari_idField;
        
        private string aciklamaField;
        
        private decimal iskontosuz_tutarField;
        
        private decimal satis_oran_iskontoField;
        
        private decimal satis_tutar_iskontoField;
        
        private decimal kdv_tutarField;
        
        private decimal toplam_net_fiyatField;
        
        private decimal toplam_brut_fiyatField;
        
        private decimal hasta_payiField;
        
        private decimal kurum_payiField;
        
        private int satis_bildirim_durumField;
        
        private bool receteliField;
        
        private int hasta_idField;
        
        private bool medulaliField;
        
        private decimal toplam_farkField;
        
        private string recete_turuField;
        
        private string medula_recete_turuField;
        
        private bool disariya_satisField;
        
        private string user_nameField;
        
        private decimal fiyat_farkiField;
        
        private decimal mua_kat_payi_eldenField;
        
        private decimal rec_kat_payi_eldenField;
        
        private bool ilac_katilim_payi_eldenField;
        
        private decimal hasta_katilim_payiField;
        
        private bool cari_hasap_miField;
        
        private int cari_hesap_idField;
        
        private int cari_hesap_cari_idField;
        
        private int cari_hesap_islem_tipiField;
        
        private decimal cari_hesap_tutarField;
        
        private int cari_hasap_odeme_turuField;
        
        private int kasa_tahsilat_idField;
        
        private System.DateTime olusturma_zamaniField;
        
        private string hasta_adiField;
        
        private string cari_hesap_cari_adiField;
        
        private bool satis_silme_onayimiField;
        
        private decimal mevcut_tahsilatField;
        
        private bool borc_varmiField;
        
        private bool emanet_varmiField;
        
        private decimal borc_bakiyeField;
        
        private decimal emanet_bakiyeField;
        
        private string kurum_adiField;
        
        private bool satis_iade_miField;
        
        private int satis_iade_idField;
        
        private decimal satis_iade_tutarField;
        
        private bool aktif_miField;
        
        private long urun_adetField;
        
        private long kk_adetField;
        
        private int genel_gider_idField;
        
        private int kasaya_dahilField;
        
        private decimal grup_borc_bakiyeField;
        
        private decimal eczane_farkiField;

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime satis_tarih
        {
            get
            {
                return this.satis_tarihField;
            }
            set
            {
                this.satis_tarihField = value;
                this.RaisePropertyChanged("satis_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal iskontosuz_tutar
        {
            get
            {
                return this.iskontosuz_tutarField;
            }
            set
            {
                this.iskontosuz_tutarField = value;
                this.RaisePropertyChanged("iskontosuz_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_oran_iskonto
        {
            get
            {
                return this.satis_oran_iskontoField;
            }
            set
            {
                this.satis_oran_iskontoField = value;
                this.RaisePropertyChanged("satis_oran_iskonto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_tutar_iskonto
        {
            get
            {
                return this.satis_tutar_iskontoField;
            }
            set
            {
                this.satis_tutar_iskontoField = value;
                this.RaisePropertyChanged("satis_tutar_iskonto");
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
        public decimal toplam_net_fiyat
        {
            get
            {
                return this.toplam_net_fiyatField;
            }
            set
            {
                this.toplam_net_fiyatField = value;
                this.RaisePropertyChanged("toplam_net_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_fiyat
        {
            get
            {
                return this.toplam_brut_fiyatField;
            }
            set
            {
                this.toplam_brut_fiyatField = value;
                this.RaisePropertyChanged("toplam_brut_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_payi
        {
            get
            {
                return this.hasta_payiField;
            }
            set
            {
                this.hasta_payiField = value;
                this.RaisePropertyChanged("hasta_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kurum_payi
        {
            get
            {
                return this.kurum_payiField;
            }
            set
            {
                this.kurum_payiField = value;
                this.RaisePropertyChanged("kurum_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_bildirim_durum
        {
            get
            {
                return this.satis_bildirim_durumField;
            }
            set
            {
                this.satis_bildirim_durumField = value;
                this.RaisePropertyChanged("satis_bildirim_durum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool receteli
        {
            get
            {
                return this.receteliField;
            }
            set
            {
                this.receteliField = value;
                this.RaisePropertyChanged("receteli");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_id
        {
            get
            {
                return this.hasta_idField;
            }
            set
            {
                this.hasta_idField = value;
                this.RaisePropertyChanged("hasta_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool medulali
        {
            get
            {
                return this.medulaliField;
            }
            set
            {
                this.medulaliField = value;
                this.RaisePropertyChanged("medulali");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_fark
        {
            get
            {
                return this.toplam_farkField;
            }
            set
            {
                this.toplam_farkField = value;
                this.RaisePropertyChanged("toplam_fark");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu
        {
            get
            {
                return this.recete_turuField;
            }
            set
            {
                this.recete_turuField = value;
                this.RaisePropertyChanged("recete_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_recete_turu
        {
            get
            {
                return this.medula_recete_turuField;
            }
            set
            {
                this.medula_recete_turuField = value;
                this.RaisePropertyChanged("medula_recete_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool disariya_satis
        {
            get
            {
                return this.disariya_satisField;
            }
            set
            {
                this.disariya_satisField = value;
                this.RaisePropertyChanged("disariya_satis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string user_name
        {
            get
            {
                return this.user_nameField;
            }
            set
            {
                this.user_nameField = value;
                this.RaisePropertyChanged("user_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fiyat_farki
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
        public decimal mua_kat_payi_elden
        {
            get
            {
                return this.mua_kat_payi_eldenField;
            }
            set
            {
                this.mua_kat_payi_eldenField = value;
                this.RaisePropertyChanged("mua_kat_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal rec_kat_payi_elden
        {
            get
            {
                return this.rec_kat_payi_eldenField;
            }
            set
            {
                this.rec_kat_payi_eldenField = value;
                this.RaisePropertyChanged("rec_kat_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ilac_katilim_payi_elden
        {
            get
            {
                return this.ilac_katilim_payi_eldenField;
            }
            set
            {
                this.ilac_katilim_payi_eldenField = value;
                this.RaisePropertyChanged("ilac_katilim_payi_elden");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_katilim_payi
        {
            get
            {
                return this.hasta_katilim_payiField;
            }
            set
            {
                this.hasta_katilim_payiField = value;
                this.RaisePropertyChanged("hasta_katilim_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool cari_hasap_mi
        {
            get
            {
                return this.cari_hasap_miField;
            }
            set
            {
                this.cari_hasap_miField = value;
                this.RaisePropertyChanged("cari_hasap_mi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_hesap_id
        {
            get
            {
                return this.cari_hesap_idField;
            }
            set
            {
                this.cari_hesap_idField = value;
                this.RaisePropertyChanged("cari_hesap_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_hesap_cari_id
        {
            get
            {
                return this.cari_hesap_cari_idField;
            }
            set
            {
                this.cari_hesap_cari_idField = value;
                this.RaisePropertyChanged("cari_hesap_cari_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_hesap_islem_tipi
        {
            get
            {
                return this.cari_hesap_islem_tipiField;
            }
            set
            {
                this.cari_hesap_islem_tipiField = value;
                this.RaisePropertyChanged("cari_hesap_islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal cari_hesap_tutar
        {
            get
            {
                return this.cari_hesap_tutarField;
            }
            set
            {
                this.cari_hesap_tutarField = value;
                this.RaisePropertyChanged("cari_hesap_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_hasap_odeme_turu
        {
            get
            {
                return this.cari_hasap_odeme_turuField;
            }
            set
            {
                this.cari_hasap_odeme_turuField = value;
                this.RaisePropertyChanged("cari_hasap_odeme_turu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kasa_tahsilat_id
        {
            get
            {
                return this.kasa_tahsilat_idField;
            }
            set
            {
                this.kasa_tahsilat_idField = value;
                this.RaisePropertyChanged("kasa_tahsilat_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime olusturma_zamani
        {
            get
            {
                return this.olusturma_zamaniField;
            }
            set
            {
                this.olusturma_zamaniField = value;
                this.RaisePropertyChanged("olusturma_zamani");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi
        {
            get
            {
                return this.hasta_adiField;
            }
            set
            {
                this.hasta_adiField = value;
                this.RaisePropertyChanged("hasta_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari_hesap_cari_adi
        {
            get
            {
                return this.cari_hesap_cari_adiField;
            }
            set
            {
                this.cari_hesap_cari_adiField = value;
                this.RaisePropertyChanged("cari_hesap_cari_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool satis_silme_onayimi
        {
            get
            {
                return this.satis_silme_onayimiField;
            }
            set
            {
                this.satis_silme_onayimiField = value;
                this.RaisePropertyChanged("satis_silme_onayimi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mevcut_tahsilat
        {
            get
            {
                return this.mevcut_tahsilatField;
            }
            set
            {
                this.mevcut_tahsilatField = value;
                this.RaisePropertyChanged("mevcut_tahsilat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool borc_varmi
        {
            get
            {
                return this.borc_varmiField;
            }
            set
            {
                this.borc_varmiField = value;
                this.RaisePropertyChanged("borc_varmi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool emanet_varmi
        {
            get
            {
                return this.emanet_varmiField;
            }
            set
            {
                this.emanet_varmiField = value;
                this.RaisePropertyChanged("emanet_varmi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc_bakiye
        {
            get
            {
                return this.borc_bakiyeField;
            }
            set
            {
                this.borc_bakiyeField = value;
                this.RaisePropertyChanged("borc_bakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal emanet_bakiye
        {
            get
            {
                return this.emanet_bakiyeField;
            }
            set
            {
                this.emanet_bakiyeField = value;
                this.RaisePropertyChanged("emanet_bakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum_adi
        {
            get
            {
                return this.kurum_adiField;
            }
            set
            {
                this.kurum_adiField = value;
                this.RaisePropertyChanged("kurum_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool satis_iade_mi
        {
            get
            {
                return this.satis_iade_miField;
            }
            set
            {
                this.satis_iade_miField = value;
                this.RaisePropertyChanged("satis_iade_mi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_iade_id
        {
            get
            {
                return this.satis_iade_idField;
            }
            set
            {
                this.satis_iade_idField = value;
                this.RaisePropertyChanged("satis_iade_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_iade_tutar
        {
            get
            {
                return this.satis_iade_tutarField;
            }
            set
            {
                this.satis_iade_tutarField = value;
                this.RaisePropertyChanged("satis_iade_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool aktif_mi
        {
            get
            {
                return this.aktif_miField;
            }
            set
            {
                this.aktif_miField = value;
                this.RaisePropertyChanged("aktif_mi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long urun_adet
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long kk_adet
        {
            get
            {
                return this.kk_adetField;
            }
            set
            {
                this.kk_adetField = value;
                this.RaisePropertyChanged("kk_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int genel_gider_id
        {
            get
            {
                return this.genel_gider_idField;
            }
            set
            {
                this.genel_gider_idField = value;
                this.RaisePropertyChanged("genel_gider_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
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
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal grup_borc_bakiye
        {
            get
            {
                return this.grup_borc_bakiyeField;
            }
            set
            {
                this.grup_borc_bakiyeField = value;
                this.RaisePropertyChanged("grup_borc_bakiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_farki
        {
            get
            {
                return this.eczane_farkiField;
            }
            set
            {
                this.eczane_farkiField = value;
                this.RaisePropertyChanged("eczane_farki");
            }
        }

        public ralsarel_view_kasa_tahsilat_ekran()
        {

        }

        public partial class ColumnNames
        {
            public const string id = "id";

            public const string islem_tipi = "islem_tipi";

            public const string satis_tarih = "satis_tarih";

            public const string cari_id = "cari_id";

            public const string aciklama = "aciklama";

            public const string iskontosuz_tutar = "iskontosuz_tutar";

            public const string satis_oran_iskonto = "satis_oran_iskonto";

            public const string satis_tutar_iskonto = "satis_tutar_iskonto";

            public const string kdv_tutar = "kdv_tutar";

            public const string toplam_net_fiyat = "toplam_net_fiyat";

            public const string toplam_brut_fiyat = "toplam_brut_fiyat";

            public const string hasta_payi = "hasta_payi";

            public const string kurum_payi = "kurum_payi";

            public const string satis_bildirim_durum = "satis_bildirim_durum";

            public const string receteli = "receteli";

            public const string hasta_id = "hasta_id";

            public const string medulali = "medulali";

            public const string toplam_fark = "toplam_fark";

            public const string recete_turu = "recete_turu";

            public const string medula_recete_turu = "medula_recete_turu";

            public const string disariya_satis = "disariya_satis";

            public const string user_name = "user_name";

            public const string fiyat_farki = "fiyat_farki";

            public const string mua_kat_payi_elden = "mua_kat_payi_elden";

            public const string rec_kat_payi_elden = "rec_kat_payi_elden";

            public const string ilac_katilim_payi_elden = "ilac_katilim_payi_elden";

            public const string hasta_katilim_payi = "hasta_katilim_payi";

            public const string cari_hasap_mi = "cari_hasap_mi";

            public const string cari_hesap_id = "cari_hesap_id";

            public const string cari_hesap_cari_id = "cari_hesap_cari_id";

            public const string cari_hesap_islem_tipi = "cari_hesap_islem_tipi";

            public const string cari_hesap_tutar = "cari_hesap_tutar";

            public const string cari_hasap_odeme_turu = "cari_hasap_odeme_turu";

            public const string kasa_tahsilat_id = "kasa_tahsilat_id";

            public const string olusturma_zamani = "olusturma_zamani";

            public const string hasta_adi = "hasta_adi";

            public const string cari_hesap_cari_adi = "cari_hesap_cari_adi";

            public const string satis_silme_onayimi = "satis_silme_onayimi";

            public const string mevcut_tahsilat = "mevcut_tahsilat";

            public const string borc_varmi = "borc_varmi";

            public const string emanet_varmi = "emanet_varmi";

            public const string borc_bakiye = "borc_bakiye";

            public const string emanet_bakiye = "emanet_bakiye";

            public const string kurum_adi = "kurum_adi";

            public const string satis_iade_mi = "satis_iade_mi";

            public const string satis_iade_id = "satis_iade_id";

            public const string satis_iade_tutar = "satis_iade_tutar";

            public const string aktif_mi = "aktif_mi";

            public const string urun_adet = "urun_adet";

            public const string kk_adet = "kk_adet";

            public const string genel_gider_id = "genel_gider_id";

            public const string kasaya_dahil = "kasaya_dahil";

            public const string grup_borc_bakiye = "grup_borc_bakiye";
        }
    }
}
