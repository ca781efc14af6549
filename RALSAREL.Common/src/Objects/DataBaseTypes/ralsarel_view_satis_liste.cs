namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_view_satis_liste : DataBaseTypes
    {
        private int idField;

        private int islem_tipiField;

        private System.DateTime satis_tarihField;

        private int cari_idField;

        private string hasta_adiField;

        private string aciklamaField;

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

        private string medula_fatura_tipiField;

        private int kurum_idField;

        private string erecete_noField;

        private string kurum_adiField;

        private string islem_noField;

        private string recete_turuField;

        private string doktorField;

        private int doktor_idField;

        private string veresiyeField;

        private string satis_tip_aciklamaField;

        private decimal satis_karlilikField;

        private bool disariya_satisField;

        private decimal fis_kesilecek_tutarField;

        private string kullanici_adiField;

        private decimal mua_kat_payi_eldenField;

        private decimal mua_kat_payi_maastanField;

        private decimal toplam_tutarField;

        private decimal toplam_tahsil_edilen_tutarField;

        private bool faturaliField;

        private string fatura_noField;

        private decimal rec_kat_payi_eldenField;

        private decimal rec_kat_payi_maastanField;

        private bool ilac_katilim_payi_eldenField;

        private bool farmainbox_bildirimField;

        private string islem_tipi_metinField;

        private string recete_turu_metinField;

        private bool karekod_bilgiField;

        private System.DateTime recete_tarihiField;

        private string renkli_recete_seri_noField;

        private bool satis_iadeField;

        private bool sonlandirilmisField;

        private string recete_defter_noField;

        private string tahsilat_yapanField;
        
        public int e_donusum_idField;
        public string efatura_noField;
        public string efatura_durumField;
        public int toplu_satis_idField;
        public int uts_bilgiField;
        
        
        private decimal son_alima_gore_karlilikField;

        private long son_alimi_olmayanField;
        
        private string hastane_noField;

        private decimal eczane_farkField;

        private int durumField;

        private System.DateTime belge_tarihiField;

        private string belge_tipiField;

        private System.Nullable<int> belge_tipi_idField;
        private string yazarkasa_noField;
        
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
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime satis_tarih {
            get {
                return this.satis_tarihField;
            }
            set {
                this.satis_tarihField = value;
                RaisePropertyChanged("satis_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cari_id {
            get {
                return this.cari_idField;
            }
            set {
                this.cari_idField = value;
                RaisePropertyChanged("cari_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hasta_adi {
            get {
                return this.hasta_adiField;
            }
            set {
                this.hasta_adiField = value;
                RaisePropertyChanged("hasta_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string aciklama {
            get {
                return this.aciklamaField;
            }
            set {
                this.aciklamaField = value;
                RaisePropertyChanged("aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_oran_iskonto {
            get {
                return this.satis_oran_iskontoField;
            }
            set {
                this.satis_oran_iskontoField = value;
                RaisePropertyChanged("satis_oran_iskonto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_tutar_iskonto {
            get {
                return this.satis_tutar_iskontoField;
            }
            set {
                this.satis_tutar_iskontoField = value;
                RaisePropertyChanged("satis_tutar_iskonto");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv_tutar {
            get {
                return this.kdv_tutarField;
            }
            set {
                this.kdv_tutarField = value;
                RaisePropertyChanged("kdv_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net_fiyat {
            get {
                return this.toplam_net_fiyatField;
            }
            set {
                this.toplam_net_fiyatField = value;
                RaisePropertyChanged("toplam_net_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_brut_fiyat {
            get {
                return this.toplam_brut_fiyatField;
            }
            set {
                this.toplam_brut_fiyatField = value;
                RaisePropertyChanged("toplam_brut_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal hasta_payi {
            get {
                return this.hasta_payiField;
            }
            set {
                this.hasta_payiField = value;
                RaisePropertyChanged("hasta_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kurum_payi {
            get {
                return this.kurum_payiField;
            }
            set {
                this.kurum_payiField = value;
                RaisePropertyChanged("kurum_payi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_bildirim_durum {
            get {
                return this.satis_bildirim_durumField;
            }
            set {
                this.satis_bildirim_durumField = value;
                RaisePropertyChanged("satis_bildirim_durum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool receteli {
            get {
                return this.receteliField;
            }
            set {
                this.receteliField = value;
                RaisePropertyChanged("receteli");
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
        public bool medulali {
            get {
                return this.medulaliField;
            }
            set {
                this.medulaliField = value;
                RaisePropertyChanged("medulali");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_fark {
            get {
                return this.toplam_farkField;
            }
            set {
                this.toplam_farkField = value;
                RaisePropertyChanged("toplam_fark");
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
        public string kurum_adi {
            get {
                return this.kurum_adiField;
            }
            set {
                this.kurum_adiField = value;
                RaisePropertyChanged("kurum_adi");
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
        public string doktor {
            get {
                return this.doktorField;
            }
            set {
                this.doktorField = value;
                RaisePropertyChanged("doktor");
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
        public string veresiye {
            get {
                return this.veresiyeField;
            }
            set {
                this.veresiyeField = value;
                RaisePropertyChanged("veresiye");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string satis_tip_aciklama {
            get {
                return this.satis_tip_aciklamaField;
            }
            set {
                this.satis_tip_aciklamaField = value;
                RaisePropertyChanged("satis_tip_aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal satis_karlilik {
            get {
                return this.satis_karlilikField;
            }
            set {
                this.satis_karlilikField = value;
                RaisePropertyChanged("satis_karlilik");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool disariya_satis {
            get {
                return this.disariya_satisField;
            }
            set {
                this.disariya_satisField = value;
                RaisePropertyChanged("disariya_satis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal fis_kesilecek_tutar {
            get {
                return this.fis_kesilecek_tutarField;
            }
            set {
                this.fis_kesilecek_tutarField = value;
                RaisePropertyChanged("fis_kesilecek_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_adi {
            get {
                return this.kullanici_adiField;
            }
            set {
                this.kullanici_adiField = value;
                RaisePropertyChanged("kullanici_adi");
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
        public decimal toplam_tahsil_edilen_tutar {
            get {
                return this.toplam_tahsil_edilen_tutarField;
            }
            set {
                this.toplam_tahsil_edilen_tutarField = value;
                RaisePropertyChanged("toplam_tahsil_edilen_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool faturali {
            get {
                return this.faturaliField;
            }
            set {
                this.faturaliField = value;
                RaisePropertyChanged("faturali");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string fatura_no {
            get {
                return this.fatura_noField;
            }
            set {
                this.fatura_noField = value;
                RaisePropertyChanged("fatura_no");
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
        public bool farmainbox_bildirim {
            get {
                return this.farmainbox_bildirimField;
            }
            set {
                this.farmainbox_bildirimField = value;
                RaisePropertyChanged("farmainbox_bildirim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_tipi_metin {
            get {
                return this.islem_tipi_metinField;
            }
            set {
                this.islem_tipi_metinField = value;
                RaisePropertyChanged("islem_tipi_metin");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_turu_metin {
            get {
                return this.recete_turu_metinField;
            }
            set {
                this.recete_turu_metinField = value;
                RaisePropertyChanged("recete_turu_metin");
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
        public bool satis_iade {
            get {
                return this.satis_iadeField;
            }
            set {
                this.satis_iadeField = value;
                RaisePropertyChanged("satis_iade");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool sonlandirilmis {
            get {
                return this.sonlandirilmisField;
            }
            set {
                this.sonlandirilmisField = value;
                RaisePropertyChanged("sonlandirilmis");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recete_defter_no {
            get {
                return this.recete_defter_noField;
            }
            set {
                this.recete_defter_noField = value;
                RaisePropertyChanged("recete_defter_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tahsilat_yapan {
            get {
                return this.tahsilat_yapanField;
            }
            set {
                this.tahsilat_yapanField = value;
                RaisePropertyChanged("tahsilat_yapan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int e_donusum_id {
            get {
                return this.e_donusum_idField;
            }
            set {
                this.e_donusum_idField = value;
                RaisePropertyChanged("e_donusum_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string efatura_no {
            get {
                return this.efatura_noField;
            }
            set {
                this.efatura_noField = value;
                RaisePropertyChanged("efatura_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string efatura_durum {
            get {
                return this.efatura_durumField;
            }
            set {
                this.efatura_durumField = value;
                RaisePropertyChanged("efatura_durum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int toplu_satis_id {
            get {
                return this.toplu_satis_idField;
            }
            set {
                this.toplu_satis_idField = value;
                RaisePropertyChanged("toplu_satis_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int uts_bilgi {
            get {
                return this.uts_bilgiField;
            }
            set {
                this.uts_bilgiField = value;
                RaisePropertyChanged("uts_bilgi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal son_alima_gore_karlilik {
            get {
                return this.son_alima_gore_karlilikField;
            }
            set {
                this.son_alima_gore_karlilikField = value;
                RaisePropertyChanged("son_alima_gore_karlilik");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long son_alimi_olmayan {
            get {
                return this.son_alimi_olmayanField;
            }
            set {
                this.son_alimi_olmayanField = value;
                RaisePropertyChanged("son_alimi_olmayan");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string hastane_no {
            get {
                return this.hastane_noField;
            }
            set {
                this.hastane_noField = value;
                RaisePropertyChanged("hastane_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_fark {
            get {
                return this.eczane_farkField;
            }
            set {
                this.eczane_farkField = value;
                RaisePropertyChanged("eczane_fark");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int durum {
            get {
                return this.durumField;
            }
            set {
                this.durumField = value;
                RaisePropertyChanged("durum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime belge_tarihi {
            get {
                return this.belge_tarihiField;
            }
            set {
                this.belge_tarihiField = value;
                RaisePropertyChanged("belge_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string belge_tipi {
            get {
                return this.belge_tipiField;
            }
            set {
                this.belge_tipiField = value;
                RaisePropertyChanged("belge_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Nullable<int> belge_tipi_id {
            get {
                return this.belge_tipi_idField;
            }
            set {
                this.belge_tipi_idField = value;
                RaisePropertyChanged("belge_tipi_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yazarkasa_no {
            get {
                return this.yazarkasa_noField;
            }
            set {
                this.yazarkasa_noField = value;
                RaisePropertyChanged("yazarkasa_no");
            }
        }

        public partial class ColumnNames {
	        
            public const string id = "id";
	        
            public const string islem_tipi = "islem_tipi";
	        
            public const string satis_tarih = "satis_tarih";
	        
            public const string cari_id = "cari_id";
	        
            public const string hasta_adi = "hasta_adi";
	        
            public const string aciklama = "aciklama";
	        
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
	        
            public const string medula_fatura_tipi = "medula_fatura_tipi";
	        
            public const string kurum_id = "kurum_id";
	        
            public const string erecete_no = "erecete_no";
	        
            public const string kurum_adi = "kurum_adi";
	        
            public const string islem_no = "islem_no";
	        
            public const string recete_turu = "recete_turu";
	        
            public const string doktor = "doktor";
	        
            public const string doktor_id = "doktor_id";
	        
            public const string veresiye = "veresiye";
	        
            public const string satis_tip_aciklama = "satis_tip_aciklama";
	        
            public const string satis_karlilik = "satis_karlilik";
	        
            public const string disariya_satis = "disariya_satis";
	        
            public const string fis_kesilecek_tutar = "fis_kesilecek_tutar";
	        
            public const string kullanici_adi = "kullanici_adi";
	        
            public const string mua_kat_payi_elden = "mua_kat_payi_elden";
	        
            public const string mua_kat_payi_maastan = "mua_kat_payi_maastan";
	        
            public const string toplam_tutar = "toplam_tutar";
	        
            public const string toplam_tahsil_edilen_tutar = "toplam_tahsil_edilen_tutar";
	        
            public const string faturali = "faturali";
	        
            public const string fatura_no = "fatura_no";
	        
            public const string rec_kat_payi_elden = "rec_kat_payi_elden";
	        
            public const string rec_kat_payi_maastan = "rec_kat_payi_maastan";
	        
            public const string ilac_katilim_payi_elden = "ilac_katilim_payi_elden";
	        
            public const string farmainbox_bildirim = "farmainbox_bildirim";
	        
            public const string islem_tipi_metin = "islem_tipi_metin";
	        
            public const string recete_turu_metin = "recete_turu_metin";
	        
            public const string karekod_bilgi = "karekod_bilgi";
	        
            public const string recete_tarihi = "recete_tarihi";
	        
            public const string renkli_recete_seri_no = "renkli_recete_seri_no";
	        
            public const string satis_iade = "satis_iade";
	        
            public const string sonlandirilmis = "sonlandirilmis";
	        
            public const string recete_defter_no = "recete_defter_no";
	        
            public const string tahsilat_yapan = "tahsilat_yapan";
	        
            public const string e_donusum_id = "e_donusum_id";
	        
            public const string efatura_no = "efatura_no";
	        
            public const string efatura_durum = "efatura_durum";
	        
            public const string toplu_satis_id = "toplu_satis_id";
	        
            public const string uts_bilgi = "uts_bilgi";
	        
            public const string son_alima_gore_karlilik = "son_alima_gore_karlilik";
	        
            public const string hastane_no = "hastane_no";
	        
            public const string durum = "durum";
	        
            public const string belge_tarihi = "belge_tarihi";
	        
            public const string belge_tipi = "belge_tipi";
	        
            public const string belge_tipi_id = "belge_tipi_id";
	        
            public const string yazarkasa_no = "yazarkasa_no";
        }
    }
}
