using System.Xml.Serialization;

namespace RALSAREL.Common.Objects.DataBaseTypes
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_genel_gider_fatura : DataBaseTypes {
        
        private int gg_fatura_idField;
        
        private int cari_idField;
        
        private System.DateTime fatura_tarihiField;
        
        private decimal toplam_tutarField;
        
        private string aciklamaField;
        
        private string fatura_noField;
        
        private int satis_fatura_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int gg_fatura_id {
            get {
                return this.gg_fatura_idField;
            }
            set {
                this.gg_fatura_idField = value;
                this.RaisePropertyChanged("gg_fatura_id");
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
        public System.DateTime fatura_tarihi {
            get {
                return this.fatura_tarihiField;
            }
            set {
                this.fatura_tarihiField = value;
                this.RaisePropertyChanged("fatura_tarihi");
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
        public int satis_fatura_id {
            get {
                return this.satis_fatura_idField;
            }
            set {
                this.satis_fatura_idField = value;
                this.RaisePropertyChanged("satis_fatura_id");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_cari_eczane_ilgili : DataBaseTypes {
        
        private int idField;
        
        private int eczane_idField;
        
        private string ilgili_adField;
        
        private string ilgili_soyadField;
        
        private string ilgili_telField;
        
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
        public int eczane_id {
            get {
                return this.eczane_idField;
            }
            set {
                this.eczane_idField = value;
                this.RaisePropertyChanged("eczane_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilgili_ad {
            get {
                return this.ilgili_adField;
            }
            set {
                this.ilgili_adField = value;
                this.RaisePropertyChanged("ilgili_ad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilgili_soyad {
            get {
                return this.ilgili_soyadField;
            }
            set {
                this.ilgili_soyadField = value;
                this.RaisePropertyChanged("ilgili_soyad");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilgili_tel {
            get {
                return this.ilgili_telField;
            }
            set {
                this.ilgili_telField = value;
                this.RaisePropertyChanged("ilgili_tel");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_mustahzar_urun_aciklama : DataBaseTypes {
        
        private int idField;
        
        private int urun_idField;
        
        private string aciklamaField;
        
        private int aciklama_tipiField;
        
        private string esdegerField;
        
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
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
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
        public int aciklama_tipi {
            get {
                return this.aciklama_tipiField;
            }
            set {
                this.aciklama_tipiField = value;
                this.RaisePropertyChanged("aciklama_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string esdeger {
            get {
                return this.esdegerField;
            }
            set {
                this.esdegerField = value;
                this.RaisePropertyChanged("esdeger");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_cari_data_update : DataBaseTypes {
        
        private int idField;
        
        private int object_typeField;
        
        private string table_nameField;
        
        private int data_typeField;
        
        private int operation_typeField;
        
        private int object_idField;
        
        private System.DateTime update_dateField;
        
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
        public int object_type {
            get {
                return this.object_typeField;
            }
            set {
                this.object_typeField = value;
                this.RaisePropertyChanged("object_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string table_name {
            get {
                return this.table_nameField;
            }
            set {
                this.table_nameField = value;
                this.RaisePropertyChanged("table_name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int data_type {
            get {
                return this.data_typeField;
            }
            set {
                this.data_typeField = value;
                this.RaisePropertyChanged("data_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int operation_type {
            get {
                return this.operation_typeField;
            }
            set {
                this.operation_typeField = value;
                this.RaisePropertyChanged("operation_type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int object_id {
            get {
                return this.object_idField;
            }
            set {
                this.object_idField = value;
                this.RaisePropertyChanged("object_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime update_date {
            get {
                return this.update_dateField;
            }
            set {
                this.update_dateField = value;
                this.RaisePropertyChanged("update_date");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class pos_departmanlar : DataBaseTypes {
        
        private string department_adiField;
        
        private int kdv_oranField;
        
        private int departman_noField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string department_adi {
            get {
                return this.department_adiField;
            }
            set {
                this.department_adiField = value;
                this.RaisePropertyChanged("department_adi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kdv_oran {
            get {
                return this.kdv_oranField;
            }
            set {
                this.kdv_oranField = value;
                this.RaisePropertyChanged("kdv_oran");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int departman_no {
            get {
                return this.departman_noField;
            }
            set {
                this.departman_noField = value;
                this.RaisePropertyChanged("departman_no");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_takas_qr_code : DataBaseTypes {
        
        private int idField;
        
        private int takas_fatura_kalem_idField;
        
        private int urun_idField;
        
        private int mutabakat_tipiField;
        
        private int qr_code_idField;
        
        private int mutabakat_idField;
        
        private int mutabakat_fiyat_tipiField;
        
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
        public int takas_fatura_kalem_id {
            get {
                return this.takas_fatura_kalem_idField;
            }
            set {
                this.takas_fatura_kalem_idField = value;
                this.RaisePropertyChanged("takas_fatura_kalem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mutabakat_tipi {
            get {
                return this.mutabakat_tipiField;
            }
            set {
                this.mutabakat_tipiField = value;
                this.RaisePropertyChanged("mutabakat_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int qr_code_id {
            get {
                return this.qr_code_idField;
            }
            set {
                this.qr_code_idField = value;
                this.RaisePropertyChanged("qr_code_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mutabakat_id {
            get {
                return this.mutabakat_idField;
            }
            set {
                this.mutabakat_idField = value;
                this.RaisePropertyChanged("mutabakat_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mutabakat_fiyat_tipi {
            get {
                return this.mutabakat_fiyat_tipiField;
            }
            set {
                this.mutabakat_fiyat_tipiField = value;
                this.RaisePropertyChanged("mutabakat_fiyat_tipi");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_urun_grup_keyword_match : DataBaseTypes {
        
        private int idField;
        
        private int urun_idField;
        
        private int keyword_idField;
        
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
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int keyword_id {
            get {
                return this.keyword_idField;
            }
            set {
                this.keyword_idField = value;
                this.RaisePropertyChanged("keyword_id");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_ws_duzensiz_isler_bildirim : DataBaseTypes {
        
        private int duzensiz_is_idField;
        
        private string makine_adiField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int duzensiz_is_id {
            get {
                return this.duzensiz_is_idField;
            }
            set {
                this.duzensiz_is_idField = value;
                this.RaisePropertyChanged("duzensiz_is_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string makine_adi {
            get {
                return this.makine_adiField;
            }
            set {
                this.makine_adiField = value;
                this.RaisePropertyChanged("makine_adi");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public partial class ralsarel_tbl_urun_fiyat : DataBaseTypes {
        
        private int idField;
        
        private int urun_idField;
        
        private System.DateTime guncelleme_tarihField;
        
        private System.DateTime fiyat_tarihField;
        
        private decimal eczane_fiyatField;
        
        private System.DateTime kamu_tarihField;
        
        private decimal kamu_fiyatField;
        
        private decimal kk_iskontosuField;
        
        private decimal imalatField;
        
        private decimal depocu_fiyatField;
        
        private short geri_odemeField;
        
        private System.DateTime tarihField;
        
        private bool pasifField;
        
        private decimal indeField;
        
        private bool varmiField;
        
        private int urun_fiyat_kaynagiField;
        
        private decimal kdvField;
        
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
        public int urun_id {
            get {
                return this.urun_idField;
            }
            set {
                this.urun_idField = value;
                this.RaisePropertyChanged("urun_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime guncelleme_tarih {
            get {
                return this.guncelleme_tarihField;
            }
            set {
                this.guncelleme_tarihField = value;
                this.RaisePropertyChanged("guncelleme_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fiyat_tarih {
            get {
                return this.fiyat_tarihField;
            }
            set {
                this.fiyat_tarihField = value;
                this.RaisePropertyChanged("fiyat_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal eczane_fiyat {
            get {
                return this.eczane_fiyatField;
            }
            set {
                this.eczane_fiyatField = value;
                this.RaisePropertyChanged("eczane_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime kamu_tarih {
            get {
                return this.kamu_tarihField;
            }
            set {
                this.kamu_tarihField = value;
                this.RaisePropertyChanged("kamu_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kamu_fiyat {
            get {
                return this.kamu_fiyatField;
            }
            set {
                this.kamu_fiyatField = value;
                this.RaisePropertyChanged("kamu_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kk_iskontosu {
            get {
                return this.kk_iskontosuField;
            }
            set {
                this.kk_iskontosuField = value;
                this.RaisePropertyChanged("kk_iskontosu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal imalat {
            get {
                return this.imalatField;
            }
            set {
                this.imalatField = value;
                this.RaisePropertyChanged("imalat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyat {
            get {
                return this.depocu_fiyatField;
            }
            set {
                this.depocu_fiyatField = value;
                this.RaisePropertyChanged("depocu_fiyat");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public short geri_odeme {
            get {
                return this.geri_odemeField;
            }
            set {
                this.geri_odemeField = value;
                this.RaisePropertyChanged("geri_odeme");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime tarih {
            get {
                return this.tarihField;
            }
            set {
                this.tarihField = value;
                this.RaisePropertyChanged("tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pasif {
            get {
                return this.pasifField;
            }
            set {
                this.pasifField = value;
                this.RaisePropertyChanged("pasif");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal inde {
            get {
                return this.indeField;
            }
            set {
                this.indeField = value;
                this.RaisePropertyChanged("inde");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool varmi {
            get {
                return this.varmiField;
            }
            set {
                this.varmiField = value;
                this.RaisePropertyChanged("varmi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int urun_fiyat_kaynagi {
            get {
                return this.urun_fiyat_kaynagiField;
            }
            set {
                this.urun_fiyat_kaynagiField = value;
                this.RaisePropertyChanged("urun_fiyat_kaynagi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal kdv {
            get {
                return this.kdvField;
            }
            set {
                this.kdvField = value;
                this.RaisePropertyChanged("kdv");
            }
        }
    }
}
