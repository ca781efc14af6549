namespace RALSAREL.Common.Objects.DataBaseTypes {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_urun_siparis : DataBaseTypes {
        
        private int idField;
        
        private int urun_idField;
        
        private int miktarField;
        
        private System.DateTime istek_tarihiField;

        private bool yok_listesiField;

        private bool okunduField;

        private int siparis_depo_idField;

        private int siparis_urun_adetField;

        private System.DateTime siparis_tarihField;

        private int son_islem_tipiField;

        private string aciklamaField;

        private bool kapandiField;

        private int mal_fazlasiField;

        private System.DateTime vade_tarihiField;

        private decimal depocu_fiyatiField;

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
        public System.DateTime istek_tarihi {
            get {
                return this.istek_tarihiField;
            }
            set {
                this.istek_tarihiField = value;
                RaisePropertyChanged("istek_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool yok_listesi {
            get {
                return this.yok_listesiField;
            }
            set {
                this.yok_listesiField = value;
                RaisePropertyChanged("yok_listesi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool okundu {
            get {
                return this.okunduField;
            }
            set {
                this.okunduField = value;
                RaisePropertyChanged("okundu");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int siparis_depo_id {
            get {
                return this.siparis_depo_idField;
            }
            set {
                this.siparis_depo_idField = value;
                RaisePropertyChanged("siparis_depo_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int siparis_urun_adet {
            get {
                return this.siparis_urun_adetField;
            }
            set {
                this.siparis_urun_adetField = value;
                RaisePropertyChanged("siparis_urun_adet");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime siparis_tarih {
            get {
                return this.siparis_tarihField;
            }
            set {
                this.siparis_tarihField = value;
                RaisePropertyChanged("siparis_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int son_islem_tipi {
            get {
                return this.son_islem_tipiField;
            }
            set {
                this.son_islem_tipiField = value;
                RaisePropertyChanged("son_islem_tipi");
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
        public bool kapandi {
            get {
                return this.kapandiField;
            }
            set {
                this.kapandiField = value;
                RaisePropertyChanged("kapandi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int mal_fazlasi {
            get {
                return this.mal_fazlasiField;
            }
            set {
                this.mal_fazlasiField = value;
                RaisePropertyChanged("mal_fazlasi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi {
            get {
                return this.vade_tarihiField;
            }
            set {
                this.vade_tarihiField = value;
                RaisePropertyChanged("vade_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal depocu_fiyati {
            get {
                return this.depocu_fiyatiField;
            }
            set {
                this.depocu_fiyatiField = value;
                RaisePropertyChanged("depocu_fiyati");
            }
        }

        public class ColumnNames {

            public const string id = "id";
            public const string urun_id = "urun_id";
            public const string miktar = "miktar";
            public const string istek_tarihi = "istek_tarihi";
            public const string yok_listesi = "yok_listesi";
            public const string okundu = "okundu";
            public const string siparis_depo_id = "siparis_depo_id";
            public const string siparis_urun_adet = "siparis_urun_adet";
            public const string siparis_tarih = "siparis_tarih";
            public const string son_islem_tipi = "son_islem_tipi";
            public const string aciklama = "aciklama";
            public const string kapandi = "kapandi";
            public const string mal_fazlasi = "mal_fazlasi";
            public const string vade_tarihi = "vade_tarihi";
            public const string depocu_fiyati = "depocu_fiyati";
        }
    }
}
