namespace RALSAREL.Common.Objects.DataBaseTypes {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_view_cek_senet_dokum : DataBaseTypes {
        
        private string cariadiField;
        
        private int cari_idField;
        
        private System.DateTime islem_tarihField;
        
        private System.DateTime vade_tarihiField;
        
        private int islem_idField;
        
        private int hareket_idField;
        
        private string islem_aciklamaField;
        
        private int cek_senet_durumField;
        
        private int odeme_tipiField;
        
        private decimal tutarField;
        
        private string odeme_tipi_aciklamaField;
        
        private int islem_tipiField;
        
        private int cek_banka_idField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cariadi {
            get {
                return this.cariadiField;
            }
            set {
                this.cariadiField = value;
                this.RaisePropertyChanged("cariadi");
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
        public System.DateTime islem_tarih {
            get {
                return this.islem_tarihField;
            }
            set {
                this.islem_tarihField = value;
                this.RaisePropertyChanged("islem_tarih");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime vade_tarihi {
            get {
                return this.vade_tarihiField;
            }
            set {
                this.vade_tarihiField = value;
                this.RaisePropertyChanged("vade_tarihi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_id {
            get {
                return this.islem_idField;
            }
            set {
                this.islem_idField = value;
                this.RaisePropertyChanged("islem_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hareket_id {
            get {
                return this.hareket_idField;
            }
            set {
                this.hareket_idField = value;
                this.RaisePropertyChanged("hareket_id");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string islem_aciklama {
            get {
                return this.islem_aciklamaField;
            }
            set {
                this.islem_aciklamaField = value;
                this.RaisePropertyChanged("islem_aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cek_senet_durum {
            get {
                return this.cek_senet_durumField;
            }
            set {
                this.cek_senet_durumField = value;
                this.RaisePropertyChanged("cek_senet_durum");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int odeme_tipi {
            get {
                return this.odeme_tipiField;
            }
            set {
                this.odeme_tipiField = value;
                this.RaisePropertyChanged("odeme_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal tutar {
            get {
                return this.tutarField;
            }
            set {
                this.tutarField = value;
                this.RaisePropertyChanged("tutar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string odeme_tipi_aciklama {
            get {
                return this.odeme_tipi_aciklamaField;
            }
            set {
                this.odeme_tipi_aciklamaField = value;
                this.RaisePropertyChanged("odeme_tipi_aciklama");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int islem_tipi {
            get {
                return this.islem_tipiField;
            }
            set {
                this.islem_tipiField = value;
                this.RaisePropertyChanged("islem_tipi");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cek_banka_id {
            get {
                return this.cek_banka_idField;
            }
            set {
                this.cek_banka_idField = value;
                this.RaisePropertyChanged("cek_banka_id");
            }
        }
        
        
        /// <summary>
        /// Used for type-safe references to data contract columns by Name
        /// </summary>
        public class ColumnNames {
            public const string cariadi = "cariadi";
            public const string cari_id = "cari_id";
            public const string islem_tarih = "islem_tarih";
            public const string vade_tarihi = "vade_tarihi";
            public const string islem_id = "islem_id";
            public const string hareket_id = "hareket_id";
            public const string islem_aciklama = "islem_aciklama";
            public const string cek_senet_durum = "cek_senet_durum";
            public const string odeme_tipi = "odeme_tipi";
            public const string tutar = "tutar";
            public const string odeme_tipi_aciklama = "odeme_tipi_aciklama";
            public const string islem_tipi = "islem_tipi";
            public const string cek_banka_id = "cek_banka_id";
        }
    }
}
