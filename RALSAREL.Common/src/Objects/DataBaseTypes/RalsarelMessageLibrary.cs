namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_iskonto_rapor : DataBaseTypes {
        
        private int satis_idField;
        
        private decimal iskonto_tutarField;
        
        private System.DateTime satis_tarihField;
        
        private decimal iskontosuz_tutarField;
        
        private int hasta_idField;
        
        private string kullanici_adiField;
        
        private int user_idField;
        
        private string hasta_adiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_id {
            get {
                return this.satis_idField;
            }
            set {
                this.satis_idField = value;
                RaisePropertyChanged("satis_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal iskonto_tutar {
            get {
                return this.iskonto_tutarField;
            }
            set {
                this.iskonto_tutarField = value;
                RaisePropertyChanged("iskonto_tutar");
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
        public decimal iskontosuz_tutar {
            get {
                return this.iskontosuz_tutarField;
            }
            set {
                this.iskontosuz_tutarField = value;
                RaisePropertyChanged("iskontosuz_tutar");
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
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
                RaisePropertyChanged("user_id");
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

        public class ColumnNames
        {
            public const string satis_id = "satis_id";
            public const string iskonto_tutar = "iskonto_tutar";
            public const string satis_tarih = "satis_tarih";
            public const string iskontosuz_tutar = "iskontosuz_tutar";
            public const string hasta_id = "hasta_id";
            public const string kullanici_adi = "kullanici_adi";
            public const string user_id = "user_id";
            public const string hasta_adi = "hasta_adi";
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_kasa_hareket : DataBaseTypes {
        
        private int cari_idField;
        
        private string cari_adiField;
        
        private System.DateTime tarihField;
        
        private decimal nakitField;
        
        private decimal kredi_kartiField;
        
        private long idField;
        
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
        public string cari_adi {
            get {
                return this.cari_adiField;
            }
            set {
                this.cari_adiField = value;
                RaisePropertyChanged("cari_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                RaisePropertyChanged("tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal nakit {
            get {
                return this.nakitField;
            }
            set {
                this.nakitField = value;
                RaisePropertyChanged("nakit");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kredi_karti {
            get {
                return this.kredi_kartiField;
            }
            set {
                this.kredi_kartiField = value;
                RaisePropertyChanged("kredi_karti");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                RaisePropertyChanged("id");
            }
        }

        public class ColumnNames
        {
            public const string cari_id = "cari_id";
            public const string cari_adi = "cari_adi";
            public const string tarih = "tarih";
            public const string nakit = "nakit";
            public const string kredi_karti = "kredi_karti";
            public const string id = "id";
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_kullanici_job_history : DataBaseTypes {
        
        private long kullanici_job_history_idField;
        
        private string appointment_idField;
        
        private string subjectField;
        
        private string bodyField;
        
        private System.DateTime start_dateField;
        
        private System.DateTime end_dateField;
        
        private bool is_all_day_eventField;
        
        private string recurrence_patternField;
        
        private string categoryField;
        
        private string timer_makerField;
        
        private string urlField;
        
        private string locationField;
        
        private bool is_checkedField;
        
        private bool cek_senet_uyarisiField;
        
        private int islem_tipiField;
        
        private int idField;
        
        private bool emanet_uyarisiField;
        
        private int gorev_tipiField;
        
        private int check_list_idField;
        
        private string gorevField;
        
        private int appointment_kullanici_idField;
        
        private int kullanici_idField;
        
        private string kullanici_notuField;
        
        private System.DateTime baslangic_tarihField;
        
        private System.DateTime bitis_tarihField;
        
        private bool yapildi_miField;
        
        private int jobs_history_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long kullanici_job_history_id {
            get {
                return this.kullanici_job_history_idField;
            }
            set {
                this.kullanici_job_history_idField = value;
                RaisePropertyChanged("kullanici_job_history_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string appointment_id {
            get {
                return this.appointment_idField;
            }
            set {
                this.appointment_idField = value;
                RaisePropertyChanged("appointment_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
                RaisePropertyChanged("subject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
                RaisePropertyChanged("body");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime start_date {
            get {
                return this.start_dateField;
            }
            set {
                this.start_dateField = value;
                RaisePropertyChanged("start_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime end_date {
            get {
                return this.end_dateField;
            }
            set {
                this.end_dateField = value;
                RaisePropertyChanged("end_date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_all_day_event {
            get {
                return this.is_all_day_eventField;
            }
            set {
                this.is_all_day_eventField = value;
                RaisePropertyChanged("is_all_day_event");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string recurrence_pattern {
            get {
                return this.recurrence_patternField;
            }
            set {
                this.recurrence_patternField = value;
                RaisePropertyChanged("recurrence_pattern");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
                RaisePropertyChanged("category");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string timer_maker {
            get {
                return this.timer_makerField;
            }
            set {
                this.timer_makerField = value;
                RaisePropertyChanged("timer_maker");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
                RaisePropertyChanged("url");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                RaisePropertyChanged("location");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool is_checked {
            get {
                return this.is_checkedField;
            }
            set {
                this.is_checkedField = value;
                RaisePropertyChanged("is_checked");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool cek_senet_uyarisi {
            get {
                return this.cek_senet_uyarisiField;
            }
            set {
                this.cek_senet_uyarisiField = value;
                RaisePropertyChanged("cek_senet_uyarisi");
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
        public bool emanet_uyarisi {
            get {
                return this.emanet_uyarisiField;
            }
            set {
                this.emanet_uyarisiField = value;
                RaisePropertyChanged("emanet_uyarisi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int gorev_tipi {
            get {
                return this.gorev_tipiField;
            }
            set {
                this.gorev_tipiField = value;
                RaisePropertyChanged("gorev_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int check_list_id {
            get {
                return this.check_list_idField;
            }
            set {
                this.check_list_idField = value;
                RaisePropertyChanged("check_list_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gorev {
            get {
                return this.gorevField;
            }
            set {
                this.gorevField = value;
                RaisePropertyChanged("gorev");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int appointment_kullanici_id {
            get {
                return this.appointment_kullanici_idField;
            }
            set {
                this.appointment_kullanici_idField = value;
                RaisePropertyChanged("appointment_kullanici_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kullanici_id {
            get {
                return this.kullanici_idField;
            }
            set {
                this.kullanici_idField = value;
                RaisePropertyChanged("kullanici_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kullanici_notu {
            get {
                return this.kullanici_notuField;
            }
            set {
                this.kullanici_notuField = value;
                RaisePropertyChanged("kullanici_notu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime baslangic_tarih {
            get {
                return this.baslangic_tarihField;
            }
            set {
                this.baslangic_tarihField = value;
                RaisePropertyChanged("baslangic_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime bitis_tarih {
            get {
                return this.bitis_tarihField;
            }
            set {
                this.bitis_tarihField = value;
                RaisePropertyChanged("bitis_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool yapildi_mi {
            get {
                return this.yapildi_miField;
            }
            set {
                this.yapildi_miField = value;
                RaisePropertyChanged("yapildi_mi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int jobs_history_id {
            get {
                return this.jobs_history_idField;
            }
            set {
                this.jobs_history_idField = value;
                RaisePropertyChanged("jobs_history_id");
            }
        }

        public class ColumnNames
        {
            public const string kullanici_job_history_id = "kullanici_job_history_id";
            public const string appointment_id = "appointment_id";
            public const string subject = "subject";
            public const string body = "body";
            public const string start_date = "start_date";
            public const string end_date = "end_date";
            public const string is_all_day_event = "is_all_day_event";
            public const string recurrence_pattern = "recurrence_pattern";
            public const string category = "category";
            public const string timer_maker = "timer_maker";
            public const string url = "url";
            public const string location = "location";
            public const string is_checked = "is_checked";
            public const string cek_senet_uyarisi = "cek_senet_uyarisi";
            public const string islem_tipi = "islem_tipi";
            public const string id = "id";
            public const string emanet_uyarisi = "emanet_uyarisi";
            public const string gorev_tipi = "gorev_tipi";
            public const string check_list_id = "check_list_id";
            public const string gorev = "gorev";
            public const string appointment_kullanici_id = "appointment_kullanici_id";
            public const string kullanici_id = "kullanici_id";
            public const string kullanici_notu = "kullanici_notu";
            public const string baslangic_tarih = "baslangic_tarih";
            public const string bitis_tarih = "bitis_tarih";
            public const string yapildi_mi = "yapildi_mi";
            public const string jobs_history_id = "jobs_history_id";
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_pos_urun_data : DataBaseTypes {
        
        private long pluField;
        
        private int urun_idField;
        
        private string urun_barkodField;
        
        private string medula_tanimField;
        
        private string urun_adiField;
        
        private decimal eczane_fiyatField;
        
        private int departman_noField;
        
        private string ek_barkod_1Field;
        
        private string ek_barkod_2Field;
        
        private decimal ilac_kdv_oranField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public long plu {
            get {
                return this.pluField;
            }
            set {
                this.pluField = value;
                RaisePropertyChanged("plu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_barkod {
            get {
                return this.urun_barkodField;
            }
            set {
                this.urun_barkodField = value;
                RaisePropertyChanged("urun_barkod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string medula_tanim {
            get {
                return this.medula_tanimField;
            }
            set {
                this.medula_tanimField = value;
                RaisePropertyChanged("medula_tanim");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_fiyat {
            get {
                return this.eczane_fiyatField;
            }
            set {
                this.eczane_fiyatField = value;
                RaisePropertyChanged("eczane_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int departman_no {
            get {
                return this.departman_noField;
            }
            set {
                this.departman_noField = value;
                RaisePropertyChanged("departman_no");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ek_barkod_1 {
            get {
                return this.ek_barkod_1Field;
            }
            set {
                this.ek_barkod_1Field = value;
                RaisePropertyChanged("ek_barkod_1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ek_barkod_2 {
            get {
                return this.ek_barkod_2Field;
            }
            set {
                this.ek_barkod_2Field = value;
                RaisePropertyChanged("ek_barkod_2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ilac_kdv_oran {
            get {
                return this.ilac_kdv_oranField;
            }
            set {
                this.ilac_kdv_oranField = value;
                RaisePropertyChanged("ilac_kdv_oran");
            }
        }

        public class ColumnNames
        {
            public const string plu = "plu";
            public const string urun_id = "urun_id";
            public const string urun_barkod = "urun_barkod";
            public const string medula_tanim = "medula_tanim";
            public const string urun_adi = "urun_adi";
            public const string eczane_fiyat = "eczane_fiyat";
            public const string departman_no = "departman_no";
            public const string ek_barkod_1 = "ek_barkod_1";
            public const string ek_barkod_2 = "ek_barkod_2";
            public const string ilac_kdv_oran = "ilac_kdv_oran";
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_rpt_alim : DataBaseTypes {
        
        private System.DateTime fatura_tarihField;
        
        private int cari_idField;
        
        private string cariField;
        
        private string fatura_noField;
        
        private short islem_tipiField;
        
        private string islemField;
        
        private int urun_idField;
        
        private string urunField;
        
        private decimal birim_fiyatField;
        
        private decimal net_fiyatField;
        
        private int miktarField;
        
        private decimal toplam_net_tutarField;
        
        private decimal psf_karField;

        private decimal psf_kar_oranField;
		
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fatura_tarih {
            get {
                return this.fatura_tarihField;
            }
            set {
                this.fatura_tarihField = value;
                RaisePropertyChanged("fatura_tarih");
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
        public string cari {
            get {
                return this.cariField;
            }
            set {
                this.cariField = value;
                RaisePropertyChanged("cari");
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
        public short islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem {
            get {
                return this.islemField;
            }
            set {
                this.islemField = value;
                RaisePropertyChanged("islem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun {
            get {
                return this.urunField;
            }
            set {
                this.urunField = value;
                RaisePropertyChanged("urun");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal birim_fiyat {
            get {
                return this.birim_fiyatField;
            }
            set {
                this.birim_fiyatField = value;
                RaisePropertyChanged("birim_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal net_fiyat {
            get {
                return this.net_fiyatField;
            }
            set {
                this.net_fiyatField = value;
                RaisePropertyChanged("net_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int miktar {
            get {
                return this.miktarField;
            }
            set {
                this.miktarField = value;
                RaisePropertyChanged("miktar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal toplam_net_tutar {
            get {
                return this.toplam_net_tutarField;
            }
            set {
                this.toplam_net_tutarField = value;
                RaisePropertyChanged("toplam_net_tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_kar {
            get {
                return this.psf_karField;
            }
            set {
                this.psf_karField = value;
                RaisePropertyChanged("psf_kar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_kar_oran {
            get {
                return this.psf_kar_oranField;
            }
            set {
                this.psf_kar_oranField = value;
                RaisePropertyChanged("psf_kar_oran");
            }
        }
        
        public class ColumnNames
        {
            public const string fatura_tarih = "fatura_tarih";
            public const string cari_id = "cari_id";
            public const string cari = "cari";
            public const string fatura_no = "fatura_no";
            public const string islem_tipi = "islem_tipi";
            public const string islem = "islem";
            public const string urun_id = "urun_id";
            public const string urun = "urun";
            public const string birim_fiyat = "birim_fiyat";
            public const string net_fiyat = "net_fiyat";
            public const string miktar = "miktar";
            public const string toplam_net_tutar = "toplam_net_tutar";
            public const string psf_kar = "psf_kar";
            public const string psf_kar_oran = "psf_kar_oran";
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_rpt_takas : DataBaseTypes {
        
        private int eczane_idField;
        
        private string cariField;
        
        private int urun_idField;
        
        private string urun_adiField;
        
        private int takas_tipiField;
        
        private string takas_durumField;
        
        private int miktarField;
        
        private decimal psf_tutarField;
        
        private decimal mutabik_tutarField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int eczane_id {
            get {
                return this.eczane_idField;
            }
            set {
                this.eczane_idField = value;
                RaisePropertyChanged("eczane_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cari {
            get {
                return this.cariField;
            }
            set {
                this.cariField = value;
                RaisePropertyChanged("cari");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string urun_adi {
            get {
                return this.urun_adiField;
            }
            set {
                this.urun_adiField = value;
                RaisePropertyChanged("urun_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int takas_tipi {
            get {
                return this.takas_tipiField;
            }
            set {
                this.takas_tipiField = value;
                RaisePropertyChanged("takas_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string takas_durum {
            get {
                return this.takas_durumField;
            }
            set {
                this.takas_durumField = value;
                RaisePropertyChanged("takas_durum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int miktar {
            get {
                return this.miktarField;
            }
            set {
                this.miktarField = value;
                RaisePropertyChanged("miktar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal psf_tutar {
            get {
                return this.psf_tutarField;
            }
            set {
                this.psf_tutarField = value;
                RaisePropertyChanged("psf_tutar");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal mutabik_tutar {
            get {
                return this.mutabik_tutarField;
            }
            set {
                this.mutabik_tutarField = value;
                RaisePropertyChanged("mutabik_tutar");
            }
        }

        public class ColumnNames
        {
            public const string eczane_id = "eczane_id";
            public const string cari = "cari";
            public const string urun_id = "urun_id";
            public const string urun_adi = "urun_adi";
            public const string takas_tipi = "takas_tipi";
            public const string takas_durum = "takas_durum";
            public const string miktar = "miktar";
            public const string psf_tutar = "psf_tutar";
            public const string mutabik_tutar = "mutabik_tutar";
        }
    }
}
